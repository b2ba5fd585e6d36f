/*
 * Counts how many times each tracked car passes through this trigger, storing the tally in
 * GameLogic's shared static counter array. Start caches this object's collider and the GameLogic
 * component on the object named GameLogic. When a car whose tag matches tag_coche enters while
 * GetFinalCarrera returns false, the slot for that tag is incremented. The collider is then
 * switched off for 30 seconds so that one pass counts only once.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class Posicionador : MonoBehaviour {
	
	
	private Collider col;
	
	public String tag_coche;
	
	private GameLogic script_gamelogic;
	
	public void Start ()
	{
		
		
		//coger el collider
		col=(Collider)this.GetComponent(typeof(Collider));
		
		//coger el gamelogic
		script_gamelogic=(GameLogic)GameObject.Find("GameLogic").GetComponent(typeof(GameLogic));
		
	}
	
	public void OnTriggerEnter (Collider other)
	{
		if(!script_gamelogic.GetFinalCarrera()) //.get finaL_carrera
		{
		if(other.gameObject.tag==tag_coche)
		{
			
			// Slot 0 is Player and slots 1 to 11 are Player_IA_0 to Player_IA_10. Any other tag
			// counts nothing but still disables the collider.
			if(tag_coche=="Player")
			GameLogic.array_variables_contador[0]=GameLogic.array_variables_contador[0]+1;
			else if(tag_coche=="Player_IA_0")
			GameLogic.array_variables_contador[1]=GameLogic.array_variables_contador[1]+1;
			else if(tag_coche=="Player_IA_1")
			GameLogic.array_variables_contador[2]=GameLogic.array_variables_contador[2]+1;
			else if(tag_coche=="Player_IA_2")
			GameLogic.array_variables_contador[3]=GameLogic.array_variables_contador[3]+1;
			else if(tag_coche=="Player_IA_3")
			GameLogic.array_variables_contador[4]=GameLogic.array_variables_contador[4]+1;
			else if(tag_coche=="Player_IA_4")
			GameLogic.array_variables_contador[5]=GameLogic.array_variables_contador[5]+1;
			else if(tag_coche=="Player_IA_5")
			GameLogic.array_variables_contador[6]=GameLogic.array_variables_contador[6]+1;
			else if(tag_coche=="Player_IA_6")
			GameLogic.array_variables_contador[7]=GameLogic.array_variables_contador[7]+1;
			else if(tag_coche=="Player_IA_7")
			GameLogic.array_variables_contador[8]=GameLogic.array_variables_contador[8]+1;
			else if(tag_coche=="Player_IA_8")
			GameLogic.array_variables_contador[9]=GameLogic.array_variables_contador[9]+1;
			else if(tag_coche=="Player_IA_9")
			GameLogic.array_variables_contador[10]=GameLogic.array_variables_contador[10]+1;
			else if(tag_coche=="Player_IA_10")
			GameLogic.array_variables_contador[11]=GameLogic.array_variables_contador[11]+1;
			
			
			// Disabling the collider blocks every car, not just this one, until the coroutine
			// turns it back on.
			col.enabled=false;
			StartCoroutine(ActivarCollider());
			
			
		}
			
		}
		
	}
	
	
	public IEnumerator ActivarCollider ()
	{
		// Fixed wait of 30 seconds before this trigger can count again.
		yield return new WaitForSeconds(30);
		col.enabled=true;
		
	}
	
}
