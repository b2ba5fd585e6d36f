using UnityEngine;

/// <summary>
/// Locks the camera to one of three cabin anchors found by name.
/// </summary>
public class CamaraCabina : MonoBehaviour {
	
	private GameObject[] array_objetivos;
	private GameObject objetivo_actual;

	
	//========================
	// FUNCION START.
	//========================
	
	public void Start () {
				
		array_objetivos = new GameObject[3];
		array_objetivos[0] = GameObject.Find("ObjetivoCamaraCabina_0");
		array_objetivos[1] = GameObject.Find("ObjetivoCamaraCabina_1");
		array_objetivos[2] = GameObject.Find("ObjetivoCamaraCabina_2");
		
		// Anchor 0 is the default view until CambiarPosicion picks another.
		objetivo_actual = array_objetivos[0];
	
	}//Fin FUNCION START.
	
	
	//============================
	// FUNCION LATE UPDATE.
	//============================
	
	public void LateUpdate () {
		
		// In LateUpdate, so the camera copies the anchor after the car has moved this frame.
		transform.rotation = objetivo_actual.transform.rotation;
		transform.position = objetivo_actual.transform.position;
		
	}//Fin FUNCION LATE UPDATE.
	
	
	//========================================
	// FUNCION CAMBIAR POSICION.
	//========================================
	
	public void CambiarPosicion(int indice) {
	
		// indice must be 0 to 2, or the array index throws.
		objetivo_actual = array_objetivos[indice];
		
	}// Fin FUNCION CAMBIAR POSICION.
}
