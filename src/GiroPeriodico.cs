/*
 * Swings the object back and forth about its local y axis as a sine of time.
 */
using UnityEngine;
using System;
[Serializable]
public class GiroPeriodico : MonoBehaviour {

	//variables
	public float velocidad_rotacion;
	/// <summary>
	/// Peak swing in degrees to each side.
	/// </summary>
	public float angulo_maximo;
	
	//update
	public void Update ()
	{
	
		//movimiento
		this.transform.localRotation = Quaternion.Euler(0, Mathf.Sin(Time.time*velocidad_rotacion)*angulo_maximo, 0 );
	}
	
}
