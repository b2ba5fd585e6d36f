using UnityEngine;

/// <summary>
/// Rolls the camera about Z from device tilt or from the steering input.
/// </summary>
public class ControlCamaraAcelerometro : MonoBehaviour {

	public float maxima_inclinacion_acelerometro, maxima_inclinacion_botones, smooth;

	private Vector3 angulo =	Vector3.zero;
	private float maxima_inclinacion;
	private ControlCochePlayer script_control_coche_player;

	//========================
	// FUNCION START.
	//========================
	
	public void Start () {
		
		//Establecemos la maxima inclinacion de la camara segun el control seleccionado por el usuario.
		if(VariablesGlobales.control_seleccionado == 2) {
			// Control type 2 uses the accelerometer tilt limit; any other value uses the button
			// limit.
			maxima_inclinacion = maxima_inclinacion_acelerometro;
		}
		else {
			maxima_inclinacion = maxima_inclinacion_botones;
		}
		
		//Obtenemos script necesario si se quiere usar efecto de giro con botones.
		script_control_coche_player = 
		(ControlCochePlayer)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(ControlCochePlayer));
		
	}//Fin FUNCION START.
	
	
	//================================
	// FUNCION LATE UPDATE.
	//================================
	
	public void LateUpdate () {
		
		// Runs in LateUpdate, so the roll is applied after the frame's other movement.
		GiroCamaraAcelerometro();
	}//Fin FUNCION LATE UPDATE.
	
	
	//=======================================================
	// FUNCION actualizar efecto giro del acelerometro.
	//=======================================================
	
	public void ActualizarEfectoGiroAcelerometro() {
		
		//Establecemos la maxima inclinacion de la camara segun el control seleccionado por el usuario.
		if(VariablesGlobales.control_seleccionado == 2) {
			// Call this after changing control_seleccionado; Start reads it only once.
			maxima_inclinacion = maxima_inclinacion_acelerometro;
		}
		else {
			maxima_inclinacion = maxima_inclinacion_botones;
		}
		
	}//Fin FUNCION actualizar efecto giro del acelerometro.
	
	
	//======================================================
	// FUNCION giro la camara que simula el acelerometro.
	//======================================================
	
	public void GiroCamaraAcelerometro() {
		
		//Si el usuario ha seleccionado el efecto acelerometro.
		if(VariablesGlobales.control_seleccionado == 2) {
			
			//Inclinamos la camara con el acelerometro.
			angulo.z = -Input.acceleration.x * 0.5f * maxima_inclinacion;
		
			// angulo.z is half of maxima_inclinacion times the input: input 1 with a limit of 20
			// gives -10 degrees.
			transform.localRotation =
			Quaternion.Lerp(transform.localRotation, Quaternion.Euler(angulo), smooth * Time.deltaTime);
		
		}//Fin Si el usuario ha seleccionado el efecto acelerometro.
		
		//Si el usuario ha seleccionado otro tipo de control.
		else {
						
			//Inclinamos la camara con respecto al giro que realiza el coche.
			angulo.z = -script_control_coche_player.GetInputGiro() * 0.5f * maxima_inclinacion;
			
			//Inclinamos con interpolacion de rotacion.
			transform.localRotation =
			Quaternion.Lerp(transform.localRotation, Quaternion.Euler(angulo), smooth * Time.deltaTime);
			
			
		}//Fin Si el usuario NO ha seleccionado el efecto acelerometro.
		
	}//Fin FUNCION giro la camara que simula el acelerometro.
	
}
