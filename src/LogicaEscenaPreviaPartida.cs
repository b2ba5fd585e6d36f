using UnityEngine;
using System.Collections;

/// <summary>
/// Pre-race screen showing completed stages and the next race, with buttons to start the race or
/// configure the car.
/// </summary>
[System.Serializable]
public class LogicaEscenaPreviaPartida : MonoBehaviour {
	
	// Texturas de los botones de la escena
	public GUITexture boton_comprar_version_completa;
	private bool boton_comprar_version_completa_pulsado = false;
	
	public GUITexture[] array_letreros_version_completa;
	
	public GUIText guitext_proxima_carrera;
	
	public GUITexture boton_iniciar_rally;
	public GUITexture boton_configurar_coche;
	
	private bool boton_iniciar_rally_pulsado = false;
	private bool boton_configurar_coche_pulsado = false;
	
	// Iconos
	public GameObject[] array_iconos_mapas;
	/// <summary>
	/// This array must be at least as long as array_iconos_mapas, because both are indexed with the
	/// same i.
	/// </summary>
	public GameObject[] array_iconos_mapas_completados;
	
	// Sonido de boton pulsado
	public AudioSource sonido_boton;
	
	// Input position
	private Vector2 input_position = new Vector2();
	
	// Variable de control para impedir llamar a {StartCoroutine} mas de una vez 
	// y asi impedir que se cargue varias veces el mismo nivel
	private bool cargando_escena = false;
	
	// Use this for initialization
	public virtual void Awake() {
		
		// Comprobar que etapas han sido completadas para mirarlas
		// en la ventana de etapas superadas
		EstablecerIconosEtapasCompletadas();
		
		// Mirar a que carrera competimos
		guitext_proxima_carrera.text = VariablesGlobales.GetCircuitoSiguienteMundial();
		
		// Si el proximo circuito es -1
		// estamos en modo especial
		if (VariablesGlobales.GetCircuitoActual() + 1 == -1) {
			// When GetCircuitoActual returns -2, the next circuit is -1. That special mode uses
			// smaller white text.
			guitext_proxima_carrera.fontSize = 20;
			guitext_proxima_carrera.color = Color.white;
		}
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// Recorremos todos los toques
		for (int i = 0; i < Input.touchCount; ++i) {
			
			// Procedemos y comprobamos cada toque
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				
				input_position = Input.GetTouch(i).position;	
				
				// Only starting the race is blocked while loading. The configure-car button still
				// flags presses.
				if (boton_iniciar_rally.HitTest(input_position) && !cargando_escena && boton_iniciar_rally.gameObject.activeInHierarchy) {
					
					boton_iniciar_rally_pulsado = true;

					// Cambiamos la transparencia del boton
					float modificadorGuiColor = 0.3f;
					Color newGUIColor2 = boton_iniciar_rally.color;
					newGUIColor2.a = modificadorGuiColor;
					boton_iniciar_rally.color = newGUIColor2;
				}
				else if (boton_configurar_coche.HitTest(input_position) && boton_configurar_coche.gameObject.activeInHierarchy) {
					
					boton_configurar_coche_pulsado = true;
					
					// Cambiamos la transparencia del boton
					float modificadorGuiColor = 0.3f;
					Color newGUIColor1 = boton_configurar_coche.color;
					newGUIColor1.a = modificadorGuiColor;
					boton_configurar_coche.color = newGUIColor1;
				}
			}
		}
		
		// Comprobamos toques sobre los botones
		ControlOnOverBotones();
		
