using UnityEngine;
using System.Collections;

/// <summary>
/// Menu scene for race options: lap count, difficulty and off-track skidding. Each choice writes
/// straight to VariablesGlobales, so it persists into later scenes.
/// </summary>
[System.Serializable]
public class LogicaEscenaPrecarga : MonoBehaviour {
	
	// Texturas de los botones de la escena
	public GUITexture boton_menu_principal;
	public GUITexture boton_continuar;
	private bool boton_menu_principal_pulsado = false;
	private bool boton_continuar_pulsado = false;
	private bool boton_10_vuelta_pulsado = false;
	private bool boton_20_vuelta_pulsado = false;
	
	public GUITexture boton_10_vuelta;
	public GUITexture boton_20_vuelta;
	
	private bool boton_dificultad_normal_pulsado = false;
	private bool boton_dificultad_dificil_pulsado = false;
	
	public GUITexture boton_dificultad_normal;
	public GUITexture boton_dificultad_dificil;
	
	private bool boton_activar_derrapes_fuera_pista_pulsado = false;
	private bool boton_desactivar_derrapes_fuera_pista_pulsado = false;
	
	public GUITexture boton_activar_derrapes_fuera_pista;
	public GUITexture boton_desactivar_derrapes_fuera_pista;
	
	// Simbolo que indica los botones seleccionados
	public GUITexture simbolo_activo_10_vuelta;
	public GUITexture simbolo_activo_20_vuelta;
	
	public GUITexture simbolo_activo_dificultad_normal;
	public GUITexture simbolo_activo_dificultad_dificil;
	
	public GUITexture simbolo_activo_activar_derrapes_fuera_pista;
	public GUITexture simbolo_activo_desactivar_derrapes_fuera_pista;
		
	// Sonido de boton pulsado
	public AudioSource sonido_boton;
	
	// Input position
	private Vector2 input_position = new Vector2();
	
	// Variable de control para impedir llamar a {StartCoroutine} mas de una vez 
	// y asi impedir que se cargue varias veces el mismo nivel
	private bool cargando_escena = false;
	
	// GUI de loading
	public GameObject gui_loading;

	// Dificultad seleccionada
	private string dificultad_seleccionada;
	
