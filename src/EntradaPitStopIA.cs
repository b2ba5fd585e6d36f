/*
 * Pit-box trigger for the one AI car whose tag is tag_ia. In Start, only in WORLD_CHAMPIONSHIP
 * mode, it finds that car's control, tyre and stop-manager scripts, which OnTriggerEnter uses.
 * When the car enters, it halts and freezes it, disables this trigger, counts the stop, fits the
 * tyres chosen by GestorParadasIA and shows a message. Chained coroutines then release the car,
 * clear the pit-lane and pending-stop flags, restore the tyres and later re-enable the trigger.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EntradaPitStopIA : MonoBehaviour 
{
	//Atributos de instancia.

	//Variables que manejan cadenas de texto.
	public string tag_ia;
	
	//Variables que manejan GameObject's.
	private GameObject player_ia;
	
	//Variables que manejan valores float.
	public float tiempo_parada;
	
	//Variables que manejan scripts.
	private ControlMonoplazaIA script_control_monoplaza_ia;
	private Neumaticos script_neumaticos_ia;
	private GUICarrera script_gui_carrera;
	private GestorParadasIA script_gestor_paradas_ia;
	
	void  Start ()
	{
		script_gui_carrera = (GUICarrera) GameObject.Find ("GameLogic").GetComponent (typeof (GUICarrera));
		
		if(VariablesGlobales.modo_juego == "WORLD_CHAMPIONSHIP")
		{
			player_ia = GameObject.FindGameObjectWithTag (tag_ia);
			script_control_monoplaza_ia = (ControlMonoplazaIA) player_ia.GetComponent (typeof (ControlMonoplazaIA));
			script_neumaticos_ia = (Neumaticos) player_ia.GetComponent (typeof (Neumaticos));
			script_gestor_paradas_ia = (GestorParadasIA) player_ia.GetComponent (typeof (GestorParadasIA));
		}
	}
	
	void  OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == tag_ia)
		{
			player_ia = other.gameObject;
			
			// Zeroing velocity before FreezeAll holds the car still. FreezeAll also stops
			// ControlMonoplazaIA's stuck timer from counting during the stop.
			player_ia.rigidbody.velocity = Vector3.zero;
			
			player_ia.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			
			((Collider) GetComponent (typeof (Collider))).enabled = false;
			
			script_control_monoplaza_ia.GetNombrePiloto ();
			script_control_monoplaza_ia.SetNumeroParadas (script_control_monoplaza_ia.GetNumeroParadas () + 1); 
			script_neumaticos_ia.SetNeumaticosMontados (script_gestor_paradas_ia.GetNeumaticosAMontarEnProximaParadaIA ());
			script_gui_carrera.MostrarNuevoMensaje (script_control_monoplaza_ia.GetNombrePiloto (), script_control_monoplaza_ia.GetNumeroParadas (), script_control_monoplaza_ia.GetIconoPiloto (), script_neumaticos_ia.GetTexturaNeumaticosMontadosIA (), 2.0f);
			
			// E.g. with tiempo_parada 5: release at 5 s, flags and tyres reset at 7 s, trigger
			// active again at 17 s.
			StartCoroutine (FinalizarPitStop (tiempo_parada));
		}
	}
	
	public virtual IEnumerator  FinalizarPitStop ( float tiempo_espera   )
	{
		yield return new WaitForSeconds (tiempo_espera);
		
		player_ia.rigidbody.constraints = RigidbodyConstraints.None;
		
		yield return new WaitForSeconds (2);
		
		// Clearing en_pitlane brings thrust back to the gear-based formula in ControlMonoplazaIA.
		script_control_monoplaza_ia.SetEnPitLane (false);
		script_neumaticos_ia.RestaurarEstadoNeumaticos ();
		script_gestor_paradas_ia.SetEfectuarParada (false);
		
		StartCoroutine (RestablecerColliderDetector (10.0f));
	}

	public virtual IEnumerator  RestablecerColliderDetector ( float tiempo_espera   )
	{
		yield return new WaitForSeconds (tiempo_espera);
		
		((Collider) GetComponent (typeof (Collider))).enabled = true;
	}
	//TERMINA EntradaPitStopIA
}
