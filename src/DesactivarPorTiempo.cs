/*
 * Waits tiempo seconds in a coroutine after start, then deactivates its game object rather than
 * destroying it.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class DesactivarPorTiempo : MonoBehaviour {
	
	//variables
	public float tiempo;
	
	//starup
	public IEnumerator Start ()
	{
		
		//esperar
		yield return new WaitForSeconds(this.tiempo);
		
		//desactivar objeto
		this.gameObject.SetActive(false);
		
	}
	
}
