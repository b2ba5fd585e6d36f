using UnityEngine;


[System.Serializable]
public class MenuAjustes_Y_Pausa : MonoBehaviour 
{
	private Vector2 input_position;
	
	
	//*****************************************
	// Lógica de Ajustes
	//*****************************************
	private float ajuste_sensibilidad_controles;								// Parámetro para cambiar la sensibilidad de los controles de usuario
	private float ajuste_input_frenos;											// Parámetro con el que ajustar el input del frenado brusco
	private bool ayuda_direccion_activada;										// Variable booleana para saber si ayuda de dirección activada o no


	//*****************************************
	// Lógica GUI:
	//*****************************************
	private bool mostrar_menu_ajustes;											// Variable booleana de control del menú de ajustes
	private float ancho_area,alto_area;											// Determinan el ancho y alto del área que contiene los elementos del GUI
	private float pos_x_area,pos_y_area;										// Determinan la posición del área del menú de ajustes dentro del GUI (pantalla)
	
	public GUISkin mi_skin;														// Skin que contiene los elementos (texturas,tipografía,estilos...) que se usarán en el menú de ajustes.
	
	private bool boton_menu_ajustes_pulsado;
	private bool boton_abandonar_pulsado;										// Variable booleana de control para el botón de abandonar partida.
	private bool boton_result_vuelta_rapida_pulsado;
	private bool boton_continuar_pulsado;										// Variable booleana de control para el botón continuar al salir de la partida.
	private bool boton_ayuda_direccion_pulsado;									// Variable booleana de control para el botón de ayuda de dirección
	private bool boton_restaurar_pulsado;										// Variable booleana de control para el botón de restaurar la configuración inicial de los ajustes
	private bool boton_sonido_motor_pulsado;									// Variable booleana de control para el botón de sonido_motor (silenciar - activar sonido motor coche).
	private bool boton_sonido_musica_pulsado;									// Variable booleana de control para el botón sonido_musica (silenciar - activar música).
	private bool[] array_botones_seleccion_control_pulsado;						// Array con variables booleanas de control para los 4 botones de selección de los controles del juego.

	public GUITexture boton_sonido_motor;									// Icono del botón de sonido del motor
	public GUITexture boton_sonido_musica;									// Icono del botón de sonido de la música
	
	public GUITexture marcar_silenciar_sonido_motor;						// Marca a mostrar en el caso de que silenciemos el botón de sonido del motor (Sonidos FX).
	public GUITexture marcar_silenciar_sonido_musica;						// Marca a mostrar en el caso de que silenciemos el botón de sonido de la música 
	
	public GUITexture boton_cambio_camara;									// Textura que representa al botón de cambio de cámara
	public GUITexture boton_menu_ajustes;									// Textura que representa al botón del menú de ajustes
	public GUITexture boton_abandonar;										// Textura que representa al botón de abandonar partida
	public GUITexture boton_continuar;										// Textura que representa al botón de continuar en caso de abandonar partida
	public GUITexture boton_result_vuelta_rapida;							// Textura que representa al botón de mostrar los resultados de vuelta rápida.
	public GUITexture boton_ayuda_direccion;								// Textura que representa al botón de ayuda de dirección
	public GUITexture boton_restaurar;										// Textura que representa al botón de restaurar los ajustes iniciales
	public GUITexture[] array_botones_seleccion_control;					// Array de texturas que representan los 4 tipos de controles que el usuario puede elegir durante el juego (hud, rueda, joystick, botones)


	public GameObject iconos_botones_seleccion_control;						// Gameobject que almacena los 4 iconos de selección de control.

	
	public GUIText guitext_boton_abandonar;									// GuiText de botón de abandonar partida (textos multi-idioma)
	public GUIText guitext_boton_continuar;									// GuiText de botón continuar en caso de abandonar partida (textos multi-idioma)
	public GUIText guitext_boton_result_vuelta_rapida;						// GuiText del botón de mostrar los resultados de vuelta rápida (textos multi-idioma)
	public GUITexture gui_seleccion_ayuda_direccion;						// GuiText que indica el estado de la ayuda de dirección (Activada-Desactivada)
	public GameObject textos;											// Gameobject que almacena el conjunto de guitext de los botones del menú de ajustes
	public GUIText guitext_ayuda_direccion;									// GuiText de ayuda de dirección (textos multi-idioma)
	public GUIText guitext_restaurar_configuracion;							// GuiText de restaurar los ajustes iniciales (textos multi-idioma)
	
	
	public GUITexture fondo_oscuro;											// Fondo oscuro que se pone como capa difuminada entre el juego y los elementos de selección.
	public GameObject minimap;												// Gameobject del minimapa del HUD
	public GameObject controles;											// Gameobject del panel de controles del HUD
	public GameObject grupo_hud;											// Gameobject que contiene todos los elementos del HUD del juego
	