		// Recorremos todos los toques
		for (int i = 0; i < Input.touchCount; ++i) {
			
			// Procedemos y comprobamos cada toque
			if (Input.GetTouch(i).phase == TouchPhase.Ended) {
				
				// Obtenemos la posicion del toque
				input_position = Input.GetTouch(i).position;	

				if (boton_iniciar_rally_pulsado) {
					if (boton_iniciar_rally.HitTest(input_position)) {
						
						// The flag stays true after a successful release, unlike the else branch.
						// CargarEscena's guard is what stops a second load.
						boton_iniciar_rally_pulsado = true;
						
						// Cambiamos la transparencia del boton
						float modificadorGuiColor = 0.5f;
						Color newGUIColor2 = boton_iniciar_rally.color;
						newGUIColor2.a = modificadorGuiColor;
						boton_iniciar_rally.color = newGUIColor2;
						
						// Cargamos el circuito
						StartCoroutine(CargarEscena(VariablesGlobales.CircuitoACargar()));
					}
					else {
						// Cambiamos la transparencia del boton
						float modificadorGuiColor = 0.5f;
						Color newGUIColor2 = boton_iniciar_rally.color;
						newGUIColor2.a = modificadorGuiColor;
						boton_iniciar_rally.color = newGUIColor2;
						
						boton_iniciar_rally_pulsado = false;
					}
				}
				else if (boton_configurar_coche_pulsado) {
					if (boton_configurar_coche.HitTest(input_position)) {
						
						// This also stays true. A later Ended touch anywhere re-enters this
						// branch, but the loading guard means it will not load again.
						boton_configurar_coche_pulsado = true;
						
						// Cambiamos la transparencia del boton
						float modificadorGuiColor = 0.5f;
						Color newGUIColor1 = boton_configurar_coche.color;
						newGUIColor1.a = modificadorGuiColor;
						boton_configurar_coche.color = newGUIColor1;
						
						// Cargamos la escena de configuracion del coche
						StartCoroutine(CargarEscena("ESCENA_CONFIGURACION_MONOPLAZA"));
					}
					else {
						// Cambiamos la transparencia del boton
						float modificadorGuiColor = 0.5f;
						Color newGUIColor1 = boton_configurar_coche.color;
						newGUIColor1.a = modificadorGuiColor;
						boton_configurar_coche.color = newGUIColor1;
						
						boton_configurar_coche_pulsado = false;
					}
				}
			}
		}
	}
	
	// Comprobar que etapas han sido completadas para mirarlas
	// en la ventana de etapas superadas
	public virtual void EstablecerIconosEtapasCompletadas() {
		
		// Recorrer las etapas
		for (int i = 0; i < array_iconos_mapas.Length; ++i) {

			// Si el mapa es menor que el actual
			// ya ha sido completado
			if (i < VariablesGlobales.GetCircuitoActual()) {
				
				// Si es la version lite se carga un mapa si y uno no
				// en el menu de las etapas completadas
				if (VariablesGlobales.version == "Version_Lite") {
					// Par
					if ((i % 2) == 0) {
						// In the lite version, only even-index stages below the current one show
						// as completed. Odd ones keep the normal icon. For example, with current
						// 4, indices 0 and 2 show completed, 1 and 3 do not.
						array_iconos_mapas_completados[i].gameObject.SetActive(true);
						array_iconos_mapas[i].gameObject.SetActive(false);		 
					}
					// Impar
					else {
						array_iconos_mapas_completados[i].gameObject.SetActive(false);
						array_iconos_mapas[i].gameObject.SetActive(true);		 
					}
				}
				else {
					array_iconos_mapas_completados[i].gameObject.SetActive(true);
					array_iconos_mapas[i].gameObject.SetActive(false);
				}
			}
			// Mostramos los mapas que no se han completado
			else {
				// This includes the current stage and every stage after it.
				array_iconos_mapas_completados[i].gameObject.SetActive(false);
				array_iconos_mapas[i].gameObject.SetActive(true);
			}
			
			// Etapa actual parpadea
			if (i == VariablesGlobales.GetCircuitoActual()) {
				((IluminacionPeriodicaGUITexture)array_iconos_mapas[i].gameObject.GetComponent(typeof(IluminacionPeriodicaGUITexture))).enabled = true;	
			}
		}
	}
	
	// Mirar hacia que botones se esta desplazando el dedo para iluminarlos
	public virtual void ControlOnOverBotones() {
		
		// Recorremos todos los toques
		for (int i = 0; i < Input.touchCount; ++i) {
			
			// Obtenemos la posicion del toque
			input_position = Input.GetTouch(i).position;
			
			if (!boton_iniciar_rally.HitTest(input_position)) {

				// Cambiamos la transparencia del boton
				float modificadorGuiColor = 0.5f;
				Color newGUIColor2 = boton_iniciar_rally.color;
				newGUIColor2.a = modificadorGuiColor;
				boton_iniciar_rally.color = newGUIColor2;
			}
			
			if (!boton_configurar_coche.HitTest(input_position)) {
				
				// Cambiamos la transparencia del boton
				float modificadorGuiColor = 0.5f;
				Color newGUIColor1 = boton_configurar_coche.color;
				newGUIColor1.a = modificadorGuiColor;
				boton_configurar_coche.color = newGUIColor1;
			}
		}
	}
	
	public virtual IEnumerator CargarEscena(string escena) {
		if (cargando_escena == false) {
			cargando_escena = true;
			
			// Sonido de boton pulsado
			sonido_boton.PlayOneShot(sonido_boton.clip);
			
			// Esperamos la duracion del sonido antes de iniciar la carga
			yield return new WaitForSeconds(sonido_boton.clip.length);
			
			Application.LoadLevel(escena);
		}
	}
}
