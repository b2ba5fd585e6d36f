using UnityEngine;

[System.Serializable]
public class Rueda : MonoBehaviour {
	
	//Collider de la rueda
	public WheelCollider wheel_collider_rueda;
	//la informacion de la posicion del toque con el suelo cuando la rueda hace contacto
	private RaycastHit hit;
	
	private Vector3 centro_collider_rueda;
	
	private float smooth = 10;
	
	//rotacion sobre su eje Y, que representa los giros de la direccion de la rueda para efectuar la curva del coche
	public GameObject rueda_rotacion_x;
	
	private EfectosCoche script_efectos_coche;
	
	private Rigidbody rigidbody_car;
	
	public bool es_IA = false;
	
	public GameObject player;

	// Use this for initialization
	void Start () {
		// Only the player car reads the spin state, so AI cars never look up EfectosCoche and
		// FixedUpdate must not touch it for them.
		if (!es_IA)
			script_efectos_coche = (EfectosCoche)player.GetComponent(typeof(EfectosCoche)); 
		
		rigidbody_car = player.rigidbody;
	}
			
	
	//Fixed Update es el FixedUpdate de la parte fisica usado para mover la rueda cuando toca el suelo
	public bool solo_giro = false;
	void FixedUpdate () {
		//Actualizamos la rueda
		if(!solo_giro){
			// Wheel collider centre in world space; the ray starts here so it can reach the ground
			// across the full travel.
			centro_collider_rueda = wheel_collider_rueda.transform.TransformPoint(wheel_collider_rueda.center);
			
			//Posicion de la rueda y rotacion
			if (Physics.Raycast(centro_collider_rueda, -wheel_collider_rueda.transform.up, out hit,wheel_collider_rueda.suspensionDistance + wheel_collider_rueda.radius))
				transform.position = hit.point + (wheel_collider_rueda.transform.up*wheel_collider_rueda.radius);
			else
				transform.position = centro_collider_rueda - (wheel_collider_rueda.transform.up * wheel_collider_rueda.suspensionDistance);
		
			//Actualizamos la rotacion de la rueda
			transform.rotation = Quaternion.Lerp(transform.rotation, wheel_collider_rueda.transform.rotation * Quaternion.Euler(0,wheel_collider_rueda.steerAngle,0), smooth*Time.fixedDeltaTime);
		}
		
		if(!es_IA){
			// While spinning out, the wheel turns at a fixed 5000 degrees per second instead of
			// following speed.
			if(!script_efectos_coche.GetHaciendoTrompo()){
				if(wheel_collider_rueda.rpm > 0){
					rueda_rotacion_x.transform.Rotate(Vector3.right*rigidbody_car.velocity.magnitude*80*Time.fixedDeltaTime);		//Giro de la rueda cuando el coche anda recto
				}
				else if (wheel_collider_rueda.rpm < -0.1f){
					rueda_rotacion_x.transform.Rotate(-Vector3.right*rigidbody_car.velocity.magnitude*80*Time.fixedDeltaTime);		//Giro de la rueda cuando el coche anda recto de marcha atras
				}
			}
			else{		//Efecto de girar en el sitio, o haciendo trompo
				if(wheel_collider_rueda.rpm > 0){
					rueda_rotacion_x.transform.Rotate(Vector3.right*5000*Time.fixedDeltaTime);
				}
				else{
					rueda_rotacion_x.transform.Rotate(-Vector3.right*5000*Time.fixedDeltaTime);
				}
			}
		}
		else{
			// AI wheels scale by 100 instead of 80 and have no dead zone, so any rpm of zero or
			// below spins them backwards.
			if(wheel_collider_rueda.rpm > 0){
				rueda_rotacion_x.transform.Rotate(Vector3.right*rigidbody_car.velocity.magnitude*100*Time.fixedDeltaTime);		//Giro de la rueda cuando el coche anda recto
			}
			else{
				rueda_rotacion_x.transform.Rotate(-Vector3.right*rigidbody_car.velocity.magnitude*100*Time.fixedDeltaTime);		//Giro de la rueda cuando el coche anda recto de marcha atras
			}	
		}
	}
}