	public GUITexture[] array_marcas_seleccion_sonidos_motor;				// Array del indicador que aparece al seleccionar un sonido de los botones del menú de ajustes (junto con el primero se muestran para indicar al usuario que está seleccionado)
	public GUITexture[] array_marcas_seleccion_seleccion_controles;			// Array del indicador que aparece al seleccionar uno de los 4 botones de control del juego del menú de ajustes (junto con el primero se muestran para indicar al usuario que está seleccionado)
	
	
	
	
	//*************************************************
	// Scripts:
	//*************************************************
	private GestionSonidosEscena script_gestion_sonidos;
	private ParametrosCoche script_parametros_coche;
	private Controles script_controles;
	private ControlCochePlayer script_control_coche_player;
	
	
	
	
	//**************************************************
	// Otros:
	//**************************************************
	private GameObject player;

	private bool cargando_escena;
	
	
	
	
	
	
	/// <summary>
	/// Runs the skin setup and the localized labels before Start, so the GUI is ready on the first
	/// frame.
	/// </summary>
	public virtual void Awake()
	{	
		EstablecerParametrosOnGUI();
		AjustarGUI();
		
	}
	
	
	
	
	public virtual void Start()
	{
		// One flag per control-layout button; the rest of the script assumes exactly four buttons
		// and four selection marks.
		array_botones_seleccion_control_pulsado = new bool[4];
		
		// Assumes a GameObject tagged "Player" exists with ParametrosCoche and ControlCochePlayer;
		// without it Start throws on the next line.
		player = GameObject.FindGameObjectWithTag("Player");														// Realizar la búsqueda solo una vez. Ganancia de rendimiento.
		
		script_parametros_coche = player.GetComponent(typeof(ParametrosCoche)) as ParametrosCoche;					// Obtener script parámetros coche de la escena
		script_control_coche_player = player.GetComponent(typeof(ControlCochePlayer)) as ControlCochePlayer;
		ayuda_direccion_activada = script_parametros_coche.GetAyudaDireccion();

		script_controles = GetComponent(typeof(Controles)) as Controles;											// Obtener el script de controles de la escena 
		script_gestion_sonidos = GetComponent(typeof(GestionSonidosEscena)) as GestionSonidosEscena;				// Script gestión del sonido de la escena
		
		// Working copies of the settings. The sliders edit these, and they are only written back
		// to ParametrosCoche when Continue is pressed.
		ajuste_sensibilidad_controles = script_parametros_coche.GetSensibilidadControles();
		ajuste_input_frenos = script_parametros_coche.GetInputFrenos();
		
		
		// Music starts muted in every race scene, whatever the previous state was.
		script_gestion_sonidos.DesactivarMusica();
	
	}
	
	
	
	
	public virtual void Update()
	{
		// Comprobación de pulsación sobre los botones:
		
			for (var touch = 0;touch < Input.touchCount;touch++)
			{
				if (Input.GetTouch(touch).phase == TouchPhase.Began)
				{
					input_position = Input.GetTouch(touch).position;
					
					
					// Buttons are tested in a fixed order and the first hit wins. The
					// activeInHierarchy check stops hidden buttons from reacting to touches over
					// their screen area.
					if ((boton_menu_ajustes.HitTest (input_position)) && (boton_menu_ajustes.gameObject.activeInHierarchy))
					{
						boton_menu_ajustes_pulsado = true;	
					}
					else if ((boton_continuar.HitTest (input_position)) && (boton_continuar.gameObject.activeInHierarchy))
					{
						boton_continuar_pulsado = true;	
					}
					else if ((boton_result_vuelta_rapida.HitTest (input_position)) && (boton_result_vuelta_rapida.gameObject.activeInHierarchy) && (VariablesGlobales.modo_juego == "VUELTA_RAPIDA") && (VariablesGlobales.numero_total_vuelta_rapida > 0))
					{
						boton_result_vuelta_rapida_pulsado = true;	
					}
					else if ((boton_abandonar.HitTest (input_position)) && (boton_abandonar.gameObject.activeInHierarchy))
					{
						boton_abandonar_pulsado = true;	
					}
					else if ((boton_ayuda_direccion.HitTest (input_position)) && (boton_ayuda_direccion.gameObject.activeInHierarchy))
					{
						boton_ayuda_direccion_pulsado = true;	
					}
					else if ((boton_restaurar.HitTest (input_position)) && (boton_restaurar.gameObject.activeInHierarchy))
					{
						boton_restaurar_pulsado = true;	
					}
					else if ((boton_sonido_motor.HitTest (input_position)) && (boton_sonido_motor.gameObject.activeInHierarchy))
					{
						boton_sonido_motor_pulsado = true;	
					}
					else if ((boton_sonido_musica.HitTest (input_position)) && (boton_sonido_musica.gameObject.activeInHierarchy))
					{
						boton_sonido_musica_pulsado = true;	
					}
					else
					{
						// The layout buttons are tested only when no other button was hit; more
						// than one can be flagged, and the first index found wins later.
						for (var indice_boton = 0;indice_boton < array_botones_seleccion_control.Length;indice_boton++)
						{
							if ((array_botones_seleccion_control[indice_boton].HitTest (input_position)) && (array_botones_seleccion_control[indice_boton].gameObject.activeInHierarchy))
							{
								array_botones_seleccion_control_pulsado[indice_boton] = true;	
							}
						}
					}
				}
			}
			
		
		
		// Detección de pulsaciones y gestión de la lógica de los botones del menú de ajustes
		
			if (Input.touchCount == 0)
			{
				// Botón de ajustes:
				
				if (boton_menu_ajustes_pulsado == true)
				{
					mostrar_menu_ajustes = true;
					boton_menu_ajustes_pulsado = false;
					
					// Pausing stops physics and time-based updates and mutes all audio; Continue
					// restores both to 1.
					Time.timeScale = 0; 
					AudioListener.volume = 0;
					
					boton_menu_ajustes.gameObject.SetActive(false);
					
					boton_continuar.gameObject.SetActive(true);
					
					guitext_boton_continuar.gameObject.SetActive(true);
					
					boton_cambio_camara.gameObject.SetActive(false);
					
					boton_ayuda_direccion.gameObject.SetActive(true);
					
					boton_restaurar.gameObject.SetActive(true);
					
					
					textos.SetActive(true);
					
					boton_sonido_motor.gameObject.SetActive(true);
					
					boton_sonido_musica.gameObject.SetActive(true);
					
					
					for (var i = 0;i < 4;i++)
					{
						array_botones_seleccion_control[i].gameObject.SetActive(true);
					}
					
					
					iconos_botones_seleccion_control.SetActive(true);
					
					
					
					// Clears all four marks, then shows only the saved layout, so exactly one mark
					// is visible.
					array_marcas_seleccion_seleccion_controles[0].gameObject.SetActive(false);
					
					array_marcas_seleccion_seleccion_controles[1].gameObject.SetActive(false);
					
					array_marcas_seleccion_seleccion_controles[2].gameObject.SetActive(false);
					
					array_marcas_seleccion_seleccion_controles[3].gameObject.SetActive(false);
					
					
					
					// The saved index must be between 0 and 3, or this throws out of range.
					array_marcas_seleccion_seleccion_controles[VariablesGlobales.GetControlSeleccionadoGuardado()].gameObject.SetActive(true);
					
					
					// The mute marks are shown while the sound is on, the same way the toggle
					// branches below set them.
					if (script_gestion_sonidos.GetMusicaActivada() == true)
					{
						marcar_silenciar_sonido_musica.gameObject.SetActive(true);
					}
					else
					{
						marcar_silenciar_sonido_musica.gameObject.SetActive(false);
					}
					
					
					
					bool estado_sonidos_FX = script_gestion_sonidos.GetEfectosActivados();
					
					if (estado_sonidos_FX == true)
					{
						marcar_silenciar_sonido_motor.gameObject.SetActive(true);
					}
					else
					{
						marcar_silenciar_sonido_motor.gameObject.SetActive(false);
					}
					
					
					// In quick-lap mode with recorded laps, the results button takes the place of
					// Quit in the same spot.
					if ((VariablesGlobales.modo_juego == "VUELTA_RAPIDA") && (VariablesGlobales.numero_total_vuelta_rapida > 0))
					{
						boton_result_vuelta_rapida.gameObject.SetActive(true);
						
						boton_abandonar.gameObject.SetActive(false);
						
					
						guitext_boton_result_vuelta_rapida.gameObject.SetActive(true);
						
						guitext_boton_abandonar.gameObject.SetActive(false);
					}
					else
					{
						boton_abandonar.gameObject.SetActive(true);
						
						boton_result_vuelta_rapida.gameObject.SetActive(false);
						
					
						guitext_boton_abandonar.gameObject.SetActive(true);
						
						guitext_boton_result_vuelta_rapida.gameObject.SetActive(false);
					}
					
					

					
					minimap.SetActive(false);
					
					controles.SetActive(false);
					
					// Disables the in-race control script while paused so the menu touches do not
					// also drive the car.
					script_controles.enabled = false;
					
					fondo_oscuro.gameObject.SetActive(true);
					
					grupo_hud.SetActive(false);
				
					// Syncs the steering-help indicator with the local flag, which the toggle may
					// have changed during an earlier pause.
					if (!ayuda_direccion_activada) gui_seleccion_ayuda_direccion.gameObject.SetActive(false);
					else gui_seleccion_ayuda_direccion.gameObject.SetActive(true);
						
				}
				
				
				
				
				// Botón de continuar (el que aparece en el menú de ajustes)
				
				else if (boton_continuar_pulsado == true)
				{
					mostrar_menu_ajustes = false;
					boton_continuar_pulsado = false;
					
					// Resume is the only place where time scale and volume go back to normal.
					Time.timeScale = 1; 
					AudioListener.volume = 1;
					
					boton_abandonar.gameObject.SetActive(false);
					
					boton_result_vuelta_rapida.gameObject.SetActive(false);
					
					boton_continuar.gameObject.SetActive(false);
					
					
					guitext_boton_abandonar.gameObject.SetActive(false);
					
					guitext_boton_result_vuelta_rapida.gameObject.SetActive(false);
					
					guitext_boton_continuar.gameObject.SetActive(false);
					
					
					boton_menu_ajustes.gameObject.SetActive(true);
					
					boton_cambio_camara.gameObject.SetActive(true);
					
					boton_ayuda_direccion.gameObject.SetActive(false);
					
					boton_restaurar.gameObject.SetActive(false);
					
					
					
					gui_seleccion_ayuda_direccion.gameObject.SetActive(false);
					
					textos.SetActive(false);
					
					boton_sonido_motor.gameObject.SetActive(false);
					
					boton_sonido_musica.gameObject.SetActive(false);
					
					
					for (var j = 0;j < 4;j++)
					{
						array_botones_seleccion_control[j].gameObject.SetActive(false);
					}
					
					
					iconos_botones_seleccion_control.SetActive(false);
					
					
					
					array_marcas_seleccion_seleccion_controles[0].gameObject.SetActive(false);
					
					array_marcas_seleccion_seleccion_controles[1].gameObject.SetActive(false);
					
					array_marcas_seleccion_seleccion_controles[2].gameObject.SetActive(false);
					
					array_marcas_seleccion_seleccion_controles[3].gameObject.SetActive(false);
					
					
					marcar_silenciar_sonido_musica.gameObject.SetActive(false);
					
					marcar_silenciar_sonido_motor.gameObject.SetActive(false);
					
					
					// Mostrar el resto de elementos del GUI (HUD + Controles de usuario).
					minimap.SetActive(true);
					
					controles.SetActive(true);
					
					script_controles.enabled = true;
					
					fondo_oscuro.gameObject.SetActive(false);
					
					grupo_hud.SetActive(true);
					
					
					// Actualizar los valores del input en la lógica del script parámetros coche.
					script_parametros_coche.SetSensibilidadControles(ajuste_sensibilidad_controles);
					script_parametros_coche.SetInputFrenos(ajuste_input_frenos);
					script_parametros_coche.SetAyudaDireccion(ayuda_direccion_activada);	
				}
					
					
				
				
				// Botón para mostrar la pantalla de resultados de vuelta rápida
				
				else if (boton_result_vuelta_rapida_pulsado == true)
				{
					mostrar_menu_ajustes = false;
					boton_result_vuelta_rapida_pulsado = false;
					
					// Asks the main menu to play its music, because race scenes mute it in Start.
					VariablesGlobales.reproducir_musica_menus = true;
					
					Application.LoadLevel("MENU_PRINCIPAL");
				}
				
				
				else if (boton_abandonar_pulsado == true)
				{
					boton_abandonar_pulsado = false;
					
					// In championship and qualifying the race is not unloaded. The abandon flag is
					// raised and Continue is queued, so the menu closes on the next frame with no
					// touch.
					if ((VariablesGlobales.modo_juego == "WORLD_CHAMPIONSHIP") || (VariablesGlobales.modo_juego == "CLASIFICACION"))
					{
						VariablesGlobales.abandonar_carrera = true;
						boton_continuar_pulsado = true;
					}
					
					else
					{
						// Lite builds go through an intermediate scene before the main menu.
						if (VariablesGlobales.version == "Version_LITE") CargarEscena("ESCENA_INTERMEDIA_INTERSTICIAL");
						else CargarEscena("MENU_PRINCIPAL");
					}
					
				}
				
				
				
				
				// Boton de selección de la ayuda de dirección:
				
				else if (boton_ayuda_direccion_pulsado == true)
				{
					boton_ayuda_direccion_pulsado = false;
					
					if (ayuda_direccion_activada == true)
					{
						ayuda_direccion_activada = false;
					
						gui_seleccion_ayuda_direccion.gameObject.SetActive(false);
					}
					else
					{
						ayuda_direccion_activada = true;
					
						gui_seleccion_ayuda_direccion.gameObject.SetActive(true);
					}
				}
				
				
				
				// Botón para restaurar los parámetros del ajuste.
				
				 else if (boton_restaurar_pulsado == true)
				 {
				 	boton_restaurar_pulsado = false;
				 	
				 	// Shown on before the defaults are read back, so it can disagree with the
				 	// restored value until the menu is reopened.
				 	gui_seleccion_ayuda_direccion.gameObject.SetActive(true);
				 	
				 	// Restores the defaults in ParametrosCoche right away, then reloads the
				 	// working copies so the sliders jump to them.
				 	script_parametros_coche.RestaurarParametrosIniciales();
				 	ajuste_sensibilidad_controles = script_parametros_coche.GetSensibilidadControles();
				 	ajuste_input_frenos = script_parametros_coche.GetInputFrenos();
				 	ayuda_direccion_activada = script_parametros_coche.GetAyudaDireccion();
				 }
				// Botón  de selección sonido FX:
				
				 else if (boton_sonido_motor_pulsado == true)
				 {
				 	boton_sonido_motor_pulsado = false;
				 	
				 	bool estado_sonidos_FX = script_gestion_sonidos.GetEfectosActivados();
				 	
				 	if (estado_sonidos_FX == true)
				 	{
				 		script_gestion_sonidos.DesactivarSonidosFX();
				 		marcar_silenciar_sonido_motor.gameObject.SetActive(false);
				 	}
				 	else
				 	{
				 		script_gestion_sonidos.ActivarSonidosFX();
				 		marcar_silenciar_sonido_motor.gameObject.SetActive(true);
				 	}
				 }
					// Botón de selección de la música del juego:
				 else if (boton_sonido_musica_pulsado == true)
				 {
				 	boton_sonido_musica_pulsado = false;
				 	
				 	bool estado_musica = script_gestion_sonidos.GetMusicaActivada();
				 	
				 	if (estado_musica == true)
				 	{
				 		script_gestion_sonidos.DesactivarMusica();
				 		marcar_silenciar_sonido_musica.gameObject.SetActive(false);
				 	}
				 	else
				 	{
				 		script_gestion_sonidos.ActivarMusica();
				 		marcar_silenciar_sonido_musica.gameObject.SetActive(true);
				 	}
				 }
					// Botones de selección de los controles de usuario:
				 else if ((array_botones_seleccion_control_pulsado[0] == true) || (array_botones_seleccion_control_pulsado[1] == true) || (array_botones_seleccion_control_pulsado[2] == true) || (array_botones_seleccion_control_pulsado[3] == true))
				 {
				 	// Defaults to 0 in case no flag is found in the loop.
				 	var control_seleccionado = 0;
				 	
				 	for (var i = 0;i < array_botones_seleccion_control.Length;i++)
				 	{
				 		
				 		if (array_botones_seleccion_control_pulsado[i] == true)
				 		{
				 			array_botones_seleccion_control_pulsado[i] = false;
				 			// Applies the new layout immediately, even while paused.
				 			script_controles.ActualizarControles(i);
				 			
				 			control_seleccionado = i;
				 			
				 			break;
				 		}
				 	}
				 	
				 	
					// Vaciar el array
				 	array_botones_seleccion_control_pulsado[0] = false;
				 	// Clears every flag, including any extra ones set by a multi-touch press, so
				 	// nothing is left to fire next frame.
				 	array_botones_seleccion_control_pulsado[1] = false;
				 	array_botones_seleccion_control_pulsado[2] = false;
				 	array_botones_seleccion_control_pulsado[3] = false;
				 	
				 	
				 	
				 	
				 	
				 	array_marcas_seleccion_seleccion_controles[0].gameObject.SetActive(false);
					
					array_marcas_seleccion_seleccion_controles[1].gameObject.SetActive(false);
					
					array_marcas_seleccion_seleccion_controles[2].gameObject.SetActive(false);
					
					array_marcas_seleccion_seleccion_controles[3].gameObject.SetActive(false);
					
					
					// Moves the single visible mark to the layout just chosen.
					array_marcas_seleccion_seleccion_controles[control_seleccionado].gameObject.SetActive(true);
				 	
				 	
				 }
				 
			}
					
	}

	
	
	
	
	
	
