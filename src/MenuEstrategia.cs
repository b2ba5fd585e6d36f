using UnityEngine;


[System.Serializable]
public class MenuEstrategia : MonoBehaviour {

	public GUITexture[] array_neumaticos; //solo va a servir para almacenar los neumaticos   DE MOMENTO NO SE USA ESTE ARRAY
	public GUITexture[] array_fondos_base_neumaticos; 
	public GUITexture[] array_botones_mapa_motor;
	public GUITexture[] array_botones_reglajes;
	/// <summary>
	/// Each pressed-flag array is sized in Start from its matching button array, so the two stay
	/// index-aligned.
	/// </summary>
	private bool[] array_fondos_base_neumaticos_pulsados;
	private bool[] array_botones_mapa_motor_pulsados;
	private bool[] array_botones_reglajes_pulsados;
	public Color color_seleccion;
	private Color color_normal;
	public GUITexture boton_aceptar;
	public GameObject menu_estrategia;
	public GameObject gui;
	public GameObject minimap;
	public GameObject controles;
	public GameObject letrero_versiones_es;
	public GameObject letrero_versiones_en;

	private int idioma_seleccionado; //se saca del script VariablesGlobales

	private bool abrir_menu_estrategia;
	public GUITexture boton_estrategia;
	public GUIText guitext_boton_estrategia;
	private bool boton_estrategia_pulsado;
	private bool boton_aceptar_pulsado;

	public AudioSource sonido_boton;

	private Vector2 input_position;

	public GUICarrera script_gui_carrera;
	private Controles script_controles;
	private ControlCochePlayer script_coche_player;
	private EntradaPitStop script_entrada_pit_stop;

	/// <summary>
	/// Each of the three selections is an index into its button array and is also used directly as
	/// an array index when the highlight is redrawn.
	/// </summary>
	private int mapa_motor_seleccionado; //0-conservador 1-equilibrado 2-apretar
	private int reglajes_transmision_seleccionado; //VARIABLE PARA ENVIAR A COCHE PLAYER: 0-recta 1-equilibrado 2-curvas
	private int neumaticos_seleccionados = 2; //0-blandos_extra 1-blandos 2-medios 3-medios_duros 4-duros_extra 5-intermedios
	private bool realizar_parada;


	//Se recibe un booleano del script 
	public virtual void  SetAbrirMenuEstrategia ( bool abrir  ){
		// The argument is ignored, so any call opens the menu on the next Update.
		abrir_menu_estrategia = true;
}

	public virtual bool GetMenuEstrategiaAbierto (){
		return menu_estrategia.gameObject.activeInHierarchy;
}
	
	public virtual void  ActivarBotonEstrategia ( bool activar  ){
		boton_estrategia.gameObject.SetActive(activar);
		guitext_boton_estrategia.gameObject.SetActive(activar);
}

	
	public virtual void  Start (){

		idioma_seleccionado = VariablesGlobales.GetIdiomaSeleccionadoGuardado();
		LetreroVersiones();



		// This runs in Start and needs an object tagged "Player" and one named "LogicaPitStop" to
		// exist, or the cast and later calls fail.
		script_coche_player = (ControlCochePlayer) GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(ControlCochePlayer));
		script_entrada_pit_stop = (EntradaPitStop) GameObject.Find("LogicaPitStop").GetComponent(typeof(EntradaPitStop));
		// The unselected colour is taken from the first gearing button as it was set up in the
		// scene, so this must run before any button is recoloured.
		color_normal = array_botones_reglajes[0].guiTexture.color;
		script_controles = (Controles) GetComponent(typeof(Controles));

		menu_estrategia.gameObject.SetActive(false);

		// These must be allocated before EstablecerConfiguracionInicial and before the first
		// Update reads them.
		array_fondos_base_neumaticos_pulsados = new bool[array_fondos_base_neumaticos.Length];
		array_botones_mapa_motor_pulsados = new bool[array_botones_mapa_motor.Length];
		array_botones_reglajes_pulsados = new bool[array_botones_reglajes.Length];
		
		EstablecerConfiguracionInicial();

