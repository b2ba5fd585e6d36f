/*
 * Orbits the object around pivot's position on the world up axis at velocidad_rotacion degrees per
 * second, turning it as it goes.
 */
using UnityEngine;
using System;
[Serializable]
public class RotorPivot : MonoBehaviour {
	
	
	//variables
	
	public GameObject pivot;
	public float velocidad_rotacion;

	//rotar la hélice
	public void Update ()
	{
		this.transform.RotateAround(pivot.transform.position,Vector3.up,this.velocidad_rotacion*Time.deltaTime);
	}
	
}
