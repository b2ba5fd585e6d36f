using UnityEngine;

[System.Serializable]
public class ObjetoMiniMap : MonoBehaviour {

	public string TagObjetivo; //esta variable se pondra del objeto correspondiente en Unity
	private GameObject Target; //objetivo que seguir las posiciones del minimapa
	private bool SeguirObjetivo; 
	
	public virtual void  Start (){
		// Markers for other cars hide themselves in time-trial and qualifying modes. The player
		// marker always follows.
		if(TagObjetivo != "Player")
		{
			if(VariablesGlobales.modo_juego == "VUELTA_RAPIDA" || VariablesGlobales.modo_juego == "CLASIFICACION")
			{
				gameObject.SetActive(false);
				return;
			}	
		}
		
		// If no object carries the tag, the marker does not follow.
		SeguirObjetivo = true;
		//inicializamos las variables para el minimapa
		Target = GameObject.FindGameObjectWithTag(TagObjetivo);			
		if(Target == null) { SeguirObjetivo = false; return; }
		//ajustamos la posicion de el minimapita
		Vector3 posicion = transform.position;
		posicion.x =  Target.transform.position.x;
		transform.position = posicion;
		posicion = transform.position;
		posicion.z =  Target.transform.position.z;	
		transform.position = posicion;
		//ajustamos la rotacion del minimap
		Vector3 rotacion = transform.eulerAngles;
		rotacion.y = Target.transform.eulerAngles.y;
		transform.eulerAngles = rotacion;
	}
		
	
	public virtual void  Update (){
		// This is only true after Start has run without the early return, so disabled markers
		// never touch a null Target.
		if(SeguirObjetivo)
		{		//ajustamos la posicion de el minimapita
				Vector3 posicion = transform.position;
				posicion.x =  Target.transform.position.x;
				transform.position = posicion;
				posicion = transform.position;
				posicion.z =  Target.transform.position.z;	
				transform.position = posicion;
				//ajustamos la rotacion del minimap
				Vector3 rotacion = transform.eulerAngles;
				rotacion.y = Target.transform.eulerAngles.y;
				transform.eulerAngles = rotacion;
		}
	}
}
