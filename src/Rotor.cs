/*
 * Spins the object about its local up axis at velocidad_rotacion degrees per second.
 */
using UnityEngine;
using System;
[Serializable]
public class Rotor : MonoBehaviour {
	
	//variables
	public float velocidad_rotacion;

	//rotar la hélice
	public void Update ()
	{
		this.transform.Rotate(Vector3.up,this.velocidad_rotacion*Time.deltaTime);
	}
	
}