	public virtual void OnGUI()
	{
		// The settings sliders are drawn with immediate-mode GUI on top of the GUITexture buttons,
		// and only while the menu is open.
		GUI.skin = mi_skin;
		
		if (mostrar_menu_ajustes)
		{
			GUILayout.BeginArea (new Rect (pos_x_area, pos_y_area, ancho_area, alto_area));
			
						
			GUILayout.Label ("-  ADJUST CONTROL SENSITIVITY   +");
			// The slider limits come from ParametrosCoche, so the value always stays inside the
			// car's allowed range.
			ajuste_sensibilidad_controles = GUILayout.HorizontalSlider (ajuste_sensibilidad_controles, script_parametros_coche.GetMinSensibilidadControles(), script_parametros_coche.GetMaxSensibilidadControles ());
			
			// The gap scales with screen height, for example 10 px on a 1000 px tall screen.
			GUILayout.Space(Screen.height * 0.01f);

				
			GUILayout.Label("-  ADJUST BRAKES  +");
			ajuste_input_frenos = GUILayout.HorizontalSlider (ajuste_input_frenos, script_parametros_coche.GetMinInputFrenos(), script_parametros_coche.GetMaxInputFrenos ());

				
			GUILayout.EndArea ();
		}
		
	}
	
	
	
	
	
