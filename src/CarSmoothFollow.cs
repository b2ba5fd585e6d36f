using UnityEngine;

/// <summary>
/// Chase camera that trails target, rising and pulling back with the player's speed.
/// </summary>
public class CarSmoothFollow : MonoBehaviour {
	
	public Transform target;
	public float distancia, altura;
	public float smooth_altura, smooth_rotacion, smooth_distancia, multiplicador_distancia;
	private float distancia_modificable_por_velocidad, distancia_modificable_por_velocidad_valida;
	private Vector3 posicion_objetivo;
	
	private float angulo_objetivo, altura_objetivo, angulo_actual, altura_actual, y_velocity, z_velocity;
	private Quaternion rotacion_actual;
	
	private Rigidbody rigidbody_target;
	private float velocidad_rigidbody;
	
	private Quaternion rotacion_player;
	
	private string control;
	private GestionarSalida script_gestionar_salida;

	
	//============================================
	// FUNCIONES PARA SELECCIONAR ALTURA Y DISTANCIA.
	//============================================
	
	public void SetAltura(float nueva_altura){
		 altura = nueva_altura;
	}
	 
	public void SetDistancia(float nueva_distancia) {
		distancia = nueva_distancia;
	}
	
	public void SetTarget(Transform nuevo_target) {
		target = nuevo_target;
	}
	
	
	//========================
	// FUNCION START.
	//========================
	
	public void Start () {
		
		//Leemos el tipo de control seleccionado por el usuario.
		control = PlayerPrefs.GetString("Control", "Botones");
		
		//Obtenemos scripts necesarios.
		script_gestionar_salida = 
		(GestionarSalida)GameObject.Find("GameLogic").GetComponent(typeof(GestionarSalida));
				
		//Inicialmente la camara apunta al objetivo de la camara exterior, para que mire al mismo sentido que el frontal del coche.
		target = GameObject.Find("ObjetivoCamaraExterior").transform;
		
		//Obtenemos el Rigidbody del player.
		rigidbody_target = GameObject.FindGameObjectWithTag("Player").rigidbody;
		
		//Establecemos la rotacion de la camara igual que la rotacion de la camara exterior.
		transform.rotation = target.transform.rotation;
		
		//Establecemos la altura y la distancia iniciales.
		altura = 1.5f;
		// Start overwrites the Inspector values for height and distance.
		distancia = 5;
		
	}//Fin FUNCION START.
	
	
	//========================
	// FUNCION FIXED UPDATE
	//========================
	
	public void FixedUpdate () {
		
		//Actualizar la velocidad del rigidbody del player en cada fixedupdate.
		velocidad_rigidbody = rigidbody_target.velocity.magnitude;
		
	}//Final FUNCION FIXED UPDATE.
	
	
	//========================
	// FUNCION LATE UPDATE.
	//========================
	
	//En esta función es donde ocurre toda la acción de la camara.
	public void LateUpdate () {
		
		//Obtenemos la altura de nuestro objetivo.
		altura_objetivo = target.position.y + altura;
		
		//Obtenemos la altura actual.
		altura_actual = transform.position.y;
		
		//Obtenemos el angulo deseado por el target.
		angulo_objetivo = target.eulerAngles.y;
		
		//Obtenemos el angulo actual.
		angulo_actual = transform.eulerAngles.y;
		
				
		//Smoothly lerp entre el angulo actual y el deseado, en el eje Y.
		angulo_actual = Mathf.SmoothDampAngle(angulo_actual, angulo_objetivo, ref y_velocity, smooth_rotacion);
		
		//Usamos lerp para conseguir efecto en la transición a una nueva height.
		altura_actual = Mathf.Lerp(altura_actual, altura_objetivo, smooth_altura * Time.deltaTime);
				
		//Obtenemos la posición desde la que tenemos que mirar.
		posicion_objetivo = target.position;
		
		//Actualizamos únicamente la height de la posición objetivo, por si acaso.
		posicion_objetivo.y = altura_actual;
		
		//Calculamos cuanto se desvia la cámara por la velocidad.
		distancia_modificable_por_velocidad = 
		Mathf.SmoothDampAngle(distancia_modificable_por_velocidad, distancia + velocidad_rigidbody * multiplicador_distancia, 
								ref z_velocity, smooth_distancia);
		
		//Si la distancia modificable por velocidad es NaN, ponemos como último valor válido.
		if(float.IsNaN(distancia_modificable_por_velocidad)) {
			// When SmoothDampAngle gives NaN, the last valid distance is kept so the camera
			// position is never NaN.
			distancia_modificable_por_velocidad = distancia_modificable_por_velocidad_valida;
		}
		else {
			// Stores the valid value for that fallback.
			distancia_modificable_por_velocidad_valida = distancia_modificable_por_velocidad;
		}
		
		//Establecemos la nueva posicion para la camara, con la distancia y rotaciones enunciadas.
		posicion_objetivo += Quaternion.Euler(0, angulo_actual, 0) * new Vector3(0, 0, -distancia_modificable_por_velocidad);
		
		//Seteamos la posicion de la camara para el frame actual.
		transform.position = posicion_objetivo;
				
		//"Siempre miramos a la posición del target.
       	transform.LookAt(target.position);
		
	}//FIN FUNCION LATE UPDATE.
}
