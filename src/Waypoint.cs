using UnityEngine;
using System;
[Serializable]
public class Waypoint : MonoBehaviour {
	
	//variables
	public Waypoint next;
	
	/// <summary>
	/// First waypoint of the pit lane. Only the waypoint where the pit lane branches off has one.
	/// </summary>
	public Waypoint next_pitlane;
	
	/// <summary>
	/// True on waypoints before a corner: the AI brakes as it nears them.
	/// </summary>
	public bool punto_frenada;
	
	
	public bool GetWaypointPuntoFrenada ()
	{
		return punto_frenada;
	}
	
	/// <summary>
	/// The waypoint the car heads for next. At the pit-lane branch, a car that is due a stop is
	/// sent down the pit lane instead; EntradaPitStopIA takes it off the pit lane after the stop.
	/// </summary>
	public Waypoint CalcularSiguienteWaypoint (GameObject coche, bool efectuar_parada)
	{
		if (efectuar_parada && next_pitlane)
		{
			
			((ControlMonoplazaIA) coche.GetComponent (typeof (ControlMonoplazaIA))).SetEnPitlane (true);
			
			return next_pitlane;
			
		}
		
		return next;
	}
	
}
