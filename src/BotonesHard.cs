/*
 * Keeps one object alive across scene loads that quits the application on Home or Menu and loads
 * MENU_PRINCIPAL on Escape.
 */
using UnityEngine;
using System;
[Serializable]
public class BotonesHard : MonoBehaviour {

	
	
	
	public void Start ()
	{
		var objeto_botones = GameObject.FindGameObjectsWithTag("BotonesHard");
		
		
		
		// More than one object with this tag means a duplicate exists, and this copy is destroyed
		// at the end of the frame.
		if((objeto_botones).Length>1)
		Destroy(this.gameObject);
		
		DontDestroyOnLoad(this.gameObject);
		
	}
	
	public void Update ()
	{
		if(Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Menu))
		Application.Quit();
		
		else if(Input.GetKeyDown(KeyCode.Escape))
		{
			
		Application.LoadLevel("MENU_PRINCIPAL");
			
		}
	}
	
}
