/*
 * Links waypoints into a chain through next and logs a warning on Awake when the link is empty. In
 * the editor it draws each link as a line, white normally and blue when the waypoint is selected.
 */
using UnityEngine;
using System;
[Serializable]
public class ConexionPuntoMuro : MonoBehaviour {
	
	//variables
	public ConexionPuntoMuro next;
	
	
	public void Awake ()
	{
		if (!next)
		{
			
			Debug.Log("This waypoint is not connected, you need to set the next waypoint!", this);

		}
			
			
	}
	
	public void OnDrawGizmos ()
	{
		
		
		if (next){
			
			Gizmos.color = Color.white;
			
			Gizmos.DrawLine(this.transform.position, next.transform.position);
			
		}
	}
	
	public void OnDrawGizmosSelected ()
	{
		
		
		if (next){
			
			Gizmos.color = Color.blue;
			
			Gizmos.DrawLine(this.transform.position, next.transform.position);
			
		}
	}
	
}
