/*
 * Animates a car lift after a 2 s delay. Each frame it eases coches[contador] toward the lower
 * position; once that car is within 0.1, it eases the next one toward the upper position and stops
 * when that car is within 0.1. contador is set only in Start, so the pair moved is coches[0] and
 * coches[1].
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GestionadorAscensorCoches : MonoBehaviour 
{
	//Variables que manejan arrays de objetos.
	public GameObject[] coches;
	
	//Variables que manejan objetos Transform.
	public Transform posicion_superior;
	public Transform posicion_inferior;
	
	//Variables que manejan valores boolean.
	private bool cambiando_coche;
	private bool subir_coche_siguiente;
	
	//Variables que manejan valores enteros.
	private int contador;
	
	IEnumerator  Start ()
	{
		yield return new WaitForSeconds (2.0f);
		cambiando_coche = true;
		contador = 0;
	}
	
	void  Update ()
	{
		if (cambiando_coche) CambiarCoche ();
	}
	
	public virtual void CambiarCoche ()
	{
		// Lerp by 5 × deltaTime covers a fixed share of the remaining gap, about 8% per frame at
		// 60 fps, so the motion slows near the target.
		if (Vector3.Distance (coches [contador].transform.position, posicion_inferior.position) >= 0.1f) coches [contador].transform.position = Vector3.Lerp (coches [contador].transform.position, posicion_inferior.position, 5 * Time.deltaTime);
		else subir_coche_siguiente = true;
		if (subir_coche_siguiente)
		{
			coches [contador + 1].transform.position = Vector3.Lerp (coches [contador + 1].transform.position, posicion_superior.position, 3 * Time.deltaTime);
			if (Vector3.Distance (coches [contador + 1].transform.position, posicion_superior.position) < 0.1f) cambiando_coche = false;
		}
	}
	//TERMINA GestionadorAscensorCoches
}
