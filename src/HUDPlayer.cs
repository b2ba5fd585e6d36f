using UnityEngine;

/// <summary>
/// Este script gestiona la posicion del player para tener una vista de primera o tercera persona. 
/// Si se detecta tercera persona usa las variables con prefijo 'exterior, en caso contrario las
/// variables con prefijo 'cabina'
/// </summary>

[System.Serializable]
public class HUDPlayer : MonoBehaviour {


	private GameObject player ;
	
	//variables para la vista en tercera persona
	public float distancia_vista_camara_exterior;   
	
	public float distancia_vista_camara_cabina;

	public float altura_vista_camara_exterior;
	
	public float altura_vista_camara_cabina;
	
	public float velocidad_rotacion_exterior;
	
	public float velocidad_rotacion_cabina;
	
	//scripts 
	private CambioCamara script_cambio_camara;
	
	

	/// <summary>
	/// Needs a GameLogic object with CambioCamara and an object tagged Player.
	/// </summary>
	public void Start () {
		
		script_cambio_camara=(CambioCamara)GameObject.Find("GameLogic")
				.GetComponent(typeof(CambioCamara));
		
		player = GameObject.FindGameObjectWithTag("Player");
		
	}
	
	public void Update () {
		
		
		//Colocamos la camara con relacion al player
		
		//comprobamos para que vista estamos, externa o interna
		
		
		if(script_cambio_camara.GetEstadoCamara()>=3)
		{
			// The point sits distancia units along the player's local forward axis. Its height is
			// then replaced in local space, which matches world space only when the object has no
			// parent.
			transform.position= player.transform.TransformPoint(0,0,distancia_vista_camara_cabina);
			
			Vector3 posicion_local_cabina= transform.localPosition;
			posicion_local_cabina.y=altura_vista_camara_cabina;
			transform.localPosition= posicion_local_cabina;

			// This turns a deltaTime share of the way toward the player's facing each frame. A
			// step above 1 is clamped and snaps straight to it.
			transform.rotation = Quaternion.Slerp(transform.rotation,player.transform.rotation,velocidad_rotacion_cabina*Time.deltaTime);
		
			// Pitch and roll are cleared so only yaw follows the player.
			transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,0);
		}
		
		else
		{
			transform.position= player.transform.TransformPoint(0,0,distancia_vista_camara_exterior);
			
			Vector3 posicion_local_exterior= transform.localPosition;
			posicion_local_exterior.y=altura_vista_camara_exterior;
			transform.localPosition= posicion_local_exterior;

			transform.rotation = Quaternion.Slerp(transform.rotation,player.transform.rotation,velocidad_rotacion_exterior*Time.deltaTime);
		
			transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,0);
		}
		
	}
	
}
