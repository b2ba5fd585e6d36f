/*
 * Builds the post-race summary screen. Awake adds up every stored per-circuit score and, when the
 * PlayerPrefs value "Estado_Mundial" is 2, counts a championship for the player if their total is
 * the highest. Start works out race winnings and points from the player's last finishing position,
 * credits the money, wears down car maintenance, fills the podium and writes the labels. Update
 * handles one on-screen button through touch phases and, on release over it, loads either the
 * championship summary or the classification list depending on the same stored state. Player data
 * moves through VariablesGlobales and PlayerPrefs, and index 0 stands for the human player in both
 * the score rows and the podium entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class EscenaResumenGP : MonoBehaviour
{
    public GUITexture boton_clasificacion;
    public GUIText guitext_boton_clasificacion;
    private bool boton_clasificacion_pulsado;
    public GUIText guitext_dinero_conseguido;
    public GUIText guitext_dinero_total;
    public GUIText guitext_posicion;
    public GUIText guitext_puntos;
    public HUDDineroBarraSuperior script_hud_dinero;
    public GUITexture guitexture_fondo_copa;
    public Texture2D copa_oro;
    public Texture2D copa_plata;
    public Texture2D copa_bronce;
    public Texture2D copa_vacia;
    public GUITexture guitexture_primero;
    public GUITexture guitexture_segundo;
    public GUITexture guitexture_tercero;
    public GUIText guitext_primero;
    public GUIText guitext_segundo;
    public GUIText guitext_tercero;
    public Texture2D[] array_texturas_iconos_player;
    public Texture2D[] array_texturas_iconos_ia;
    public AudioSource sonido_boton;
    private int dinero_total;
    private int dinero_conseguido;
    private int puntos_conseguidos;
    /// <summary>
    /// Per-player, per-circuit scores: 12 rows by 18 circuits, with row 0 as the human player,
    /// loaded in CalcularPuntuacionTotal.
    /// </summary>
    private int[,] matriz_puntuaciones;
    /// <summary>
    /// Row sums of matriz_puntuaciones. They start at zero from allocation and are only correct if
    /// filled once.
    /// </summary>
    private int[] array_puntuaciones_totales;
    /// <summary>
    /// Boxed copy of the totals used only for sorting, so array_puntuaciones_totales keeps player
    /// order for the index-0 lookup.
    /// </summary>
    private Array array_puntos_totales;
    private Vector2 input_position;
    /// <summary>
    /// Set by CargarEscena before its wait. It blocks new presses and a second scene load.
    /// </summary>
    private bool cargando_escena;

    public virtual void Awake()
    {
        Publicidad.MostrarIntersticialAdmob();

        matriz_puntuaciones = new int[12, 18];
        array_puntuaciones_totales = new int[12];
        array_puntos_totales = new Array(12);

        // Must follow the allocations above, because the sums are added onto the freshly zeroed
        // totals.
        CalcularPuntuacionTotal();

        // The title check runs only when the stored state is 2. Update uses the same test to
        // choose the next scene.
        if (PlayerPrefs.GetInt("Estado_Mundial", 0) == 2)
        {
            for (int i = 0; i < 12; i++)
            {
                array_puntos_totales[i] = array_puntuaciones_totales[i];
            }
            // After sorting, slot 11 is taken as the highest total, while the unsorted array still
            // maps index 0 to the player.
            array_puntos_totales.Sort();

            // Object.Equals compares the boxed ints by value, so a tie for the top total also
            // counts as a win. For example, if the player and another row both total 120, the
            // player's 120 matches slot 11.
            if (System.Object.Equals(array_puntos_totales[11], array_puntuaciones_totales[0]))
            {
                VariablesGlobales.SetCampeonatosGanados(VariablesGlobales.GetCampeonatosGanados() + 1);
                VariablesGlobales.campeonato_ganado = true;
            }
        }
    }

    public virtual void Start()
    {
        // Order matters here. Winnings must be set before EstablecerDineroTotal adds them, and
        // StartCoroutine runs that coroutine up to its first yield at once, so dinero_total is
        // filled before AjustarGUI prints it. Points are likewise computed before AjustarGUI.
        EstablecerDineroConseguido();
        StartCoroutine(EstablecerDineroTotal());
        EstablecerPuntosConseguidos();
        EstablecemosDesagasteCoche();
        EstablecerPodio();
        AjustarGUI();
    }

    public virtual void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                input_position = Input.GetTouch(i).position;
                // A press starts only on a new touch over the visible button while no scene load
                // is pending. Alpha 0.3 gives the pressed look.
                if (boton_clasificacion.HitTest(input_position) && !cargando_escena && boton_clasificacion.gameObject.activeInHierarchy)
                {
                    boton_clasificacion_pulsado = true;
                    Color color_boton = boton_clasificacion.color;
                    color_boton.a = 0.3f;
                    boton_clasificacion.color = color_boton;
                }
            }
        }

        // Runs between the two passes so that a touch slid off the button restores the idle alpha,
        // even while the pressed flag is still set.
        ControlOnOverBotones();

        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Ended)
            {
                input_position = Input.GetTouch(i).position;
                // A release over the button confirms the press, and a release elsewhere cancels
                // it. Either way the flag clears and alpha returns to 0.5.
                if (boton_clasificacion_pulsado)
                {
                    if (boton_clasificacion.HitTest(input_position))
                    {
                        boton_clasificacion_pulsado = false;
                        Color color_boton = boton_clasificacion.color;
                        color_boton.a = 0.5f;
                        boton_clasificacion.color = color_boton;
                        // State 2 leads to the championship summary, and any other value leads to
                        // the classification list.
                        if (PlayerPrefs.GetInt("Estado_Mundial", 0) == 2) StartCoroutine(CargarEscena("ESCENA_RESUMEN_CAMPEONATO"));
                        else StartCoroutine(CargarEscena("ESCENA_LISTADO_CLASIFICACION"));
                    }
                    else
                    {
                        Color color_boton = boton_clasificacion.color;
                        color_boton.a = 0.5f;
                        boton_clasificacion.color = color_boton;
                        boton_clasificacion_pulsado = false;
                    }
                }
            }
        }
    }

    public virtual void ControlOnOverBotones()
    {
        // Checks every touch in any phase, so with several fingers, one touch outside the button
        // resets the alpha even if another touch is on it.
        for (int i = 0; i < Input.touchCount; i++)
        {
            input_position = Input.GetTouch(i).position;
            if (!boton_clasificacion.HitTest(input_position))
            {
                Color color_boton = boton_clasificacion.color;
                color_boton.a = 0.5f;
                boton_clasificacion.color = color_boton;
            }
        }
    }

    public virtual void ActivarSonidoBoton()
    {
        // Plays the button clip once at full volume without stopping other sounds on the source.
        sonido_boton.PlayOneShot(sonido_boton.clip, 1);
    }

    /// <summary>
    /// Positions are zero-based: 0 pays 100000, 1 pays 50000, 2 pays 25000 and any later place pays
    /// 10000; abandoning the race or a fatal crash overrides all of them with 0.
    /// </summary>
    public virtual void EstablecerDineroConseguido()
    {
        // A negative position matches no branch and leaves dinero_conseguido at its previous
        // value, which is 0 on a fresh instance.
        if (VariablesGlobales.posicion_player_ultima_carrera == 0) dinero_conseguido = 100000;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 1) dinero_conseguido = 50000;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 2) dinero_conseguido = 25000;
        else if (VariablesGlobales.posicion_player_ultima_carrera > 2) dinero_conseguido = 10000;
        if (VariablesGlobales.abandonar_carrera || VariablesGlobales.impacto_mortal) dinero_conseguido = 0;
    }

    /// <summary>
    /// Maps the zero-based position to points: 0→25, 1→18, 2→15, 3→10, 4→8, 5→6, 6→4, 7→2, 8→1, and
    /// 0 for ninth place onward or a negative value. Points depend only on the position.
    /// </summary>
    public virtual void EstablecerPuntosConseguidos()
    {
        if (VariablesGlobales.posicion_player_ultima_carrera == 0) puntos_conseguidos = 25;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 1) puntos_conseguidos = 18;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 2) puntos_conseguidos = 15;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 3) puntos_conseguidos = 10;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 4) puntos_conseguidos = 8;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 5) puntos_conseguidos = 6;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 6) puntos_conseguidos = 4;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 7) puntos_conseguidos = 2;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 8) puntos_conseguidos = 1;
        else puntos_conseguidos = 0;
    }

    public virtual void EstablecerPodio()
    {
        // The first three entries are the podium in order. 0 is the human player and AI drivers
        // are numbered from 1, so the icon and default-name arrays are indexed with the number
        // minus one, while the PlayerPrefs name key uses the number itself.
        int fila_1 = VariablesGlobales.array_indice_pilotos_ganadores[0];
        int fila_2 = VariablesGlobales.array_indice_pilotos_ganadores[1];
        int fila_3 = VariablesGlobales.array_indice_pilotos_ganadores[2];

        // The branches test whether the player is first, second or third, and fall back to an
        // all-AI podium. Example: fila_2 = 3 gives array_texturas_iconos_ia[2], the key
        // NombrePilotoIA_3 and the default array_nombres_pilotos_predeterminados[2].
        if (fila_1 == 0)
        {
            guitexture_primero.texture = array_texturas_iconos_player[VariablesGlobales.GetIndiceIconoPlayer()];
            guitexture_segundo.texture = array_texturas_iconos_ia[fila_2 - 1];
            guitexture_tercero.texture = array_texturas_iconos_ia[fila_3 - 1];
            guitext_primero.text = PlayerPrefs.GetString("NombrePiloto", string.Empty);
            guitext_segundo.text = PlayerPrefs.GetString("NombrePilotoIA_" + fila_2, VariablesGlobales.array_nombres_pilotos_predeterminados[fila_2 - 1]);
            guitext_tercero.text = PlayerPrefs.GetString("NombrePilotoIA_" + fila_3, VariablesGlobales.array_nombres_pilotos_predeterminados[fila_3 - 1]);
        }
        else if (fila_2 == 0)
        {
            guitexture_primero.texture = array_texturas_iconos_ia[fila_1 - 1];
            guitexture_segundo.texture = array_texturas_iconos_player[VariablesGlobales.GetIndiceIconoPlayer()];
            guitexture_tercero.texture = array_texturas_iconos_ia[fila_3 - 1];
            guitext_primero.text = PlayerPrefs.GetString("NombrePilotoIA_" + fila_1, VariablesGlobales.array_nombres_pilotos_predeterminados[fila_1 - 1]);
            guitext_segundo.text = PlayerPrefs.GetString("NombrePiloto", string.Empty);
            guitext_tercero.text = PlayerPrefs.GetString("NombrePilotoIA_" + fila_3, VariablesGlobales.array_nombres_pilotos_predeterminados[fila_3 - 1]);
        }
        else if (fila_3 == 0)
        {
            guitexture_primero.texture = array_texturas_iconos_ia[fila_1 - 1];
            guitexture_segundo.texture = array_texturas_iconos_ia[fila_2 - 1];
            guitexture_tercero.texture = array_texturas_iconos_player[VariablesGlobales.GetIndiceIconoPlayer()];
            guitext_primero.text = PlayerPrefs.GetString("NombrePilotoIA_" + fila_1, VariablesGlobales.array_nombres_pilotos_predeterminados[fila_1 - 1]);
            guitext_segundo.text = PlayerPrefs.GetString("NombrePilotoIA_" + fila_2, VariablesGlobales.array_nombres_pilotos_predeterminados[fila_2 - 1]);
            guitext_tercero.text = PlayerPrefs.GetString("NombrePiloto", string.Empty);
        }
        else
        {
            guitexture_primero.texture = array_texturas_iconos_ia[fila_1 - 1];
            guitexture_segundo.texture = array_texturas_iconos_ia[fila_2 - 1];
            guitexture_tercero.texture = array_texturas_iconos_ia[fila_3 - 1];
            guitext_primero.text = PlayerPrefs.GetString("NombrePilotoIA_" + fila_1, VariablesGlobales.array_nombres_pilotos_predeterminados[fila_1 - 1]);
            guitext_segundo.text = PlayerPrefs.GetString("NombrePilotoIA_" + fila_2, VariablesGlobales.array_nombres_pilotos_predeterminados[fila_2 - 1]);
            guitext_tercero.text = PlayerPrefs.GetString("NombrePilotoIA_" + fila_3, VariablesGlobales.array_nombres_pilotos_predeterminados[fila_3 - 1]);
        }
    }

    public virtual IEnumerator EstablecerDineroTotal()
    {
        // Credits the winnings to the global balance in the coroutine's synchronous part, before
        // AjustarGUI reads dinero_total.
        VariablesGlobales.SetDinero(VariablesGlobales.GetDinero() + dinero_conseguido);
        dinero_total = VariablesGlobales.GetDinero();
        // The HUD refresh is delayed 0.3 seconds after the balance changes.
        yield return new WaitForSeconds(0.3f);
        script_hud_dinero.ActualizarHUDDinero(true);
    }

    public virtual void AjustarGUI()
    {
        guitext_dinero_conseguido.text = TextoJuego.dinero_ganado + ": $" + dinero_conseguido;
        guitext_dinero_total.text = TextoJuego.dinero_total + ": $" + dinero_total;
        // Position is stored zero-based and shown one-based, so 0 prints as 1.
        guitext_posicion.text = TextoJuego.posicion + ": " + (VariablesGlobales.posicion_player_ultima_carrera + 1);
        guitext_puntos.text = TextoJuego.puntos_conseguidos + ": " + puntos_conseguidos;

        // Gold, silver and bronze go to positions 0, 1 and 2, and the empty cup to any other
        // value, including a negative one.
        if (VariablesGlobales.posicion_player_ultima_carrera == 0) guitexture_fondo_copa.texture = copa_oro;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 1) guitexture_fondo_copa.texture = copa_plata;
        else if (VariablesGlobales.posicion_player_ultima_carrera == 2) guitexture_fondo_copa.texture = copa_bronce;
        else guitexture_fondo_copa.texture = copa_vacia;
    }

    public virtual void CalcularPuntuacionTotal()
    {
        string puntuacion = string.Empty;
        // Reads 12 × 18 keys such as PUNTUACION_PLAYER_0_CIRCUITO_5. PlayerPrefs.GetInt returns 0
        // for a missing key, so circuits without a stored score add nothing.
        for (int i = 0; i < 12; i++)
        {
            for (int j = 0; j < 18; j++)
            {
                puntuacion = "PUNTUACION_PLAYER_" + i + "_CIRCUITO_" + j;
                matriz_puntuaciones[i, j] = PlayerPrefs.GetInt(puntuacion);
                // Adds onto the existing total, so a second call would double every sum.
                array_puntuaciones_totales[i] = array_puntuaciones_totales[i] + matriz_puntuaciones[i, j];
            }
        }

    }

    public virtual void EstablecemosDesagasteCoche()
    {
        int numero_aleatorio = 0;
        // Wears each of the five maintenance slots above 50 by a random 5 to 7, since integer
        // Random.Range excludes its upper bound. For example, 51 drops to 44–46, while 50 or below
        // is left as is.
        for (int i = 0; i < 5; i++)
        {
            if (VariablesGlobales.GetEstadoMantenimiento(i) > 50)
            {
                numero_aleatorio = Random.Range(5, 8);
                VariablesGlobales.SetEstadoMantenimiento(i, VariablesGlobales.GetEstadoMantenimiento(i) - numero_aleatorio);
            }
        }
    }

    public virtual IEnumerator CargarEscena(string escena)
    {
        // The flag is set before the wait, so a call during the sound's playback does nothing and
        // only one load is issued.
        if (!cargando_escena)
        {
            cargando_escena = true;
            sonido_boton.PlayOneShot(sonido_boton.clip, 1);
            // Waits for the clip's length so the click is heard before Application.LoadLevel
            // replaces the scene.
            yield return new WaitForSeconds(sonido_boton.clip.length);
            Application.LoadLevel(escena);
        }
    }
}
