/*
 * Runs the main menu. Awake resets the time scale and volume and hides the buy button in the full
 * version. Each frame, Update tracks touches on the menu's GUITexture buttons. A touch that begins
 * on a button sets that button's pressed flag and dims it to alpha 0.3, and ControlOnOverBotones
 * puts alpha back to 0.5 on buttons the touch is no longer over. A touch that ends clears the flag
 * and restores 0.5, and it runs the button's action only if it ends inside the same button. Most
 * actions start CargarEscena, which plays the click sound, waits for its length and loads the
 * named scene, with cargando_escena letting only the first request through.
 */
using UnityEngine;
using System.Collections;

public class EscenaMenuInicio : MonoBehaviour 
{

    //*****************************************************************************
    //* VARIABLES PRIVADAS
    //*****************************************************************************
    private bool boton_consigue_vuelta_rapida_pulsado = false;
    /// <summary>
    /// Each pressed flag is set only by a touch that begins on its button and is cleared by the
    /// next touch that ends, wherever it ends, so it decides which button's action a release may
    /// run.
    /// </summary>
    private bool boton_continuar_mundial_pulsado = false;
    private bool boton_clasificacion_mundial_pulsado = false;
    private bool boton_salir_pulsado = false;
    private bool boton_configuracion_parrilla_pulsado = false;
    private bool boton_logros_pulsado = false;
    private bool boton_trofeos_pulsado = false;
    private bool boton_nombre_pulsado = false;
    private bool boton_seleccion_idioma_pulsado = false;
    private bool boton_comprar_version_completa_pulsado = false;
    private bool boton_more_games_pulsado = false;


    //*****************************************************************************
    //* VARIABLES PÚBLICAS
    //*****************************************************************************

    public GUITexture boton_comprar_version_completa;
    /// <summary>
    /// Each button is hit-tested against touch positions, and its alpha is the only feedback, set
    /// to 0.3 while held and back to 0.5 afterwards.
    /// </summary>
    public GUITexture boton_more_games;
    public GUITexture boton_consigue_vuelta_rapida;
    public GUITexture boton_clasificacion_mundial;
    public GUITexture boton_salir;
    public GUITexture boton_continuar_mundial;
    public GUITexture boton_configuracion_parrilla;
    public GUITexture boton_logros;
    public GUITexture boton_trofeos;
    public GUITexture boton_nombre;
    public GUITexture boton_seleccion_idioma;

    public GameObject gui_loading;
    /// <summary>
    /// The length of its clip also sets how long CargarEscena waits before loading the next scene.
    /// </summary>
    public AudioSource sonido_boton;

    //*****************************************************************************
    //* VARIABLES DE USO INTERNO
    //*****************************************************************************
    private Vector2 input_position;
    /// <summary>
    /// Set to true by the first CargarEscena call and never cleared in this class, so taps during
    /// the sound delay cannot start a second load.
    /// </summary>
    private bool cargando_escena = false;

    public void Awake()
    {
        // Sets the shared menu-music flag in VariablesGlobales.
        VariablesGlobales.reproducir_musica_menus = true;

        //Aseguramos que el juego no está pausado y que empieza con el sonido a máximo volumen
        Time.timeScale = 1;
        // A time scale of 1 also matters to CargarEscena, whose WaitForSeconds counts scaled time
        // and would never finish with a scale of 0.
        AudioListener.volume = 1;
		
		// Exact, case-sensitive string match; once the buy button is deactivated, its
		// activeInHierarchy check in Update keeps it from being pressed.
		if(VariablesGlobales.version == "Version_COMPLETA"){
			boton_comprar_version_completa.gameObject.SetActive(false);
		}
    }


