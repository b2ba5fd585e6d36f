/*
 * Destroys its own game object tiempo seconds after it starts.
 */
using UnityEngine;
using System;
[Serializable]
public class Autodestruir : MonoBehaviour {
	public float tiempo;
	
	public void Start ()
	{
		Destroy(this.gameObject,this.tiempo);
	}
	
}
