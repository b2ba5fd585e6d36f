using UnityEngine;

/// <summary>
/// Este script sirve para meter un efecto smooth a la progresion de la guitext desde el comienzo con tamaño maximo
/// hasta su tamaño asignado en el propio editor, a modo de impacto en lineas generales y como añadido una disolucion
/// </summary>

[System.Serializable]
public class EfectoTextoProgresivoDesc : MonoBehaviour {


	private float size_fuente_definitiva;
	private float size_fuente_actual;
	public float smooth;
	
	private bool iniciar_progresion=false;
	
	private GUIText gui_text ;
	
	private float size_fuente_progresion=0;
	
	public AudioSource sonido_texto_impacto_final;
	
	/// <summary>
	/// Captures the editor size before Start or OnEnable triple it.
	/// </summary>
	public void Awake () {
		
		gui_text = (GUIText)GetComponent(typeof(GUIText));
		
		size_fuente_definitiva=gui_text.fontSize;
	}
	
	private bool aumentar_alpha=false;
	
	
	public void Start (){	
		aumentar_alpha=true;
		
		gui_text.fontSize=(int)(size_fuente_definitiva*3);
		
		size_fuente_progresion=gui_text.fontSize;
		
		iniciar_progresion=true;
	}
	
	/// <summary>
	/// Each activation restarts the shrink from three times the target size.
	/// </summary>
	public void OnEnable() {
		aumentar_alpha=true;
		gui_text.fontSize=(int)(size_fuente_definitiva*3); //esta es la medida inicial, en x veces mas que el tamaño definitivo
		
		size_fuente_progresion=gui_text.fontSize;
		
		iniciar_progresion=true;
	}
	
	public void FixedUpdate() {
		if(aumentar_alpha){
			
			// Alpha rises 0.01 per fixed step, which takes 2 s from 0 to 1 at a 0.02 s step. Alpha
			// is not reset here, so the fade shows only if something else lowers it first.
			if(guiText.color.a < 1) {
				Color color_texto = guiText.color;

				color_texto.a=guiText.color.a + 0.01f;
				guiText.color=color_texto;
		
			} else if(guiText.color.a>=1){
				aumentar_alpha=false;
			}
		}
	}
	
	public void Update () {
		
		if(iniciar_progresion){

			size_fuente_progresion-=smooth*Time.deltaTime;
			
			gui_text.fontSize=(int)size_fuente_progresion; 
			
			// On landing the size snaps to the target, and the impact sound plays only if one is
			// assigned.
			if(gui_text.fontSize<=size_fuente_definitiva){
				
				gui_text.fontSize=(int)size_fuente_definitiva; 
				iniciar_progresion=false;
				size_fuente_progresion=0;

                if (sonido_texto_impacto_final)
                    sonido_texto_impacto_final.PlayOneShot(sonido_texto_impacto_final.clip, 1);
			}
		}
	}
}