    //*****************************************************************************
    //* LOOP DEL PROGRAMA
    //*****************************************************************************
    // Update is called once per frame
    public void Update()
    {
        //*******************************
        //* GESTION DE PULSACION DE BOTONES
        //*******************************
        for (int i = 0; i < Input.touchCount; ++i)
        {
            // Only touches that start this frame can press a button; the else-if chain lets each
            // touch press at most one, the first in this order whose area contains it.
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                input_position = Input.GetTouch(i).position;

                // Touch positions are in screen pixels, the coordinate space GUITexture.HitTest
                // works in.
                if (boton_consigue_vuelta_rapida.HitTest(input_position))
                {
                    boton_consigue_vuelta_rapida_pulsado = true;

                    Color c = boton_consigue_vuelta_rapida.color;
                    // Alpha 0.3 marks the button as held; the release branch or
                    // ControlOnOverBotones sets it back to 0.5.
                    c.a = 0.3f;
                    boton_consigue_vuelta_rapida.color = c;
                }
                else if (boton_continuar_mundial.HitTest(input_position))
                {
                    boton_continuar_mundial_pulsado = true;

                    Color c = boton_continuar_mundial.color;
                    c.a = 0.3f;
                    boton_continuar_mundial.color = c;
                }
                else if (boton_clasificacion_mundial.HitTest(input_position))
                {
                    boton_clasificacion_mundial_pulsado = true;

                    Color c = boton_clasificacion_mundial.color;
                    c.a = 0.3f;
                    boton_clasificacion_mundial.color = c;
                }
                else if (boton_salir.HitTest(input_position) && boton_salir.gameObject.activeInHierarchy)
                {
                    boton_salir_pulsado = true;

                    Color c = boton_salir.color;
                    c.a = 0.3f;
                    boton_salir.color = c;
                }
                else if (boton_configuracion_parrilla.HitTest(input_position))
                {
                    boton_configuracion_parrilla_pulsado = true;

                    Color c = boton_configuracion_parrilla.color;
                    c.a = 0.3f;
                    boton_configuracion_parrilla.color = c;
                }
                else if (boton_logros.HitTest(input_position))
                {
                    boton_logros_pulsado = true;

                    Color c = boton_logros.color;
                    c.a = 0.3f;
                    boton_logros.color = c;
                }
                else if (boton_trofeos.HitTest(input_position))
                {
                    boton_trofeos_pulsado = true;

                    Color c = boton_trofeos.color;
                    c.a = 0.3f;
                    boton_trofeos.color = c;
                }
                else if (boton_nombre.HitTest(input_position))
                {
                    boton_nombre_pulsado = true;

                    Color c = boton_nombre.color;
                    c.a = 0.3f;
                    boton_nombre.color = c;
                }
                else if (boton_seleccion_idioma.HitTest(input_position))
                {
                    boton_seleccion_idioma_pulsado = true;

                    Color c = boton_seleccion_idioma.color;
                    c.a = 0.3f;
                    boton_seleccion_idioma.color = c;
                }
                else if (boton_more_games.HitTest(input_position))
                {
                    boton_more_games_pulsado = true;

                    Color c = boton_more_games.color;
                    c.a = 0.3f;
                    boton_more_games.color = c;
                }
                else if (boton_comprar_version_completa.HitTest(input_position) && boton_comprar_version_completa.gameObject.activeInHierarchy)
                {
                    boton_comprar_version_completa_pulsado = true;
                }
            }
        }
    
		// Runs between press and release handling, so a button pressed this frame stays at 0.3
		// only while the touch is over it.
		ControlOnOverBotones();