	/// <summary>
	/// Sizes are derived from the screen size at Awake. For example, a 1280 px wide screen gives a
	/// 640 px area starting at x=320, a 21 px font and 32 px slider thumbs.
	/// </summary>
	public virtual void EstablecerParametrosOnGUI()
	{
		mi_skin.label.alignment = TextAnchor.MiddleCenter;
		mi_skin.label.fixedWidth = Screen.width * 0.50f;
		mi_skin.label.normal.textColor = Color.white;
		mi_skin.label.fontSize = Screen.width / 60;
		mi_skin.label.padding.left = 0;
		
		
		
		ancho_area = Screen.width * 0.50f;
		// The height is half the screen width, not the height; it only bounds the layout area.
		alto_area = Screen.width / 2;
		
		pos_x_area = Screen.width * 0.25f;
		pos_y_area = Screen.height * 0.35f;
		
		mi_skin.horizontalSlider.fixedWidth = Screen.width * 0.50f;
		mi_skin.horizontalSlider.fixedHeight = Screen.width / 40;
		
		mi_skin.horizontalSliderThumb.fixedHeight = Screen.width / 40;
		mi_skin.horizontalSliderThumb.fixedWidth = Screen.width / 40;
	}
	
	
	
	public virtual void AjustarGUI()
	{
		guitext_ayuda_direccion.text = TextoJuego.ayuda_direccion;
		guitext_restaurar_configuracion.text = TextoJuego.restaurar_configuracion;
		guitext_boton_abandonar.text = TextoJuego.boton_abandonar;
		guitext_boton_result_vuelta_rapida.text = TextoJuego.boton_finalizar_vuelta_rapida;
		guitext_boton_continuar.text = TextoJuego.boton_continuar;
	}
	
	
	
	
	/// <summary>
	/// The guard stops a second load request while one is already in progress; the flag is never
	/// cleared because the scene is replaced.
	/// </summary>
	public virtual void CargarEscena(string escena)
	{
		if (cargando_escena == false)
		{
			cargando_escena = true;
			Application.LoadLevel(escena);
		}
	}
	
}
