/*
 * Rear lights for the world championship mode: Start gathers every object tagged LuzTrasera, keeps
 * the first one's x scale as the pulse base and hides them all. EncenderLuces shows or hides them
 * and sets the flag that Update checks; while it is on, Update shows only lights within 50 units
 * of the player and pulses their scale with a sine wave.
 */
using UnityEngine;

public class ControlLucesTraseras : MonoBehaviour {
	
	public float velocidad, rango;
	private float escala_inicial, escala_actual;
	
	GameObject[] array_luces_traseras;
	GameObject player;
	
	private bool encendidas;
	
	
	//========================
	// FUNCION START.
	//========================
	
	public void Start () {
		
		if(VariablesGlobales.modo_juego == "WORLD_CHAMPIONSHIP") {
			array_luces_traseras = GameObject.FindGameObjectsWithTag("LuzTrasera");
			// At least one object must carry the tag, since index 0 is read here.
			escala_inicial = array_luces_traseras[0].transform.localScale.x; 
			player = GameObject.FindGameObjectWithTag("Player");
			
			for(int i=0; i<array_luces_traseras.Length; i++) {
				array_luces_traseras[i].SetActive(false);
			}
		}
	
	}//FIN FUNCION START.
	
	//========================
	// FUNCION UPDATE.
	//========================
	
	public void Update () {
		
		if(VariablesGlobales.modo_juego == "WORLD_CHAMPIONSHIP" && encendidas) {
			// With rango 2 and escala_inicial 1 the value swings from -1 to 3, and the clamp below
			// keeps it within 0 to 2.
			escala_actual = (Mathf.Sin(Time.time * velocidad) * rango) + escala_inicial;
									
			for(int i=0;i<array_luces_traseras.Length; i++) {
				if(Vector3.Distance(player.transform.position, array_luces_traseras[i].transform.position) 
					<= 50) {
					array_luces_traseras[i].SetActive(true);
					
					Vector3 escala = array_luces_traseras[i].transform.localScale;
					escala.x = escala_actual;
					array_luces_traseras[i].transform.localScale = escala;
				
					escala = array_luces_traseras[i].transform.localScale;
					escala.x = 
									Mathf.Clamp(array_luces_traseras[i].transform.localScale.x, 0, rango);
					array_luces_traseras[i].transform.localScale = escala;
				
					escala = array_luces_traseras[i].transform.localScale;
					// y copies the clamped x so each light grows evenly on both axes.
					escala.y = 
									array_luces_traseras[i].transform.localScale.x;
					array_luces_traseras[i].transform.localScale = escala;
					
					
				}
				else {
					array_luces_traseras[i].SetActive(false);
				}
			}
		}
		
	}
	//Fin FUNCION UPDATE.
	
	//========================
	// FUNCION ENCENDER LUCES.
	//========================
	
	public void EncenderLuces(bool encender) {
		for(int i=0; i<array_luces_traseras.Length; i++) {
			array_luces_traseras[i].SetActive(encender);
			encendidas = encender;
		}
	}
	
}
