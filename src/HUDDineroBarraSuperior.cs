/*
 * Shows the VariablesGlobales.GetDinero() value as "$"-prefixed text in guitext_dinero, using
 * color_numeros_rojos when it is below zero and color_normal otherwise. Callers use
 * ActualizarHUDDinero after the value changes. Passing true starts a pop: the font jumps to three
 * times the editor size and Update shrinks it back, playing sonido_cajero when it lands.
 */
using UnityEngine;

[System.Serializable]
public class HUDDineroBarraSuperior : MonoBehaviour {
	
	public  GUIText guitext_dinero;
	public Color color_numeros_rojos;
	public Color color_normal;
	
	private float size_fuente_definitiva;
	private float size_fuente_actual;
	
	public float smooth;

    public AudioSource sonido_cajero;
	
	void Start(){
		
		if(VariablesGlobales.GetDinero()<0)
			guitext_dinero.color=color_numeros_rojos;
		else
			guitext_dinero.color=color_normal;
		
		guitext_dinero.text="$"+VariablesGlobales.GetDinero().ToString();
		
		// Start records the editor font size as the size the pop returns to, so it must run before
		// IniciarParametrosProgresion.
		size_fuente_definitiva=guitext_dinero.fontSize;
		
		
	}
	
	
	private bool iniciar_progresion=false;
	private float size_fuente_progresion=0;
	
	void Update(){
		
		if(iniciar_progresion){
			
			size_fuente_progresion-=smooth*Time.deltaTime;
			
			guitext_dinero.fontSize=(int)size_fuente_progresion;
		 	
			// The check uses the truncated size. For example, with a target of 20, a start of 60
			// and smooth 100 at 0.02 s per frame, the font loses 2 per frame and reaches 20 after
			// 20 frames. Any overshoot is clamped to the exact target.
			if(guitext_dinero.fontSize<=size_fuente_definitiva){
				
				guitext_dinero.fontSize=(int)size_fuente_definitiva;
				
				iniciar_progresion=false;
				
				size_fuente_progresion=0;

                // The sound plays only when an AudioSource is assigned.
                if (sonido_cajero)
                    sonido_cajero.PlayOneShot(sonido_cajero.clip, 1);     
			}
		}
	}
	
	public void IniciarParametrosProgresion(){
		
		guitext_dinero.fontSize=(int)(size_fuente_definitiva*3);
		
		size_fuente_progresion=guitext_dinero.fontSize;
		
		iniciar_progresion=true;
	}
	
	
	/// <summary>
	/// mostrar_progresion chooses whether the change pops. Colour and text are refreshed either way.
	/// </summary>
	public void ActualizarHUDDinero(bool mostrar_progresion){
		
		if(mostrar_progresion)
			IniciarParametrosProgresion();
		
		if(VariablesGlobales.GetDinero()<0)
			guitext_dinero.color=color_numeros_rojos;
		else
			guitext_dinero.color=color_normal;
		
		guitext_dinero.text="$"+VariablesGlobales.GetDinero().ToString();
		
	}
	

}
