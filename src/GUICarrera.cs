using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUICarrera : MonoBehaviour 
{
	//Variables necesarias para los componentes de tipo GUIText y GUITexture de Unity
	public GUIText guitext_nombre_piloto;
	public GUIText guitext_numero_paradas;
	public GUITexture guitexture_icono_piloto;
	public GUITexture guitexture_icono_neumatico;
	public GUITexture guitexture_fondo_mensaje;
	//Variables necesarias para la animación de los mensajes
	private bool aumentar_alpha,disminuir_alpha;
	private float duracion_mensaje;
	private bool mostrando_mensaje,mostrar_mensaje,mostrar_mensaje_estatico,desactivando_mensaje;
	
	//Variables para la lógica del menú y el HUD
	private GameObject objeto_gamelogic,objeto_crono,objeto_crono_cabina,player;
	private MostrarTiempo script_cronometro;
	private GameLogic script_gamelogic;
	private CambioCamara script_cambio_camara;
	private RPM script_rpm;
	private ControlCochePlayer script_control_coche_player;
	private Neumaticos script_neumaticos;
	private DepositoGasolina script_deposito_gasolina;
	private Carroceria script_carroceria_player;
	private GestionadorClasificacion script_gestionador_clasificacion;
	//Variables para establecer si se ven o no los diferentes tipos de HUDs y demás textos que se suelen mostrar durante la carrera
	//GUIText
	public GUIText hud_velocimetro;
	public GUIText hud_marcha;
	public GUIText hud_posicion_y_vueltas;
	public GUIText hud_indicador_numerico_rpm;
	public GUITexture hud_barra_rpm, hud_fondo_barra_rpm;
	public GUIText hud_vuelta_rapida;
	public GUIText hud_listado_tiempos_clasificacion;
	public GUIText hud_sombra_listado_tiempos_clasificacion;
	public GUIText hud_crono;
	public GUIText texto_mensaje;
	public GUIText texto_linea_final_carrera;
	public GUIText texto_tiempo_final_carrera;
	public GUIText texto_mensaje_sombra;
	public GUIText texto_linea_final_carrera_sombra;
	public GUIText texto_tiempo_final_carrera_sombra;
	//GUITexture
	public GUITexture barra_estado_deposito_gasolina;
	public GUITexture hud_desgaste_neumaticos;
	public GUITexture hud_tipo_neumatico;
	public GUITexture hud_tiempo_actual;
	public GUITexture hud_tiempo_previsto;
	public GUITexture hud_estado_pista;
	//Miscelánea
	public GUIText texto_configuracion_seleccionada;
	public GUIText texto_neumatico_montado;
	public GUIText texto_tiempo_actual;
	public GUIText texto_tiempo_previsto;
	public GUIText texto_porcentaje_damage_carroceria;
	
	//Array de texturas necesarias para establecer cuál de las condiciones climáticas es la actual
	public Texture2D[] array_texturas_tiempo_meteorologico;
	//Array de texturas necesarias para establecer cuál de los neumáticos se ha montado
	public Texture2D[] array_texturas_tipo_neumatico_montado;
	//Array de texturas necesarias para actualizar el HUD del desgaste de los neumáticos
	public Texture2D[] array_texturas_desgaste_neumaticos;
	
	//Variables para actualizar la información por segundo que se muestra por pantalla pero no cada frame
	private float tiempo_ejecucion_bloque_codigo = 0.125f; //Variable de tiempo que se comparará con el tiempo que ha pasado desde el último frame
	/// <summary>
	/// Written in FixedUpdate and read in Update, so the speedometer shows the value from the last
	/// physics step.
	/// </summary>
	private float velocidad_rigidbody;
	private int marcha;
	
	//Variables necesarias para establecer los parámetros de la barra del depósito de gasolina
	private float factor_disminucion_barra_deposito_gasolina;
	
	//Lista circular para guardar los mensajes a mostrar
	private MensajePitStopIA[] cola_mensajes;
	private bool mensajes_en_cola;
	
	
	//MÉTODO QUE CARGA LAS VARIABLES QUE SE NECESITAN ANTES DE QUE EMPIECE EL JUEGO
	public void Awake()
	{
		objeto_gamelogic = GameObject.Find ("GameLogic");
		// Holds up to 12 pending pit-stop notices. ColocarMensajeCola drops a notice silently when
		// every slot is taken, so a thirteenth notice queued while the first is still on screen
		// never appears.
		cola_mensajes = new MensajePitStopIA[12]; //Establecemos que la lista circular guardará hasta 12 mensajes incluyendo el propio del jugador	
		
		//Establecemos el valor por el que se tiene que multiplicar el porcentaje de la barra del depósito de gasolina en base a la anchura de la barra de fondo
		factor_disminucion_barra_deposito_gasolina = barra_estado_deposito_gasolina.guiTexture.pixelInset.width / 100;
	}
	
	//MÉTODO START QUE CARGA LAS VARIABLES QUE SE NECESITA PARA PODER HACER FUNCIONAR EL PROGRAMA
	public void Start()
	{
		//Establecemos el texto de la mejor vuelta en el circuito por defecto
		hud_vuelta_rapida.text = "Best lap: 00:00:00";
		
		//Buscamos en la escena actual al jugador
		player = GameObject.FindGameObjectWithTag("Player");
		
		//Desactivamos los elementos graficos de los mensajes para que al iniciar la escena no se muestren los mensajes
		guitext_nombre_piloto.gameObject.SetActive (false);
		guitext_numero_paradas.gameObject.SetActive (false);
		guitexture_icono_piloto.gameObject.SetActive (false);
		guitexture_icono_neumatico.gameObject.SetActive (false);
		guitexture_fondo_mensaje.gameObject.SetActive (false);
		
		//Desactivamos la información que se muestra por pantalla respecto a los textos centrales para que por defecto no se muestre nada
		texto_mensaje.gameObject.SetActive(false);
		texto_linea_final_carrera.gameObject.SetActive(false);
		texto_tiempo_final_carrera.gameObject.SetActive(false);
		texto_mensaje_sombra.gameObject.SetActive(false);
		texto_linea_final_carrera_sombra.gameObject.SetActive(false);
		texto_tiempo_final_carrera_sombra.gameObject.SetActive(false);
		
		//Obtenemos los scripts necesarios a través de la referencia del gameobject "GameLogic" y del jugador
		script_cronometro = (MostrarTiempo)(objeto_gamelogic.GetComponent(typeof(MostrarTiempo)));
		script_gamelogic = (GameLogic)(objeto_gamelogic.GetComponent(typeof(GameLogic)));
		script_cambio_camara = (CambioCamara)(objeto_gamelogic.GetComponent(typeof(CambioCamara)));
		script_rpm = (RPM)(player.GetComponent (typeof(RPM)));
		script_control_coche_player = (ControlCochePlayer)(player.GetComponent(typeof(ControlCochePlayer)));
		script_neumaticos = (Neumaticos)(player.GetComponent(typeof(Neumaticos)));
		script_deposito_gasolina = (DepositoGasolina)(player.GetComponent(typeof(DepositoGasolina)));
		script_carroceria_player = (Carroceria)(player.GetComponent(typeof(Carroceria)));
		script_gestionador_clasificacion = (GestionadorClasificacion)(objeto_gamelogic.GetComponent(typeof(GestionadorClasificacion)));
		
		//Activamos en el HUD la información necesaria según el modo de juego seleccionado
		if(VariablesGlobales.modo_juego == "WORLD_CHAMPIONSHIP")
		{
			//Establecemos los informes que queremos activar y que queremos desactivar en el modo seleccionado
			hud_crono.gameObject.SetActive (false);
			hud_posicion_y_vueltas.gameObject.SetActive(true);
			hud_vuelta_rapida.gameObject.SetActive(false);
			hud_listado_tiempos_clasificacion.gameObject.SetActive(false);
			hud_sombra_listado_tiempos_clasificacion.gameObject.SetActive(false);
		}
		else if(VariablesGlobales.modo_juego == "CLASIFICACION")
		{
			EstablecerListadoTiemposClasificacion();
			//Establecemos los informes que queremos activar y que queremos desactivar en el modo seleccionado
			hud_crono.gameObject.SetActive (true);
			hud_posicion_y_vueltas.gameObject.SetActive(false);
			hud_vuelta_rapida.gameObject.SetActive(true);
			hud_listado_tiempos_clasificacion.gameObject.SetActive(true);
			hud_sombra_listado_tiempos_clasificacion.gameObject.SetActive(true);
		}
		else
		{
			//Establecemos los informes que queremos activar y que queremos desactivar en el modo seleccionado
			hud_crono.gameObject.SetActive (true);
			hud_posicion_y_vueltas.gameObject.SetActive(false);
			hud_vuelta_rapida.gameObject.SetActive(true);
			hud_listado_tiempos_clasificacion.gameObject.SetActive(false);
			hud_sombra_listado_tiempos_clasificacion.gameObject.SetActive(false);
		}
	}
	
	
	//MÉTODO FIXEDUPDATE PARA REALIZAR LAS COMPROBACIONES PARA ANIMAR LOS MENSAJES QUE MUESTRAN LOS PIT STOPS
	public void FixedUpdate()
	{
		//Establecemos la velocidad de la rigidbody del player
		velocidad_rigidbody = player.rigidbody.velocity.magnitude;
		
		//Realizamos las comprobaciones pertinentes para aumentar o disminuir la opacidad de los diferentes componentes de tipo GUIText y GUITexture que usamos en los mensajes informativos
		if(guitext_nombre_piloto.gameObject.activeSelf)
		{
			//Comprobamos si tenemos que aumentar el alpha para mostrar los mensajes
			if(aumentar_alpha)
			{
				// Fades in at 0.02 per physics step, which takes 50 steps, and fades out at 0.01,
				// which takes 100 steps. Both fades depend on the fixed timestep, not the frame
				// rate.
				if(guitext_nombre_piloto.color.a < 1)
				{
					guitext_nombre_piloto.color = ColorConAlpha(guitext_nombre_piloto.color, guitext_nombre_piloto.color.a + 0.02f);
					guitext_numero_paradas.color = ColorConAlpha(guitext_numero_paradas.color, guitext_nombre_piloto.color.a);
					guitexture_icono_piloto.color = ColorConAlpha(guitexture_icono_piloto.color, guitext_nombre_piloto.color.a);
					guitexture_icono_neumatico.color = ColorConAlpha(guitexture_icono_neumatico.color, guitext_nombre_piloto.color.a);
					guitexture_fondo_mensaje.color = ColorConAlpha(guitexture_fondo_mensaje.color, guitext_nombre_piloto.color.a);
				}
				else if(guitext_nombre_piloto.color.a >= 1)
				{
					aumentar_alpha = false;
					// Runs once per notice, because aumentar_alpha is cleared first. The fade-out
					// only starts after the notice's own duration has passed at full opacity.
					StartCoroutine(DisminuirAlpha(duracion_mensaje)); //Iniciamos la corutina que espera unos segundos y luego cambia el booleano correspondiente para que se disminuya la opacidad de los mensajes
				}
			}
			else
			{
				//Comprobamos si tenemos que disminuir el alpha para ocultar los mensajes
				if(disminuir_alpha)
				{
					guitext_nombre_piloto.color = ColorConAlpha(guitext_nombre_piloto.color, guitext_nombre_piloto.color.a - 0.01f);
					guitext_numero_paradas.color = ColorConAlpha(guitext_numero_paradas.color, guitext_nombre_piloto.color.a);
					guitexture_icono_piloto.color = ColorConAlpha(guitexture_icono_piloto.color, guitext_nombre_piloto.color.a);
					guitexture_icono_neumatico.color = ColorConAlpha(guitexture_icono_neumatico.color, guitext_nombre_piloto.color.a);
					guitexture_fondo_mensaje.color = ColorConAlpha(guitexture_fondo_mensaje.color, guitext_nombre_piloto.color.a);
					
					if(guitext_nombre_piloto.color.a <= 0)
					{
						disminuir_alpha = false;
					    // Deactivating the elements is what ends the notice. The next FixedUpdate
					    // sees the name inactive, clears mostrando_mensaje and lets the queue
					    // advance.
					    guitext_nombre_piloto.gameObject.SetActive(false);
						guitext_numero_paradas.gameObject.SetActive(false);
						guitexture_icono_piloto.gameObject.SetActive(false);
						guitexture_icono_neumatico.gameObject.SetActive(false);
						guitexture_fondo_mensaje.gameObject.SetActive(false);
					}
				}
			}
		}
		else
		{
			// mostrando_mensaje is only cleared here, one step after the elements are hidden, so
			// two notices never overlap.
			mostrando_mensaje = false;
		}
		
		//Comprobamos si en la cola de mensajes hay alguno y si no estamos mostrando mensajes pues estaremos obligados a mostrar el que se encuentre en el comienzo de la lista circular
		if(this.mensajes_en_cola && !mostrando_mensaje)
		{
			//Empleamos el método de establecer nuevo mensaje con la referencia del siguiente mensaje a mostrar
			this.MostrarNuevoMensaje(this.cola_mensajes[0].nombre_piloto,this.cola_mensajes[0].numero_paradas,this.cola_mensajes[0].icono_piloto,this.cola_mensajes[0].icono_neumatico_montado,this.cola_mensajes[0].duracion);	
			
			//Eliminamos el mensaje de la primera posición del array circular que sería el que ya se ha mostrado y eliminamos automáticamente al realizar la ordenación de los mismos en la lista
			this.EliminarMensajeCola();
		}
	}
	
	//MÉTODO AUXILIAR QUE DEVUELVE EL COLOR RECIBIDO CON LA OPACIDAD INDICADA
	private static Color ColorConAlpha(Color color, float alpha)
	{
		color.a = alpha;
		return color;
	}
	
	//MÉTODO UPDATE PARA ACTUALIZAR EN BASE A LOS DIFERENTES VALORES QUE TENEMOS EN LOS DEMÁS SCRIPTS
	public void Update()
	{	
		//Ejecutamos el método del GUI que se encarga de la barra del RPM en el HUD cada frame
		BarraRPM();
		
		//Actualizamos cada frame el velocímetro y el indicador de las RPM del coche pero sin mil millones de decimales ya que no son necesarios
		hud_velocimetro.text = Mathf.FloorToInt(velocidad_rigidbody * 3.6f) + " Km/h";
		// The number shown is twice the value GetRpm returns, while the bar in BarraRPM scales the
		// plain value against 8000.
		hud_indicador_numerico_rpm.text = Mathf.FloorToInt(script_rpm.GetRpm()*2) + " rpm";
		//Mostramos la marcha actual de la caja de cambios
		hud_marcha.text = marcha.ToString();
		
		//Aumentamos el valor del tiempo que ha pasado en este intervalo de tiempo con respecto al anterior
		tiempo_ejecucion_bloque_codigo += Time.deltaTime;
		
		//Comprobamos si el tiempo de la suma realizada anteriormente es superior a 0.5 para actualizar los valores que realmente 
		//sólo necesitan ser comprobados y modificados en un intervalo de tiempo relativamente pequeño buscando la eficiencia del programa
		if(tiempo_ejecucion_bloque_codigo > 0.5f)
		{
			//Reiniciamos la cuenta tras volver a cumplirse el intervalo de tiempo exigido en el IF
			tiempo_ejecucion_bloque_codigo = 0;
			
			//Actualizamos la variable que indica la marcha actual de la caja de cambios del coche
			marcha = script_control_coche_player.GetMarchaActual() + 1;
			//Actualización del HUD según el modo de juego en el que nos encontremos
			if(VariablesGlobales.modo_juego == "WORLD_CHAMPIONSHIP") //En el modo World Championship mostramos el número de vueltas disponibles en este circuito y también en que puesto estamos
				hud_posicion_y_vueltas.text = "Lap " + script_gamelogic.GetLap() + "|" + VariablesGlobales.numero_vueltas_seleccionadas + " Pos " + script_gamelogic.GetPosicionCarreraPlayer();
			else if(VariablesGlobales.modo_juego == "VUELTA_RAPIDA")
				hud_crono.text = "Time lap: " + script_cronometro.TiempoCronoTexto();
			else if(VariablesGlobales.modo_juego == "CLASIFICACION") //En el modo de Clasificación mostramos el tiempo de vuelta y además el cronómetro en el que nos encontramos
				hud_crono.text = "Lap " + script_gamelogic.GetLap() + "| 4\n" + "Time lap: " + script_cronometro.TiempoCronoTexto();
			
			//Actualización del HUD del estado de los neumáticos
			EstablecerHUDEstadoNeumaticos();
			
			//Comprobamos si en algún momento el depósito de gasolina se vacía para entonces indicarlo en que el coche va a dejar de ir porque no tiene gasolina 
			if(barra_estado_deposito_gasolina.guiTexture.pixelInset.width > 0)
			{
				//Establecemos la variable que se le pasará al estado de la barra del depósito de gasolina que se tendrá que multiplicar con su componente pixelInset indicando su tamaño
				float factor_bgd = factor_disminucion_barra_deposito_gasolina * script_deposito_gasolina.GetEstadoDepositoGasolina(); //En cada componente de la barra
				//Obtenemos la componente de tipo Rect de la barra del depósito de gasolina para conocer su long
				Rect rect = barra_estado_deposito_gasolina.guiTexture.pixelInset;
				//Aplicamos el valor que es el factor que tiene que multiplicar la long de la barra
				rect.width = factor_bgd;
				//Volvemos a asignar este rectángulo al componente que se encarga de la barra del depósito de gasolina
				barra_estado_deposito_gasolina.guiTexture.pixelInset = rect;
			}
			
			//Realizamos las comprobaciones necesarias para indicar por pantalla el estado de la carrocería
			ActualizarDamageCarroceria();
		}
	}
	
	
	//MÉTODO QUE ESTABLECE EL LISTADO DE TIEMPOS DE CLASIFICACIÓN DE LOS PILOTOS QUE PARTICIPAN
	public virtual void EstablecerListadoTiemposClasificacion()
	{
		//Creamos un Array de float que contendrá la información necesaria con los tiempos de vuelta de los 11 pilotos a modo informativo
		float[] tiempos;
		// This array is replaced straight away by GetArrayTiemposIA. The loop reads 11 entries, so
		// the returned array must hold at least 11.
		tiempos = new float[11];
		//Volcamos la información del array de tiempos de la clasificación controlados desde la clase GestionadorClasificacion
		tiempos = script_gestionador_clasificacion.GetArrayTiemposIA();
		//Establecemos el texto del HUD del listado de los tiempos de la clasificación
		hud_listado_tiempos_clasificacion.text = "";
		hud_sombra_listado_tiempos_clasificacion.text = "";
		for(int i = 0 ; i < 11; i++)
		{
			// Positions 1 to 9 get a leading zero so they line up with 10 and 11. The shadow copy
			// has the same text without the colour tag.
			if((i+1) < 10)
			{
				//Hacemos el texto del listado de tiempos y la sombra
				hud_listado_tiempos_clasificacion.text += "0" + (i+1) + "  <color=#ffff00>" + script_cronometro.FormatearTiempo(tiempos[i]) + "</color>"+ "  " + PlayerPrefs.GetString("NombrePilotoIA_"+(i+1),VariablesGlobales.array_nombres_pilotos_predeterminados[i]) + "\n";
				hud_sombra_listado_tiempos_clasificacion.text += "0" + (i+1) + "  " + script_cronometro.FormatearTiempo(tiempos[i]) + "  " + PlayerPrefs.GetString("NombrePilotoIA_"+(i+1),VariablesGlobales.array_nombres_pilotos_predeterminados[i]) + "\n";
			}
			else
			{
				hud_listado_tiempos_clasificacion.text += "" + (i+1) + "  <color=#ffff00>" + script_cronometro.FormatearTiempo(tiempos[i]) + "</color>"+ "  " + PlayerPrefs.GetString("NombrePilotoIA_"+(i+1),VariablesGlobales.array_nombres_pilotos_predeterminados[i]) + "\n";
				hud_sombra_listado_tiempos_clasificacion.text += "" + (i+1) + "  " + script_cronometro.FormatearTiempo(tiempos[i]) + "  " + PlayerPrefs.GetString("NombrePilotoIA_"+(i+1),VariablesGlobales.array_nombres_pilotos_predeterminados[i]) + "\n";
			}
		}
	}
	
	//MÉTODO QUE ESTABLECE LA TEXTURA DEL DESGASTE DE LOS NEUMÁTICOS QUE ESTÁ MONTANDO EL JUGADOR
	public virtual void EstablecerHUDEstadoNeumaticos()
	{
		// Maps remaining tyre state to a wear texture: a state of 100 picks index 0 and a state of
		// 0 picks index 100, so the array needs 101 entries and the state must stay within 0 to
		// 100. A state of 73.6 floors to 73 and picks index 27.
		hud_desgaste_neumaticos.texture = array_texturas_desgaste_neumaticos[100 - Mathf.FloorToInt(script_neumaticos.GetEstadoNeumaticos())];
	}
	
	//MÉTODO QUE ACTUALIZA EL TEXTO DEL AJUSTE ELEGIDO EN EL GARAJE EN EL MOMENTO EN EL QUE ARRANCA LA CARRERA
	public virtual void ActualizarConfiguracionSeleccionada(TipoMapaMotor mapa_motor_seleccionado, TipoReglajesTransmision reglajes_seleccionados)
	{
		string mapa_motor, reglajes_transmision;
		// An enum value with no matching branch leaves the text null, so that part of the message
		// shows as empty.
		mapa_motor = null;
		reglajes_transmision = null;
		
		//Establecemos el nombre del mapa del motor a modo informativo
		if(mapa_motor_seleccionado == TipoMapaMotor.conservador)
			mapa_motor = TextoJuego.info_mapa_motor_conservador;
		else if(mapa_motor_seleccionado == TipoMapaMotor.equilibrado)
			mapa_motor = TextoJuego.info_mapa_motor_equilibrado;
		else if(mapa_motor_seleccionado == TipoMapaMotor.apretar)
			mapa_motor = TextoJuego.info_mapa_motor_agresivo;
		
		//Establecemos el nombre de los reglajes de los reglajes elegidos en el GARAJE a modo informativo
		if(reglajes_seleccionados == TipoReglajesTransmision.recta)
			reglajes_transmision = TextoJuego.info_reglajes_transmision_rectas;
		else if(reglajes_seleccionados == TipoReglajesTransmision.equilibrado)
			reglajes_transmision = TextoJuego.info_reglajes_transmision_equilibrado;
		else if(reglajes_seleccionados == TipoReglajesTransmision.curvas)
			reglajes_transmision = TextoJuego.info_reglajes_transmision_curvas;
		
		//Establecemos el mensaje informativo de los reglajes del coche seleccionado en el GARAJE
		this.texto_configuracion_seleccionada.text = TextoJuego.titulo_mapa_motor + "<color=#ffff00>" + mapa_motor + "</color>" + 
							"\n\n" + TextoJuego.titulo_reglajes + "<color=#ffff00>" + reglajes_transmision + "</color>";
	}
	
	//MÉTODO PARA ACTUALIZAR EN EL HUD EL TIPO DE NEUMÁTICO MONTADO EN EL COCHE DEL JUGADOR
	public virtual void ActualizarHUDTipoNeumaticoMontado(int tipo_neumatico)
	{
		//Comprobamos el tipo de neumático montado por el jugador para sustituir el HUD por el que coincida como es debido
		if(tipo_neumatico == 0) //Neumáticos SuperBlandos
		{
			hud_tipo_neumatico.texture = array_texturas_tipo_neumatico_montado[0];
			texto_neumatico_montado.text = TextoJuego.info_neumaticos_super_blandos;
		}
		else if(tipo_neumatico == 1) //Neumáticos Blandos
		{
			hud_tipo_neumatico.texture = array_texturas_tipo_neumatico_montado[1];
			texto_neumatico_montado.text = TextoJuego.info_neumaticos_blandos;
		}
		else if(tipo_neumatico == 2) //Neumáticos Medios
		{
			hud_tipo_neumatico.texture = array_texturas_tipo_neumatico_montado[2];
			texto_neumatico_montado.text = TextoJuego.info_neumaticos_medios;
		}
		else if(tipo_neumatico == 3) //Neumáticos Duros
		{
			hud_tipo_neumatico.texture = array_texturas_tipo_neumatico_montado[3];
			texto_neumatico_montado.text = TextoJuego.info_neumaticos_duros;
		}
		else if(tipo_neumatico == 4) //Neumáticos Lluvia-Intermedios
		{
			hud_tipo_neumatico.texture = array_texturas_tipo_neumatico_montado[4];
			texto_neumatico_montado.text = TextoJuego.info_neumaticos_lluvia_intermedios;
		}
		else if(tipo_neumatico == 5) //Neumáticos Lluvia-Extrema
		{
			hud_tipo_neumatico.texture = array_texturas_tipo_neumatico_montado[5];
			texto_neumatico_montado.text = TextoJuego.info_neumaticos_lluvia_extrema;
		}
	}
	
	//MÉTODO PARA ACTUALIZAR EN EL HUD LA MEJOR VUELTA
	public virtual void ActualizarHUDMejorTiempoVuelta(string tiempo_vuelta)
	{
		hud_vuelta_rapida.text = "Best lap: " + tiempo_vuelta;
	}
	
	//MÉTODO PARA ACTUALIZAR EL HUD DE LA PREVISIÓN DEL TIEMPO DURANTE LA CARRERA
	public virtual void ActualizarHUDPrevisionTiempoCarrera(Clima clima, bool lloviendo, bool lluvia_finalizada, float tiempo_inicio, float duracion, float duracion_no_lluvia)
	{
		float minutos;
		
		//Comprobamos si el clima es lluvioso pero todavía no ha empezado a llover
		if(clima == Clima.lluvioso && !lloviendo && !lluvia_finalizada)
		{
			//Cambiamos la textura de las condiciones climáticas actuales
			hud_tiempo_actual.texture = array_texturas_tiempo_meteorologico[1];
			
			//Actualizamos el GUITexture correspondiente a las condiciones climáticas futuras
			hud_tiempo_previsto.texture = array_texturas_tiempo_meteorologico[2];
			
			//Actualizamos el GUITexture correspondiente a la duración del tiempo futuro
			minutos = tiempo_inicio / 60 * 5;
			minutos = Mathf.FloorToInt(minutos);
			texto_tiempo_previsto.text = TextoJuego.info_condiciones_climaticas_futuras + " " + minutos + " min";
		}
		else
		{
			//Comprobamos si el clima es lluvioso y está lloviendo, actualizamos el HUD correspondiente
			if(clima == Clima.lluvioso && lloviendo)
			{
				//Cambiamos la textura de las condiciones climáticas actuales
				hud_tiempo_actual.texture = array_texturas_tiempo_meteorologico[2];
				
				//Actualizamos el GUITexture correspondiente a las condiciones climáticas futuras
				hud_tiempo_previsto.texture = array_texturas_tiempo_meteorologico[1];
				
				//Actualizamos el GUITexture correspondiente a la duración del tiempo futuro
				minutos = duracion / 60 * 5;
				minutos = Mathf.FloorToInt(minutos);
				texto_tiempo_previsto.text = TextoJuego.info_condiciones_climaticas_futuras + " " + minutos + " min";
			}
			else
			{
				//Comprobamos si el clima es lluvioso y la lluvia ya ha terminado, volvemos a actualizar el HUD correspondiente
				if(clima == Clima.lluvioso && !lloviendo && lluvia_finalizada)
				{
					//Cambiamos la textura de las condiciones climáticas actuales
					hud_tiempo_actual.texture = array_texturas_tiempo_meteorologico[1];
					
					//Actualizamos el GUITexture correspondiente a las condiciones climáticas futuras
					hud_tiempo_previsto.texture = array_texturas_tiempo_meteorologico[1];
					
					//Actualizamos el GUITexture correspondiente a la duración del tiempo futuro
					minutos = duracion_no_lluvia / 60 * 5;
					minutos = Mathf.FloorToInt(minutos);
					texto_tiempo_previsto.text = TextoJuego.info_condiciones_climaticas_futuras + " " + minutos + " min";
				}
				else
				{
					//Comprobamos si el clima es soleado y actualizamos el HUD correspondiente
					if(clima == Clima.soleado)
					{
						//Cambiamos a la textura de cuando el clima es soleado
						hud_tiempo_actual.texture = array_texturas_tiempo_meteorologico[0];
						
						//Actualizamos el GUITexture correspondiente a las condiciones climáticas futuras
						hud_tiempo_previsto.texture = array_texturas_tiempo_meteorologico[0];
						
						//Actualizamos el GUITexture correspondiente a la duración del tiempo futuro
						minutos = duracion_no_lluvia / 60 * 5;
						minutos = Mathf.FloorToInt(minutos);
						texto_tiempo_previsto.text = TextoJuego.info_condiciones_climaticas_futuras + " " + minutos + " min";
					}
				}
			}
		}
	}
	
	//MÉTODO PARA INICIAR EL HUD DEL ESTADO DE LA PISTA
	public virtual void ActualizarHUDEstadoPista(bool pista_seca)
	{
		if(pista_seca)
			hud_estado_pista.gameObject.SetActive(false);
		else
			hud_estado_pista.gameObject.SetActive(true);
	}
	
	//MÉTODO QUE DESACTIVA EL HUD DEL ESTADO DE LA PISTA TRAS EL TIEMPO INDICADO
	public virtual IEnumerator DesactivarHUDEstadoPista(object segundos)
	{
		// The delay comes in as an object, so it can be started from a name-based call, and it is
		// converted to float here.
		yield return new WaitForSeconds(System.Convert.ToSingle(segundos));
		hud_estado_pista.gameObject.SetActive(false);
	}
	
	//MÉTODO QUE VERIFICA EL TIEMPO DURANTE EL CUAL DURA EN PANTALLA EL MENSAJE
	public virtual IEnumerator DisminuirAlpha(float segundos)
	{
		yield return new WaitForSeconds(segundos);
		disminuir_alpha = true;
	}
	
	//MÉTODO PARA COLOCAR EL MENSAJE EN LA COLA
	public virtual void ColocarMensajeCola(MensajePitStopIA msj)
	{
		// Fills the first empty slot. Because EliminarMensajeCola packs the entries toward the
		// front, the queue stays first-in first-out.
		for(int i = 0 ; i < cola_mensajes.Length ; i++)
		{
			if(cola_mensajes[i] == null)
			{
				cola_mensajes[i] = msj;
				this.mensajes_en_cola = true;
				break;
			}
		}
	}
	
	//MÉTODO PARA ELIMINAR EL PRIMER MENSAJE DE LA COLA
	public virtual void EliminarMensajeCola()
	{
		if(cola_mensajes[0] != null)
			cola_mensajes[0] = null;
		
		// Shifts every entry down one slot and clears the last one. On an empty queue this leaves
		// the queue empty and the flag false.
		for(int i = 0 ; i < cola_mensajes.Length - 1 ; i++)
		{
			cola_mensajes[i] = cola_mensajes[i + 1];	
		}
		cola_mensajes[cola_mensajes.Length-1] = null;
		
		if(cola_mensajes[0] == null)
			this.mensajes_en_cola = false;
	}
	
	//MÉTODO PARA MOSTRAR UN NUEVO MENSAJE EN EL HUD
	public virtual void MostrarNuevoMensaje(string nom_p, int num_p, Texture2D icon_p, Texture2D icon_n, float duracion)
	{
		//Comprobamos si ya estamos mostrando otro mensaje diferente para entonces colocarlo en la cola estática de mensajes y mostrarlo posteriormente cuando termine el actual
		if(mostrando_mensaje)
		{
			ColocarMensajeCola (new MensajePitStopIA(nom_p,num_p,icon_p,icon_n,duracion));
		}
		else
		{
			mostrando_mensaje = true;
			
			duracion_mensaje = duracion;
			guitext_nombre_piloto.text = nom_p;
			// Every element starts fully transparent and is enabled afterwards, so the fade-in
			// begins from zero with no flash.
			guitext_nombre_piloto.color = ColorConAlpha(guitext_nombre_piloto.color, 0);
			guitext_numero_paradas.text = "Stops " + num_p;
			guitext_numero_paradas.color = ColorConAlpha(guitext_numero_paradas.color, 0);
			
			guitexture_icono_piloto.texture = icon_p;
			guitexture_icono_piloto.color = ColorConAlpha(guitexture_icono_piloto.color, 0);
			guitexture_icono_neumatico.texture = icon_n;
			guitexture_icono_neumatico.color = ColorConAlpha(guitexture_icono_neumatico.color, 0);
			
			guitexture_fondo_mensaje.color = ColorConAlpha(guitexture_fondo_mensaje.color, 0);
			
			//Comenzamos la animación de la aparición de los mensajes
			aumentar_alpha = true;
			
			guitext_nombre_piloto.gameObject.SetActive(true);
			guitext_numero_paradas.gameObject.SetActive(true);
			guitexture_icono_piloto.gameObject.SetActive(true);
			guitexture_icono_neumatico.gameObject.SetActive(true);
			guitexture_fondo_mensaje.gameObject.SetActive(true);
		}
	}
	
	//MÉTODO PARA MOSTRAR LA INFORMACIÓN DEL FINAL DE LA CARRERA
	public virtual void ActivarHUDFinalCarrera(int pos)
	{
		string sufijo = null;
		
		// pos counts from zero. 0 becomes "1 st" and 10 becomes "11 th".
		if(pos == 0)
			sufijo = "st";
		else if(pos == 1)
			sufijo = "nd";
		else if(pos == 2)
			sufijo = "rd";
		else
			sufijo = "th";
		
		//Edición del mensaje recibido
		texto_mensaje.text = "Finish  " + (pos + 1).ToString() + " " + sufijo;
		texto_linea_final_carrera.text = "__________";
		// Uses the exact chronometer text for the final time, not the rounded lap text.
		texto_tiempo_final_carrera.text = "Time: " + script_cronometro.TiempoCronoTextoExacto().ToString();
				
		//Edición de los elementos de la sombra
		texto_mensaje_sombra.text =  texto_mensaje.text;
		texto_linea_final_carrera_sombra.text = texto_linea_final_carrera.text;
		texto_tiempo_final_carrera_sombra.text = texto_tiempo_final_carrera.text;
		
		//Activación de la visibilidad de los elementos
		texto_mensaje.gameObject.SetActive(true);
		texto_linea_final_carrera.gameObject.SetActive(true);
		texto_tiempo_final_carrera.gameObject.SetActive(true);
		texto_mensaje_sombra.gameObject.SetActive(true);
		texto_linea_final_carrera_sombra.gameObject.SetActive(true);
		texto_tiempo_final_carrera_sombra.gameObject.SetActive(true);
	}
	
	//MÉTODO PARA MOSTRAR LA INFORMACIÓN DEL FINAL DE LA CLASIFICACIÓN
	public virtual void ActivarHUDFinalClasificacion(int pos)
	{
		string sufijo = null;
		
		if(pos == 0)
			sufijo = "st";
		else if(pos == 1)
			sufijo = "nd";
		else if(pos == 2)
			sufijo = "rd";
		else
			sufijo = "th";
		
		//Edición del mensaje recibido
		texto_mensaje.text = (pos + 1).ToString() + " " + sufijo + "\nFinish Classification";
		
		//Edición de los elementos de la sombra
		texto_mensaje_sombra.text =  texto_mensaje.text;
		// Only the main message is enabled here. The line and time shadows are copied, but their
		// text objects stay hidden.
		texto_linea_final_carrera_sombra.text = texto_linea_final_carrera.text;
		texto_tiempo_final_carrera_sombra.text = texto_tiempo_final_carrera.text;
		
		//Activación de la visibilidad de los elementos
		texto_mensaje.gameObject.SetActive(true);
		texto_mensaje_sombra.gameObject.SetActive(true);
	}
	
	//MÉTODO PARA MOSTRAR UN MENSAJE EN EL CENTRO DE LA PANTALLA EN UN TIEMPO CONCRETO
	public virtual void MostrarMensajeCentral(string texto, float segundos)
	{
		texto_mensaje.gameObject.SetActive(true);
		texto_mensaje.text = texto;
		
		//Añadimos esta misma información a la sombra
		texto_mensaje_sombra.gameObject.SetActive(true);
		texto_mensaje_sombra.text = texto;
		
		// Each call starts its own timer. An earlier timer can hide a newer message before that
		// message's own time is up.
		StartCoroutine(DesactivarMensajeCentral(segundos));
	}
	
	//MÉTODO PARA DESACTIVAR EL MENSAJE CENTRAL TRAS EL TIEMPO INDICADO
	public virtual IEnumerator DesactivarMensajeCentral(float segundos)
	{
		yield return new WaitForSeconds(segundos);
		texto_mensaje.gameObject.SetActive(false);
		//Aplicamos al mismo tiempo a la sombra
		texto_mensaje_sombra.gameObject.SetActive(false);
	}
	
	//MÉTODO PARA ACTUALIZAR LA BARRA RPM DEL HUD IN-GAME
	public virtual void BarraRPM()
	{
		//Establecemos la variable que se le pasará a la barra del RPM que se tendrá que multiplicar con su componente pixelInset indicando su tamaño
		float factor_barra = hud_fondo_barra_rpm.guiTexture.pixelInset.width * (script_rpm.GetRpm()/8000);
		//Obtenemos la componente de tipo Rect de la barra del RPM para conocer su long
		Rect rect = hud_barra_rpm.guiTexture.pixelInset;
		//Aplicamos el valor que es el factor que tiene que multiplicar la long de la barra
		rect.width = factor_barra;
		//Volvemos a asignar este rectángulo al componente que se encarga de la barra del RPM
		hud_barra_rpm.guiTexture.pixelInset = rect;
	}
	
	//MÉTODO PARA ACTUALIZAR LOS DAMAGES DE LA CARROCERÍA EN EL HUD
	public virtual void ActualizarDamageCarroceria()
	{
		//Comprobamos los diferentes estados de la carrocería para indicarlo en el HUD
		if(script_carroceria_player.GetEstadoCarroceria() == 0)
			texto_porcentaje_damage_carroceria.text = "100%";
		else if(script_carroceria_player.GetEstadoCarroceria() == 1)
			texto_porcentaje_damage_carroceria.text = "60%";
		else if(script_carroceria_player.GetEstadoCarroceria() == 2)
			texto_porcentaje_damage_carroceria.text = "30%";
	}
}