		menu_estrategia.SetActive(false);
		
	}

	
	public virtual void  Update (){
		
		// Only a touch in the Began phase can mark a button, so a finger dragged onto a button
		// does not select it.
		for (int i=0; i<Input.touchCount; ++i) {
			
			if ( Input.GetTouch(i).phase == TouchPhase.Began) {
				
				input_position = Input.GetTouch(i).position;
				
				//primero comprobamos si estamos spulsando en el boton de la rueda
				if ( boton_estrategia.HitTest(input_position) && boton_estrategia.gameObject.activeInHierarchy == true )
				{
					boton_estrategia_pulsado = true;
					//establecemos el alfa en falso
					float alpha = 0.3f;
					Color newColor = boton_estrategia.color;
					newColor.a = alpha;
					boton_estrategia.color = newColor;
					
				}
				else if ( boton_aceptar.HitTest(input_position) && boton_aceptar.gameObject.activeInHierarchy == true)
				{
					boton_aceptar_pulsado = true;
					//si se pulsa, por defecto el transparente es true
					float alpha = 0.3f;
					Color newColor = boton_aceptar.color;
					newColor.a = alpha;
					boton_aceptar.color = newColor;		
				}
				else	
				{/*Controlamos todos los pulsados de los botones*/
					for (int g=0; g < array_fondos_base_neumaticos.Length; ++g)
					{	
						if((array_fondos_base_neumaticos[g].HitTest(input_position) == true) && (array_fondos_base_neumaticos[g].gameObject.activeInHierarchy == true))
						{						if(VariablesGlobales.version == "Version_LITE")
												{
													// In the free edition only tyre buttons 2 and 5
													// respond. With the comment list on
													// neumaticos_seleccionados these are the mediums and
													// the intermediates. Any other version string makes
													// no tyre button respond.
													if(g == 2 || g == 5){array_fondos_base_neumaticos_pulsados[g] = true;}
												}
												else if(VariablesGlobales.version == "Version_COMPLETA")
												{array_fondos_base_neumaticos_pulsados[g] = true;}
						}
					}

					for (int h=0; h < array_botones_mapa_motor.Length; ++h)
					{	
						if((array_botones_mapa_motor[h].HitTest(input_position) == true) && (array_botones_mapa_motor[h].gameObject.activeInHierarchy == true))
						{array_botones_mapa_motor_pulsados[h] = true;}
					}
					for (int j=0; j < array_botones_reglajes.Length; ++j)
					{	
						if((array_botones_reglajes[j].HitTest(input_position) == true) && (array_botones_reglajes[j].gameObject.activeInHierarchy == true))
						{array_botones_reglajes_pulsados[j] = true;}
					}
				}
				
			}
			
		}

		// This restores full alpha on the two main buttons for every touch that is not over them,
		// including the touch that just dimmed them.
		ControlOnOverBotones();
		
		if(abrir_menu_estrategia)
		{
			
				
			abrir_menu_estrategia = false;
			// The menu pauses the game with timeScale 0 and mutes all audio. The accept button
			// restores both to 1.
			Time.timeScale = 0.0f; //paramos el tiempo 
			AudioListener.volume = 0.0f;
			menu_estrategia.SetActive(true);
			gui.SetActive(false);
			minimap.SetActive(false);
			controles.SetActive(false);
			script_controles.enabled = false;
			EstablecerConfiguracion();	
		}
		
		else
		{
		
			// Release handling is skipped in the frame the menu is opened from outside, so a press
			// and a release never happen in the same frame.
			for(int m=0; m<Input.touchCount; ++m)
			{
			
				if(Input.GetTouch(m).phase == TouchPhase.Ended)
				{
					input_position = Input.GetTouch(m).position;
										
					// abrir_menu_estrategia is always false here, because the other branch is
					// taken when it is set.
					if ((boton_estrategia_pulsado && boton_estrategia.gameObject.activeInHierarchy) || abrir_menu_estrategia)
					{
						if (boton_estrategia.HitTest(input_position) || abrir_menu_estrategia)
						{
							//parametros aceptar
							abrir_menu_estrategia = false;
							boton_estrategia_pulsado = false;
							float alpha = 0.5f;
							Color newColor = boton_estrategia.color;
							newColor.a = alpha;
							boton_estrategia.color = newColor;

							Time.timeScale = 0.0f; //paramos el tiempo 
							AudioListener.volume = 0.0f;
							menu_estrategia.SetActive(true);

							gui.SetActive(false);
							minimap.SetActive(false);
							controles.SetActive(false);
							script_controles.enabled = false;
							EstablecerConfiguracion();
							
						}
						else		//si no se deja de pulsar reseteamos dicho boton, es decir, pulsar fuera del touch area
						{boton_estrategia_pulsado = false;}
					}
					else if(boton_aceptar_pulsado)
					{
						if (boton_aceptar.HitTest(input_position))
						{	
							//aceptamos los valores y continua el juego
							boton_aceptar_pulsado = false;
							float alpha = 0.5f;
							Color newColor = boton_aceptar.color;
							newColor.a = alpha;
							boton_aceptar.color = newColor;

							Time.timeScale = 1.0f;
							AudioListener.volume = 1.0f;

							menu_estrategia.SetActive(false);
							gui.SetActive(true);
							minimap.SetActive(true);
							controles.SetActive(true);
							script_controles.enabled = true;

							//enviar seleccionados
							script_entrada_pit_stop.SetNeumaticosSeleccionados(neumaticos_seleccionados);
							
							// A value outside 0-2 leaves the car's current map unchanged. The
							// gearing block below works the same way.
							if (mapa_motor_seleccionado == 0)
								
								script_coche_player.SetTipoMapaMotor(TipoMapaMotor.conservador);
							
							else if (mapa_motor_seleccionado == 1)
								
								script_coche_player.SetTipoMapaMotor(TipoMapaMotor.equilibrado);

							else if (mapa_motor_seleccionado == 2)
								
								script_coche_player.SetTipoMapaMotor(TipoMapaMotor.apretar);
							
															
							if (reglajes_transmision_seleccionado == 0)
								
								script_coche_player.SetTipoReglajesTransmisionSeleccionados(TipoReglajesTransmision.recta);
							
							else if (reglajes_transmision_seleccionado == 1)
								
								script_coche_player.SetTipoReglajesTransmisionSeleccionados(TipoReglajesTransmision.equilibrado);

							else if (reglajes_transmision_seleccionado == 2)
								
								script_coche_player.SetTipoReglajesTransmisionSeleccionados(TipoReglajesTransmision.curvas);
							
							
						
							// The race GUI is refreshed from what the car reports back, not from
							// the local indices.
							script_gui_carrera.ActualizarConfiguracionSeleccionada(script_coche_player.GetTipoMapaMotor(),script_coche_player.GetTipoReglajesTransmisionSeleccionados());
							
						}
						
						else		//si no se deja de pulsar reseteamos dicho boton, es decir, pulsar fuera del touch area
							boton_aceptar_pulsado = false;
						
						
					}


				}
			
			}
		}
		
		/////SISTEMA DE PULSADOS///// 
		//TIRES
		//hacemos una condicion ors para ver si 
		if(array_fondos_base_neumaticos_pulsados[0] || array_fondos_base_neumaticos_pulsados[1] || array_fondos_base_neumaticos_pulsados[2] || array_fondos_base_neumaticos_pulsados[3] || array_fondos_base_neumaticos_pulsados[4] || array_fondos_base_neumaticos_pulsados[5]  )
		{	//buscamos el que esta al true y lo ponemos en color alternativo
			// If several tyres were marked in the same frame, the highest index wins. It is
			// highlighted last, but earlier marked buttons also keep the selection colour.
			for (int k=0; k < array_fondos_base_neumaticos_pulsados.Length; ++k)
			{	
				if(array_fondos_base_neumaticos_pulsados[k])
				{
					neumaticos_seleccionados = k; //guardamos el idx de dicho boton
					array_fondos_base_neumaticos_pulsados[k] = false; // desactivamos dicho boton
					array_fondos_base_neumaticos[k].guiTexture.color = color_seleccion; // cambiamos el color a seleccion
				}
				
				else
				{
					array_fondos_base_neumaticos[k].guiTexture.color = color_normal; //todos los botones colocamos en color normal
				}
			}
			
			ActivarSonidoBoton();
		}
		
		else if(array_botones_mapa_motor_pulsados[0] || array_botones_mapa_motor_pulsados[1] || array_botones_mapa_motor_pulsados[2])
		{	//buscamos el que esta al true y lo ponemos en color alternativo
			for (int p=0; p < array_botones_mapa_motor_pulsados.Length; ++p)
			{	
				if(array_botones_mapa_motor_pulsados[p])
				{
					mapa_motor_seleccionado = p; //guardamos el idx de dicho boton
					array_botones_mapa_motor_pulsados[p] = false; // desactivamos dicho boton
					array_botones_mapa_motor[p].guiTexture.color = color_seleccion; // cambiamos el color a seleccion
				}
				
				else
				{
					array_botones_mapa_motor[p].guiTexture.color = color_normal; //todos los botones colocamos en color normal
				}
			}
			
			ActivarSonidoBoton();
		}
				
		else if(array_botones_reglajes_pulsados[0] || array_botones_reglajes_pulsados[1] || array_botones_reglajes_pulsados[2])
		{	//buscamos el que esta al true y lo ponemos en color alternativo
			for (int r=0; r < array_botones_reglajes_pulsados.Length; ++r)
			{	
				if(array_botones_reglajes_pulsados[r])
				{
					reglajes_transmision_seleccionado = r; //guardamos el idx de dicho boton
					array_botones_reglajes_pulsados[r] = false; // desactivamos dicho boton
					array_botones_reglajes[r].guiTexture.color = color_seleccion; // cambiamos el color a seleccion
				}
				
				else
				{
					array_botones_reglajes[r].guiTexture.color = color_normal; //todos los botones colocamos en color normal
				}
			}
			
			ActivarSonidoBoton();
		}
	}
	
	
	public virtual void  ControlOnOverBotones (){
		//modificamos alpha al touch de los botones de estrategia estrategia
		for (int i=0; i<Input.touchCount; ++i)
		{
			input_position = Input.GetTouch(i).position;
			
			if(!boton_estrategia.HitTest(input_position))
			{
				//establecemos el alfa al maximo pq no hemos pulsado el boton y nos movemos por la pantalla
				float alpha = 0.5f;
				Color newColor = boton_estrategia.color;
				newColor.a = alpha;
				boton_estrategia.color = newColor;
			}
			
			if(!boton_aceptar.HitTest(input_position))
			{
				//establecemos el alfa al maximo pq no hemos pulsado el boton y nos movemos por la pantalla
				float alpha = 0.5f;
				Color newColor = boton_aceptar.color;
				newColor.a = alpha;
				boton_aceptar.color = newColor;
			}
			
			
		}
	}
	
	
	//funciones de sonido para los botones
	public virtual void  ActivarSonidoBoton (){
	}
	
	/// <summary>
	/// Reads the saved selections from VariablesGlobales. Each value must be a valid index into its
	/// button array, or the highlight line throws.
	/// </summary>
	public virtual void  EstablecerConfiguracionInicial (){
		//la pongo en el start no en el update porque sino no me coloca la configuracion seleccionada
		
		for (int o=0; o < array_fondos_base_neumaticos.Length; ++o)
			array_fondos_base_neumaticos[o].guiTexture.color = color_normal; //todos los botones colocamos en color normal																						

		array_fondos_base_neumaticos[VariablesGlobales.neumaticos_seleccionados].guiTexture.color = color_seleccion;
		neumaticos_seleccionados = VariablesGlobales.neumaticos_seleccionados;

		
		for (int p=0; p < array_botones_mapa_motor.Length; ++p)
			array_botones_mapa_motor[p].guiTexture.color = color_normal; //todos los botones colocamos en color normal
			
		array_botones_mapa_motor[VariablesGlobales.conduccion_seleccionada].guiTexture.color = color_seleccion;
		mapa_motor_seleccionado = VariablesGlobales.conduccion_seleccionada;
		
		for (int r=0; r < array_botones_reglajes.Length; ++r)
			array_botones_reglajes[r].guiTexture.color = color_normal; //todos los botones colocamos en color normal
				
		array_botones_reglajes[VariablesGlobales.reglajes_transmision_seleccionados].guiTexture.color = color_seleccion;
		reglajes_transmision_seleccionado = VariablesGlobales.reglajes_transmision_seleccionados;
		
	}
	
	/// <summary>
	/// Redraws the highlights from the current choices each time the menu opens, so a closed menu
	/// reopens showing what was last accepted.
	/// </summary>
	public virtual void  EstablecerConfiguracion (){
		for (int o=0; o < array_fondos_base_neumaticos.Length; ++o)
			array_fondos_base_neumaticos[o].guiTexture.color = color_normal; //todos los botones colocamos en color normal																						

		array_fondos_base_neumaticos[neumaticos_seleccionados].guiTexture.color = color_seleccion;
		
		for (int p=0; p < array_botones_mapa_motor.Length; ++p)
			array_botones_mapa_motor[p].guiTexture.color = color_normal; //todos los botones colocamos en color normal
			
		array_botones_mapa_motor[mapa_motor_seleccionado].guiTexture.color = color_seleccion;
		
		for (int r=0; r < array_botones_reglajes.Length; ++r)
			array_botones_reglajes[r].guiTexture.color = color_normal; //todos los botones colocamos en color normal
				
		array_botones_reglajes[reglajes_transmision_seleccionado].guiTexture.color = color_seleccion;
	}

	


	/// <summary>
	/// Language 0 shows the Spanish notice and any other value shows the English one. If the
	/// version string matches neither known value, both notices keep their scene state.
	/// </summary>
	public virtual void LetreroVersiones()
	{
		if(VariablesGlobales.version == "Version_LITE")
		{
			if(idioma_seleccionado == 0)
			{
				letrero_versiones_es.SetActive(true);
				letrero_versiones_en.SetActive(false);
			}
			else
			{
				letrero_versiones_es.SetActive(false);
				letrero_versiones_en.SetActive(true);
			}
		}
		else if(VariablesGlobales.version == "Version_COMPLETA")
		{
			letrero_versiones_es.SetActive(false);
			letrero_versiones_en.SetActive(false);
		}

	}
}