	// Use this for initialization
	public virtual void Start() {
		
		// Mostrar los valores actuales de los botones que determinan
		// las opciones de la partida
		MostrarSimboloBotonesActivos();
		
		// Ajustar GUI
		AjustarGUI();	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// Recorremos todos los toques
		for (int i = 0; i < Input.touchCount; ++i) {
			
			// Procedemos y comprobamos cada toque
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				
				// Obtenemos la posicion del toque
				input_position = Input.GetTouch(i).position;	
				
				// Only the first button hit in this else-if chain is flagged for each touch.
				// Navigation buttons are ignored while a scene is loading, but option buttons
				// still respond.
				if (boton_menu_principal.HitTest(input_position) && !cargando_escena && boton_menu_principal.gameObject.activeInHierarchy) {

					// This flag is cleared on the Ended phase. Until then the button stays dimmed
					// to 0.3 alpha.
					boton_menu_principal_pulsado = true;
					
					// Cambiamos la transparencia del boton
					float modificadorGuiColor = 0.3f;
					Color newGUIColor1 = boton_menu_principal.color;
					newGUIColor1.a = modificadorGuiColor;
					boton_menu_principal.color = newGUIColor1;
					
				}
				else if (boton_continuar.HitTest(input_position) && !cargando_escena && boton_continuar.gameObject.activeInHierarchy) {
						
					boton_continuar_pulsado = true;
					
					// Cambiamos la transparencia del boton
					float modificadorGuiColor = 0.3f;
					Color newGUIColor1 = boton_continuar.color;
					newGUIColor1.a = modificadorGuiColor;
					boton_continuar.color = newGUIColor1;
				}
				else if (boton_10_vuelta.HitTest(input_position) && boton_10_vuelta.gameObject.activeInHierarchy) {
					// Option buttons are not dimmed on press. They only give feedback through the
					// sound and the selection symbol when released.
					boton_10_vuelta_pulsado = true;
				}
				else if (boton_20_vuelta.HitTest(input_position) && boton_20_vuelta.gameObject.activeInHierarchy) {
					boton_20_vuelta_pulsado = true;
				}
				else if (boton_dificultad_normal.HitTest(input_position) && boton_dificultad_normal.gameObject.activeInHierarchy) {
					boton_dificultad_normal_pulsado = true;
				}
				else if (boton_dificultad_dificil.HitTest(input_position) && boton_dificultad_dificil.gameObject.activeInHierarchy) {
					boton_dificultad_dificil_pulsado = true;
				}
				else if (boton_activar_derrapes_fuera_pista.HitTest(input_position) && boton_activar_derrapes_fuera_pista.gameObject.activeInHierarchy) {
					boton_activar_derrapes_fuera_pista_pulsado = true;
				}
				else if (boton_desactivar_derrapes_fuera_pista.HitTest(input_position) && boton_desactivar_derrapes_fuera_pista.gameObject.activeInHierarchy) {
					boton_desactivar_derrapes_fuera_pista_pulsado = true;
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
				
				// This else-if chain means one Ended touch resolves at most one pending button.
				// Any other flags stay set until a later touch ends.
				if (boton_menu_principal_pulsado) {
					if (boton_menu_principal.HitTest(input_position)) {
						
						// Releasing over the button restores alpha 0.5 and starts the load.
						// Releasing elsewhere only restores the alpha.
						boton_menu_principal_pulsado = false;
						
						// Cambiamos la transparencia del boton
						float modificadorGuiColor = 0.5f;
						Color newGUIColor1 = boton_menu_principal.color;
						newGUIColor1.a = modificadorGuiColor;
						boton_menu_principal.color = newGUIColor1;
						
						// Cargamos la escena intermedia
						StartCoroutine(CargarEscena("ESCENA_INTERMEDIA_INTERSTICIAL"));
					}
					else {
						// Cambiamos la transparencia del boton
						float modificadorGuiColor = 0.5f;
						Color newGUIColor1 = boton_menu_principal.color;
						newGUIColor1.a = modificadorGuiColor;
						boton_menu_principal.color = newGUIColor1;
						
						boton_menu_principal_pulsado = false;
					}
				}
				else if (boton_continuar_pulsado) {
					if (boton_continuar.HitTest(input_position)) {
						
						boton_continuar_pulsado = false;
						
						// Cambiamos la transparencia del boton
						float modificadorGuiColor = 0.5f;
						Color newGUIColor1 = boton_continuar.color;
						newGUIColor1.a = modificadorGuiColor;
						boton_continuar.color = newGUIColor1;
						
						// Cargamos la escena previa a la partida
						StartCoroutine(CargarEscena("ESCENA_PREVIA_PARTIDA"));
					}
					else {
						// Cambiamos la transparencia del boton
						float modificadorGuiColor = 0.5f;
						Color newGUIColor1 = boton_continuar.color;
						newGUIColor1.a = modificadorGuiColor;
						boton_continuar.color = newGUIColor1;
						
						boton_continuar_pulsado = false;
					}
				}
				else if (boton_10_vuelta_pulsado == true) {
					
					// Sonido de boton pulsado
					sonido_boton.PlayOneShot(sonido_boton.clip);
					
					// Option buttons apply on release wherever the finger ends, because there is
					// no HitTest here.
					boton_10_vuelta_pulsado = false;
					
					// Establecer los parametros de vueltas
					VariablesGlobales.numero_vueltas_seleccionadas = 10;
					// Ten laps use multiplier 1 and twenty laps use 0.5, so laps times multiplier
					// is 10 in both cases.
					VariablesGlobales.multiplicador_vueltas = 1;
				
					// Modificar texturas de seleccion
					MostrarSimboloBotonesActivos();
				}
				else if (boton_20_vuelta_pulsado == true) {
					
					// Sonido de boton pulsado
					sonido_boton.PlayOneShot(sonido_boton.clip);
					
					boton_20_vuelta_pulsado = false;
					
					// Establecer los parametros de vueltas
					VariablesGlobales.numero_vueltas_seleccionadas = 20;
					// Half of the ten-lap multiplier, keeping the product at 10 (20 x 0.5).
					VariablesGlobales.multiplicador_vueltas = 0.5f;
				
					// Modificar texturas de seleccion
					MostrarSimboloBotonesActivos();
				}
				else if (boton_dificultad_normal_pulsado == true) {
					
					// Sonido de boton pulsado
					sonido_boton.PlayOneShot(sonido_boton.clip);
					
					boton_dificultad_normal_pulsado = false;
					
					// Establecer la dificultad
					VariablesGlobales.SetDificultad(0);
				
					// Modificar texturas de seleccion
					MostrarSimboloBotonesActivos();
				}
				else if (boton_dificultad_dificil_pulsado == true) {
					
					// Sonido de boton pulsado
					sonido_boton.PlayOneShot(sonido_boton.clip);
					
					boton_dificultad_dificil_pulsado = false;
					
					// Establecer la dificultad
					VariablesGlobales.SetDificultad(1);
				
					// Modificar texturas de seleccion
					MostrarSimboloBotonesActivos();
				}
				else if (boton_activar_derrapes_fuera_pista_pulsado == true) {
					
					// Sonido de boton pulsado
					sonido_boton.PlayOneShot(sonido_boton.clip);
					
					boton_activar_derrapes_fuera_pista_pulsado = false;
					
					// Establecer los derrapes fuera de pista
					VariablesGlobales.SetDerrapeFueraPista(true);
				
					// Modificar texturas de seleccion
					MostrarSimboloBotonesActivos();
				}
				else if (boton_desactivar_derrapes_fuera_pista_pulsado == true) {
					
					// Sonido de boton pulsado
					sonido_boton.PlayOneShot(sonido_boton.clip);
					
					boton_desactivar_derrapes_fuera_pista_pulsado = false;
					
					// Establecer los derrapes fuera de pista
					VariablesGlobales.SetDerrapeFueraPista(false);
				
					// Modificar texturas de seleccion
					MostrarSimboloBotonesActivos();
				}
			}
		}
	}
	