        //*************************
        //* COMPROBACIÓN DE BOTONES
        //*************************
        for (int i = 0; i < Input.touchCount; ++i)
        {
            // Releases are matched by flag, not by the finger that pressed, so whichever touch
            // lifts, the first set flag in this order is the one handled.
            if (Input.GetTouch(i).phase == TouchPhase.Ended)
            {
                input_position = Input.GetTouch(i).position;

                // Every branch follows the same pattern: clear the flag and restore alpha 0.5
                // whether or not the touch ended inside, then act only when it did. Example: press
                // Logros and lift inside it, and ESCENA_LOGROS_Y_ESTADISTICAS loads; lift outside,
                // and the button is only reset.
                if (boton_consigue_vuelta_rapida_pulsado == true)
                {
                    if (boton_consigue_vuelta_rapida.HitTest(input_position))
                    {
                        boton_consigue_vuelta_rapida_pulsado = false;

                        Color c = boton_consigue_vuelta_rapida.color;
                        c.a = 0.5f;
                        boton_consigue_vuelta_rapida.color = c;

                        // Quick lap and the championship button load the same scene and differ
                        // only in the modo_juego value set before it.
                        VariablesGlobales.modo_juego = "VUELTA_RAPIDA";
                        StartCoroutine(CargarEscena("ESCENA_CONFIGURACION_MONOPLAZA"));
                    }
                    else
                    {
                        boton_consigue_vuelta_rapida_pulsado = false;

                        Color c = boton_consigue_vuelta_rapida.color;
                        c.a = 0.5f;
                        boton_consigue_vuelta_rapida.color = c;
                    }
                }
                else if (boton_continuar_mundial_pulsado == true)
                {
                    if (boton_continuar_mundial.HitTest(input_position))
                    {
                        boton_continuar_mundial_pulsado = false;

                        Color c = boton_continuar_mundial.color;
                        c.a = 0.5f;
                        boton_continuar_mundial.color = c;

                        VariablesGlobales.modo_juego = "WORLD_CHAMPIONSHIP";
                        // GetInt defaults to 0, so a missing Estado_Mundial key restarts the
                        // championship just as a stored 0 or 2 does; any other stored value keeps
                        // the saved championship.
                        if (PlayerPrefs.GetInt("Estado_Mundial", 0) == 0 || PlayerPrefs.GetInt("Estado_Mundial", 0) == 2)
                            VariablesGlobales.ReiniciarCampeonato();
                        StartCoroutine(CargarEscena("ESCENA_CONFIGURACION_MONOPLAZA"));
                    }
                    else
                    {
                        boton_continuar_mundial_pulsado = false;

                        Color c = boton_continuar_mundial.color;
                        c.a = 0.5f;
                        boton_continuar_mundial.color = c;
                    }
                }
                else if (boton_clasificacion_mundial_pulsado == true)
                {
                    if (boton_clasificacion_mundial.HitTest(input_position))
                    {
                        boton_clasificacion_mundial_pulsado = false;

                        Color c = boton_clasificacion_mundial.color;
                        c.a = 0.5f;
                        boton_clasificacion_mundial.color = c;

                        StartCoroutine(CargarEscena("ESCENA_LISTADO_CLASIFICACION"));
                    }
                    else
                    {
                        boton_clasificacion_mundial_pulsado = false;

                        Color c = boton_clasificacion_mundial.color;
                        c.a = 0.5f;
                        boton_clasificacion_mundial.color = c;
                    }
                }
                else if (boton_salir_pulsado == true)
                {
                    // Lifting the finger away from the button cancels the quit, as for the others.
                    boton_salir_pulsado = false;
                    // Quitting happens at once, without the click sound or the cargando_escena
                    // guard of CargarEscena, and this branch leaves the button's alpha as it is.
                    if (boton_salir.HitTest(input_position))
                        Application.Quit();
                }
                else if (boton_configuracion_parrilla_pulsado == true)
                {
                    if (boton_configuracion_parrilla.HitTest(input_position))
                    {
                        boton_configuracion_parrilla_pulsado = false;

                        Color c = boton_configuracion_parrilla.color;
                        c.a = 0.5f;
                        boton_configuracion_parrilla.color = c;

                        StartCoroutine(CargarEscena("ESCENA_CONFIGURACION_PARRILLA"));
                    }
                    else
                    {
                        boton_configuracion_parrilla_pulsado = false;

                        Color c = boton_configuracion_parrilla.color;
                        c.a = 0.5f;
                        boton_configuracion_parrilla.color = c;
                    }
                }
                else if (boton_logros_pulsado == true)
                {
                    if (boton_logros.HitTest(input_position))
                    {
                        boton_logros_pulsado = false;

                        Color c = boton_logros.color;
                        c.a = 0.5f;
                        boton_logros.color = c;

                        StartCoroutine(CargarEscena("ESCENA_LOGROS_Y_ESTADISTICAS"));
                    }
                    else
                    {
                        boton_logros_pulsado = false;

                        Color c = boton_logros.color;
                        c.a = 0.5f;
                        boton_logros.color = c;
                    }
                }
                else if (boton_trofeos_pulsado == true)
                {
                    if (boton_trofeos.HitTest(input_position))
                    {
                        boton_trofeos_pulsado = false;

                        Color c = boton_trofeos.color;
                        c.a = 0.5f;
                        boton_trofeos.color = c;

                        StartCoroutine(CargarEscena("ESCENA_TROFEOS"));
                    }
                    else
                    {
                        boton_trofeos_pulsado = false;

                        Color c = boton_trofeos.color;
                        c.a = 0.5f;
                        boton_trofeos.color = c;
                    }
                }
                else if (boton_nombre_pulsado == true)
                {
                    if (boton_nombre.HitTest(input_position))
                    {
                        boton_nombre_pulsado = false;

                        Color c = boton_nombre.color;
                        c.a = 0.5f;
                        boton_nombre.color = c;

                        StartCoroutine(CargarEscena("ESCENA_INTRODUCIR_NOMBRE_SESION"));
                    }
                    else
                    {
                        boton_nombre_pulsado = false;

                        Color c = boton_nombre.color;
                        c.a = 0.5f;
                        boton_nombre.color = c;
                    }
                }
                else if (boton_seleccion_idioma_pulsado == true)
                {
                    if (boton_seleccion_idioma.HitTest(input_position))
                    {
                        boton_seleccion_idioma_pulsado = false;

                        Color c = boton_seleccion_idioma.color;
                        c.a = 0.5f;
                        boton_seleccion_idioma.color = c;

                        StartCoroutine(CargarEscena("ESCENA_IDIOMA"));
                    }
                    else
                    {
                        boton_seleccion_idioma_pulsado = false;

                        Color c = boton_seleccion_idioma.color;
                        c.a = 0.5f;
                        boton_seleccion_idioma.color = c;
                    }
                }
                else if(boton_more_games_pulsado == true)
                {
                    if(boton_more_games.HitTest(input_position))
                    {
                        boton_more_games_pulsado = false;
						
                        Color c = boton_more_games.color;
                        c.a = 0.5f;
                        boton_more_games.color = c;

                        StartCoroutine(CargarEscena("ESCENA_MORE_GAMES"));
                    }
					else
					{
						boton_more_games_pulsado = false;
						
                        Color c = boton_more_games.color;
                        c.a = 0.5f;
                        boton_more_games.color = c;
					}
				}
                else if (boton_comprar_version_completa_pulsado == true)
                {
                    if (boton_comprar_version_completa.HitTest(input_position)) 
                    {
                        boton_comprar_version_completa_pulsado = false;
                        // Hands the fixed URL to the system; the flag is cleared in both branches,
                        // and no sound or scene load follows.
                        Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID&hl=es");
                    }
                    else 
                    {
                        boton_comprar_version_completa_pulsado = false;
                    }
                }
            }
        }
    }

    //*************************************************************************
    //* CAMBIAR COLOR DE BOTONES AL HACER TOUCH EVENT
    //*************************************************************************
    public void ControlOnOverBotones()
    {
        // Runs every frame for every touch in any phase and un-dims each listed button the touch
        // is not over, so dragging off a held button shows it as released even though its flag
        // stays set until the touch ends. With two touches, a button under only one of them is
        // reset by the other touch's pass. The buy button is not in this list.
        for (int i = 0; i < Input.touchCount; ++i)
        {
            input_position = Input.GetTouch(i).position;

            if (!boton_consigue_vuelta_rapida.HitTest(input_position))
            {
                Color c = boton_consigue_vuelta_rapida.color;
                c.a = 0.5f;
                boton_consigue_vuelta_rapida.color = c;
            }

            if (!boton_more_games.HitTest(input_position))
            {
                Color c = boton_more_games.color;
                c.a = 0.5f;
                boton_more_games.color = c;
            }

            if (!boton_clasificacion_mundial.HitTest(input_position))
            {
                Color c = boton_clasificacion_mundial.color;
                c.a = 0.5f;
                boton_clasificacion_mundial.color = c;
            }

            if (!boton_continuar_mundial.HitTest(input_position))
            {
                Color c = boton_continuar_mundial.color;
                c.a = 0.5f;
                boton_continuar_mundial.color = c;
            }

            if (!boton_salir.HitTest(input_position))
            {
                Color c = boton_salir.color;
                c.a = 0.5f;
                boton_salir.color = c;
            }

            if (!boton_configuracion_parrilla.HitTest(input_position))
            {
                Color c = boton_configuracion_parrilla.color;
                c.a = 0.5f;
                boton_configuracion_parrilla.color = c;
            }

            if (!boton_logros.HitTest(input_position))
            {
                Color c = boton_logros.color;
                c.a = 0.5f;
                boton_logros.color = c;
            }

            if (!boton_trofeos.HitTest(input_position))
            {
                Color c = boton_trofeos.color;
                c.a = 0.5f;
                boton_trofeos.color = c;
            }

            if (!boton_nombre.HitTest(input_position))
            {
                Color c = boton_nombre.color;
                c.a = 0.5f;
                boton_nombre.color = c;
            }

            if (!boton_seleccion_idioma.HitTest(input_position))
            {
                Color c = boton_seleccion_idioma.color;
                c.a = 0.5f;
                boton_seleccion_idioma.color = c;
            }
        }
    }



    //*****************************
    //* CARGA ASINCROMA DE ESCENAS
    //*****************************
    public IEnumerator CargarEscena(string escena)
    {
        // Each button starts its own coroutine, so this guard makes the first request win, and any
        // later call returns at once without sound or load.
        if(!cargando_escena)
        {
            cargando_escena = true;

            sonido_boton.PlayOneShot(sonido_boton.clip);
            // Waits for the whole click clip so that the sound is heard before LoadLevel replaces
            // the scene by name.
            yield return new WaitForSeconds(sonido_boton.clip.length);
            Application.LoadLevel(escena);
        }
    }	
}
