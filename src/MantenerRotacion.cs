/*
 * Resets the world rotation to zero every frame, so the object never turns with its parent.
 */
using UnityEngine;
using System;
[Serializable]
public class MantenerRotacion : MonoBehaviour {

	
	
	public void Update ()
	{
		
		this.transform.rotation= Quaternion.Euler(0,0,0);
		
	}
	
}