	/// <summary>
	/// This is empty here. Being virtual lets a subclass adjust the layout when Start runs.
	/// </summary>
	public virtual void AjustarGUI() {

	}
	
	// Mostrar los valores actuales de los botones que determinan
	// las opciones de la partida
	public virtual void MostrarSimboloBotonesActivos() {
		
		// Comprobar que boton esta activo y marcarlo con su icono
		if (VariablesGlobales.numero_vueltas_seleccionadas == 10) {
			// Any lap count other than 10 or 20 leaves both symbols as they were.
			simbolo_activo_10_vuelta.enabled = true;
			simbolo_activo_20_vuelta.enabled = false;
		}
		else if (VariablesGlobales.numero_vueltas_seleccionadas == 20) {
			simbolo_activo_10_vuelta.enabled = false;
			simbolo_activo_20_vuelta.enabled = true;
		}
		
		// Comprobar que boton esta activo y marcarlo con su icono
		if (VariablesGlobales.GetDificultad() == 0) {
			// Any difficulty other than 0 marks the hard symbol.
			simbolo_activo_dificultad_normal.enabled = true;
			simbolo_activo_dificultad_dificil.enabled = false;
		}
		else {
			simbolo_activo_dificultad_normal.enabled = false;
			simbolo_activo_dificultad_dificil.enabled = true;
		}
		
		// Comprobar que boton esta activo y marcarlo con su icono
		if (VariablesGlobales.GetDerrapeFueraPista() == true) {
			simbolo_activo_activar_derrapes_fuera_pista.enabled = true;
			simbolo_activo_desactivar_derrapes_fuera_pista.enabled = false;
		}
		else {
			simbolo_activo_activar_derrapes_fuera_pista.enabled = false;
			simbolo_activo_desactivar_derrapes_fuera_pista.enabled = true;
		}
	}
	
	// Mirar hacia que botones se esta desplazando el dedo para iluminarlos
	public virtual void ControlOnOverBotones() {
		
		// Recorremos todos los toques
		for (int i = 0; i < Input.touchCount; ++i) {
			
			// Obtenemos la posicion del toque
			input_position = Input.GetTouch(i).position;
			
			// Any touch, in any phase, that is off a button resets that button to alpha 0.5. So
			// dragging off a pressed button undims it, while the pressed flag stays set.
			if (!boton_menu_principal.HitTest(input_position)) {

				// Cambiamos la transparencia del boton
				float modificadorGuiColor = 0.5f;
				Color newGUIColor1 = boton_menu_principal.color;
				newGUIColor1.a = modificadorGuiColor;
				boton_menu_principal.color = newGUIColor1;
			}
			
			if (!boton_continuar.HitTest(input_position)) {
				
				// Cambiamos la transparencia del boton
				float modificadorGuiColor = 0.5f;
				Color newGUIColor1 = boton_continuar.color;
				newGUIColor1.a = modificadorGuiColor;
				boton_continuar.color = newGUIColor1;		
			}			
		}
		
	}
	
	public virtual void ActivarSonidoBoton() {
		sonido_boton.PlayOneShot(sonido_boton.clip);
	}	
	
	/// <summary>
	/// The cargando_escena guard means only the first call loads. Later calls end without a sound
	/// or a wait. The flag is never reset, so the scene leaves after one load.
	/// </summary>
	public virtual IEnumerator CargarEscena(string escena) {
		
		if (cargando_escena == false) {
			cargando_escena = true;
			
			// Sonido de boton pulsado
			sonido_boton.PlayOneShot(sonido_boton.clip);
			
			// Esperamos la duracion del sonido antes de iniciar la carga
			yield return new WaitForSeconds(sonido_boton.clip.length);
			
			// The load is delayed by the clip length so the click sound can finish first. A null
			// clip would throw before this point.
			Application.LoadLevel(escena);
		}
	}
}
