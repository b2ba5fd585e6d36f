/*
 * Keeps the object distancia units straight ahead of the main camera every frame, facing the same
 * way as the camera.
 */
using UnityEngine;
using System;
[Serializable]
public class PosicionadorPuntoTrofeo : MonoBehaviour {
	
	public float distancia;
	
	public void Update ()
	{
		this.transform.position = Camera.main.transform.TransformPoint(Vector3.forward * this.distancia);
		this.transform.rotation=Camera.main.transform.rotation;
	}
	
}
