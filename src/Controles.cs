using UnityEngine;

/// <summary>
/// On-screen control layout of the race: 0 buttons, 1 buttons with brake on the lower half and
/// automatic throttle, 2 tilt, 3 touch wheel. Only the buttons of the chosen layout are shown;
/// ControlCochePlayer reads them. The menus disable this script while they are open.
/// </summary>
[System.Serializable]
public class Controles : MonoBehaviour {

	// The same "Control..." objects that ControlCochePlayer looks up.
	private GameObject boton_acelerador;
	private GameObject boton_frenar;
	private GameObject boton_derecha;
	private GameObject boton_izquierda;
	private GameObject boton_mitad_inferior;
	private GameObject boton_mitad_izquierda;
	private GameObject boton_mitad_derecha;
	private GameObject boton_mitad_izquierda_volante;
	private GameObject boton_mitad_derecha_volante;

	public ControlCamaraAcelerometro script_control_camara_acelerometro;


	/// <summary>
	/// Saves the layout (0 to 3) and applies it at once, even while the game is paused.
	/// </summary>
	public virtual void ActualizarControles (int control) {

		VariablesGlobales.SetControlSeleccionadoGuardado (control);

		boton_acelerador.SetActive (control == 0 || control == 3);
		boton_frenar.SetActive (control == 0 || control == 3);
		boton_izquierda.SetActive (control == 0 || control == 1);
		boton_derecha.SetActive (control == 0 || control == 1);
		boton_mitad_inferior.SetActive (control == 1);
		boton_mitad_izquierda.SetActive (control == 2);
		boton_mitad_derecha.SetActive (control == 2);
		boton_mitad_izquierda_volante.SetActive (control == 3);
		boton_mitad_derecha_volante.SetActive (control == 3);

		script_control_camara_acelerometro.ActualizarEfectoGiroAcelerometro ();
	}

	/// <summary>
	/// The saved layout is loaded here, before ControlCamaraAcelerometro.Start and the first
	/// ControlCochePlayer.Update read it. The buttons are found while they are all still active.
	/// </summary>
	public virtual void Awake () {

		boton_acelerador = GameObject.Find ("ControlACELERADOR");
		boton_frenar = GameObject.Find ("ControlFRENAR");
		boton_derecha = GameObject.Find ("ControlDERECHA");
		boton_izquierda = GameObject.Find ("ControlIZQUIERDA");
		boton_mitad_inferior = GameObject.Find ("ControlMITAD_INFERIOR");
		boton_mitad_izquierda = GameObject.Find ("ControlMITAD_IZQUIERDA");
		boton_mitad_derecha = GameObject.Find ("ControlMITAD_DERECHA");
		boton_mitad_izquierda_volante = GameObject.Find ("ControlMITAD_IZQUIERDA_VOLANTE");
		boton_mitad_derecha_volante = GameObject.Find ("ControlMITAD_DERECHA_VOLANTE");

		VariablesGlobales.control_seleccionado = VariablesGlobales.GetControlSeleccionadoGuardado ();
	}

	/// <summary>
	/// The buttons are hidden in Start, not Awake: the player's car, made during the scene's Awake
	/// calls, finds every one of them by name.
	/// </summary>
	public virtual void Start () {

		ActualizarControles (VariablesGlobales.control_seleccionado);
	}

}
