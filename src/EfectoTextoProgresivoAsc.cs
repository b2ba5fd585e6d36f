using UnityEngine;

/// <summary>
/// Este script sirve para meter un efecto smooth a la progresion de la guitext desde el comienzo con tamaño minimo
/// hasta su tamaño asignado en el propio editor, a modo de ascensor, en lineas generales
/// </summary>

[System.Serializable]
public class EfectoTextoProgresivoAsc : MonoBehaviour {

	private float size_fuente_definitiva;
	private float size_fuente_actual;
	public float smooth;
	
	private bool iniciar_progresion=false;
	
	private GUIText gui_text ;
	
	private float size_fuente_acumulada=0;
	
	public AudioSource sonido_texto_progresivo;
	
	/// <summary>
	/// Stores the editor size before zeroing it, so the text grows from nothing to that size.
	/// </summary>
	public void Awake () {
		
		gui_text = (GUIText)GetComponent(typeof(GUIText));
		
		size_fuente_definitiva=gui_text.fontSize;
		
		gui_text.fontSize=0; 
		
	}
	

	public void Start (){		
		
		iniciar_progresion=true;
	}
	
	/// <summary>
	/// OnEnable runs after Awake on every activation, so each enable restarts the growth from 0.
	/// </summary>
	public void OnEnable() {
		
		gui_text.fontSize=0; 
		
		size_fuente_acumulada=0;
		
		iniciar_progresion=true;
	}
	
	public void Update () {

		if(iniciar_progresion){

			// The size grows by smooth points per second. With a target of 30 and smooth at 60 it
			// takes 0.5 s. The int cast moves it in whole steps.
			size_fuente_acumulada+=smooth*Time.deltaTime;
			
			gui_text.fontSize=(int)size_fuente_acumulada; 
			if(gui_text.fontSize>=size_fuente_definitiva){
				
				gui_text.fontSize=(int)size_fuente_definitiva; 
				iniciar_progresion=false;
				size_fuente_acumulada=0;
			}
		}
	}
}
