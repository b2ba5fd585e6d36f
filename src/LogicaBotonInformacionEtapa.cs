using UnityEngine;

/// <summary>
/// Button that slides in the stage information panel for the upcoming stage.
/// </summary>
[System.Serializable]
public class LogicaBotonInformacionEtapa : MonoBehaviour {
	
	// Objetos
	public GameObject panel_informacion_etapa;
	
	// Texturas de los botones de la escena
	public GUITexture boton_informacion_etapa;
	/// <summary>
	/// This flag is set on press but never read. Any touch ending over the button opens the panel,
	/// even one that began elsewhere.
	/// </summary>
	private bool boton_informacion_etapa_pulsado = false;
	
	public GUITexture boton_informacion;
	
	// Sonido de boton pulsado
	public AudioSource sonido_boton;
	
	// Sonido de botones desplazados
	public AudioSource sonido_desplazamiento_botones;
	
	// Scripts
	public LogicaPanelInformacionEtapa script_logica_panel_informacion_etapa;
	
	// Input position
	private Vector2 input_position = new Vector2();
	
	// Use this for initialization
	public virtual void Start () {		
		// The panel starts hidden and is only shown by a release over this button.
		panel_informacion_etapa.SetActive(false);
	}
	
	// Update is called once per frame
	public virtual void Update() {
		
		// Recorremos todos los toques
		for (int i = 0; i < Input.touchCount; ++i) {
			
			// Procedemos y comprobamos cada toque
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				
				// Obtenemos la posicion del toque
				input_position = Input.GetTouch(i).position;	
				
				if (boton_informacion_etapa.HitTest(input_position) && boton_informacion_etapa.gameObject.activeInHierarchy) {
					
					boton_informacion_etapa_pulsado = true;
								
					// Cambiamos la transparencia del boton
					float modificadorGuiColor = 0.3f;
					Color newGUIColor = boton_informacion_etapa.color;
					newGUIColor.a = modificadorGuiColor;
					boton_informacion_etapa.color = newGUIColor;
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

				// The order matters: the scene GUI is hidden before the panel is filled and shown.
				// The panel is given the next stage, which is the current one plus 1.
				if (boton_informacion_etapa.HitTest(input_position)) {
					
					boton_informacion_etapa_pulsado = false;
										
					// Cambiamos la transparencia del boton
					float modificadorGuiColor = 0.5f;
					Color newGUIColor = boton_informacion_etapa.color;
					newGUIColor.a = modificadorGuiColor;
					boton_informacion_etapa.color = newGUIColor;
					
					// Desactivamos la gui
					script_logica_panel_informacion_etapa.DesactivarGUI();
	
					// Sonido de desplazar botones
					sonido_desplazamiento_botones.PlayOneShot(sonido_desplazamiento_botones.clip);
									
					// Actualizar la etapa
					script_logica_panel_informacion_etapa.SetEtapa(VariablesGlobales.GetCircuitoActual()+1);
					
					// Activamos el panel informacion etapa
					panel_informacion_etapa.SetActive(true);
					
					// Sonido de boton pulsado
					ActivarSonidoBoton();
				}
				else {
					// Cambiamos la transparencia del boton
					float modificadorGuiColor = 0.5f;
					Color newGUIColor = boton_informacion_etapa.color;
					newGUIColor.a = modificadorGuiColor;
					boton_informacion_etapa.color = newGUIColor;
				}
			}
		}
	}
	
	// Mirar hacia que botones se esta desplazando el dedo para iluminarlos
	public virtual void ControlOnOverBotones() {
		
		// Recorremos todos los toques
		for (int i = 0; i < Input.touchCount; ++i) {
			
			// Obtenemos la posicion del toque
			input_position = Input.GetTouch(i).position;
			
			if (!boton_informacion_etapa.HitTest(input_position)) {

				// Cambiamos la transparencia del boton
				float modificadorGuiColor = 0.5f;
				Color newGUIColor = boton_informacion_etapa.color;
				newGUIColor.a = modificadorGuiColor;
				boton_informacion_etapa.color = newGUIColor;
			}			
		}
	}
	
	public virtual void ActivarSonidoBoton() {
		sonido_boton.PlayOneShot(sonido_boton.clip);
	}
}
