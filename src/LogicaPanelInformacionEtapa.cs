using UnityEngine;
using System.Collections;

/// <summary>
/// Stage information panel. It shows the text and flag for a stage and closes by sliding out to the
/// right.
/// </summary>
[System.Serializable]
public class LogicaPanelInformacionEtapa : MonoBehaviour {
	
	// Texturas de los botones de la escena
	public GUITexture boton_cerrar_panel;
	private bool boton_cerrar_panel_pulsado = false;
	
	// Objeto asociado al boton informacion
	public GameObject boton_informacion;
	
	// Sonido de boton pulsado
	public AudioSource sonido_boton;
	
	// Sonido de botones desplazados
	public AudioSource sonido_desplazamiento_botones;
	
	// Script para ordenar Guis
	public PosicionadorPanelInformacionEtapa script_posicionador_panel_informacion_etapa;
	public TextoPanelInformacionEtapa script_texto_panel_informacion_etapa;
	
	// Gui de la escena
	public GameObject gui_escena;
	
	// Iconos paises
	public Texture2D[] texturas_iconos_etapas;
	
	// Icono pais actual
	public GUITexture icono_pais;
	
	// Input position
	private Vector2 input_position = new Vector2();
	
	// Update is called once per frame
	public virtual void Update() {
		
		// Recorremos todos los toques
		for (int i = 0; i < Input.touchCount; ++i) {
			
			// Procedemos y comprobamos cada toque
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				
				// Obtenemos la posicion del toque
				input_position = Input.GetTouch(i).position;	
				
				if (boton_cerrar_panel.HitTest(input_position) && boton_cerrar_panel.gameObject.activeInHierarchy) {
					
					boton_cerrar_panel_pulsado = true;
				
					// Cambiamos la transparencia del boton
					float modificadorGuiColor = 0.3f;
					Color newGUIColor = boton_cerrar_panel.color;
					newGUIColor.a = modificadorGuiColor;
					boton_cerrar_panel.color = newGUIColor;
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
				
				// Closing needs both the press and the release on the close button. A release
				// elsewhere only clears the flag and undims the button.
				if (boton_cerrar_panel_pulsado) {
					if (boton_cerrar_panel.HitTest(input_position)) {
						
						boton_cerrar_panel_pulsado = false;
						
						// Cambiamos la transparencia del boton
						float modificadorGuiColor = 0.5f;
						Color newGUIColor = boton_cerrar_panel.color;
						newGUIColor.a = modificadorGuiColor;
						boton_cerrar_panel.color = newGUIColor;
						
						// Iniciamos la coroutine que cierra el panel depslizandolo hacia la derecha
						StartCoroutine(script_posicionador_panel_informacion_etapa.DesaparecerPorDerecha());
						
						// Sonido de boton pulsado
						ActivarSonidoBoton();
					}
					else {
						// Cambiamos la transparencia del boton
						float modificadorGuiColor = 0.5f;
						Color newGUIColor = boton_cerrar_panel.color;
						newGUIColor.a = modificadorGuiColor;
						boton_cerrar_panel.color = newGUIColor;
						
						boton_cerrar_panel_pulsado = false;
					}
				}
			}
		}
	}
	
	// Establecer etapa en la informacion dada por el usuario
	public virtual void SetEtapa(int etapa) {
		
		// Texto
		script_texto_panel_informacion_etapa.EstablecerTextoInformacionEtapa(etapa);
		
		// Bandera
		if (etapa <= 3) {
			// There are four stages per flag after the first band. Stages up to 3 use flag 0, 4 to
			// 7 use flag 1, and so on up to 28 to 31 using flag 7. Stages above 31 leave the flag
			// unchanged, and at least eight textures are needed.
			icono_pais.texture = texturas_iconos_etapas[0];
		}
		else if (etapa > 3 && etapa <= 7) {
			icono_pais.texture = texturas_iconos_etapas[1];
		}
		else if (etapa > 7 && etapa <= 11) {
			icono_pais.texture = texturas_iconos_etapas[2];
		}
		else if (etapa > 11 && etapa <= 15) {
			icono_pais.texture = texturas_iconos_etapas[3];
		}
		else if (etapa > 15 && etapa <= 19) {
			icono_pais.texture = texturas_iconos_etapas[4];
		}
		else if (etapa > 19 && etapa <= 23) {
			icono_pais.texture = texturas_iconos_etapas[5];
		}
		else if (etapa > 23 && etapa <= 27) {
			icono_pais.texture = texturas_iconos_etapas[6];
		}
		else if (etapa >= 27 && etapa <= 31) {
			// Because 27 was already taken by the band before, this band in practice covers 28 to
			// 31.
			icono_pais.texture = texturas_iconos_etapas[7];
		}
	}
	
	// Desactivar GUI
	public virtual void DesactivarGUI() {
		// This hides the scene GUI and the info button while the panel is open. ActivarGUI brings
		// them back after a delay.
		gui_escena.SetActive(false);
		boton_informacion.SetActive(false);
	}

	// Activar GUI
	public virtual IEnumerator ActivarGUI(float segundos) {
		// The delay lets the caller wait for the panel animation before showing the GUI again.
		yield return new WaitForSeconds(segundos);
		gui_escena.SetActive(true);
		boton_informacion.SetActive(true);
	}
	
	// Mirar hacia que botones se esta desplazando el dedo para iluminarlos
	public virtual void ControlOnOverBotones() {
		
		// Recorremos todos los toques
		for (int i = 0; i < Input.touchCount; ++i) {
			
			// Obtenemos la posicion del toque
			input_position = Input.GetTouch(i).position;
			
			if (!boton_cerrar_panel.HitTest(input_position)) {
				
				// Cambiamos la transparencia del boton
				float modificadorGuiColor = 0.5f;
				Color newGUIColor = boton_cerrar_panel.color;
				newGUIColor.a = modificadorGuiColor;
				boton_cerrar_panel.color = newGUIColor;
			}			
		}
	}
	
	public virtual void ActivarSonidoBoton() {
		sonido_boton.PlayOneShot(sonido_boton.clip);
	}
}
