/*
 * Glides this GUIText's pixelOffset toward objetivo_guitext_smooth's pixelOffset while fading its
 * alpha in. Start records the starting offset, optionally plays sonido_desplazamiento_botones, and
 * switches both effects on. Update moves the text, FixedUpdate raises the alpha, and OnDisable can
 * snap the text back to the recorded start.
 */
using UnityEngine;

/// <summary>
/// Este script añadirá un efecto smooth en la posicion del gui text
/// </summary>

[System.Serializable]
public class PosicionadorSmoothGUIText : MonoBehaviour {
	
	public GUIText objetivo_guitext_smooth;
	
	public float smooth;
	
	private Vector2 vector_objetivo;
	
	private bool posicionar_guitext=false;
	
	private bool aumentar_alpha=false;
	
	private Vector2 posicion_inicial; 
	
	public bool volver_inicio_al_desactivar;
	
	public bool activar_sonido_movimiento_individual;
		
	public AudioSource sonido_desplazamiento_botones;	
	
	public bool smooth_aparicion_degradado;
	
	public void Start() {
		
		posicion_inicial= new Vector2(this.guiText.pixelOffset.x,
		                              this.guiText.pixelOffset.y); 
		if(activar_sonido_movimiento_individual)
						sonido_desplazamiento_botones.PlayOneShot(sonido_desplazamiento_botones.clip,1);		
		posicionar_guitext=true;
		aumentar_alpha=true;
	}
	
	public void OnDisable (){
		
		if(volver_inicio_al_desactivar){
		
		
		Vector2 posicion_guitext = guiText.pixelOffset;
		
		posicion_guitext.x=posicion_inicial.x;
		guiText.pixelOffset= posicion_guitext;
		
		posicion_guitext = guiText.pixelOffset;
		
		posicion_guitext.y=posicion_inicial.y;
		guiText.pixelOffset= posicion_guitext;
		}
	}
	
	
	public void Update() {
		
		// posicionar_guitext is never cleared, so the text keeps chasing the target every frame,
		// even after the target moves.
		if(posicionar_guitext){
			//calculamos la posicion del lerp
			vector_objetivo= Vector2.Lerp(
				new Vector2(
				this.guiText.pixelOffset.x,
				this.guiText.pixelOffset.y),
				new Vector2(
				this.objetivo_guitext_smooth.guiText.pixelOffset.x, 
				this.objetivo_guitext_smooth.guiText.pixelOffset.y),
				smooth*Time.deltaTime );
			
			
			// Each frame covers the fraction smooth*deltaTime of the remaining gap. For example,
			// smooth 5 at 0.02 s closes 10%, so the motion eases out and only approaches the
			// target.
			Vector2 posicion_guitext = guiText.pixelOffset;
			
			posicion_guitext.x=vector_objetivo.x;
			guiText.pixelOffset= posicion_guitext;
			
			posicion_guitext = guiText.pixelOffset;
			
			posicion_guitext.y=vector_objetivo.y;
			guiText.pixelOffset= posicion_guitext;
			
		}
	}
	
	public void FixedUpdate() {
		if(aumentar_alpha){
			
			if(guiText.color.a < 1) {
				
				Color color_guitext = guiText.color;

				// Alpha rises by 0.02 per physics step, so starting from 0 the text is opaque
				// after 50 steps.
				color_guitext.a=guiText.color.a + 0.02f;
				guiText.color=color_guitext;
		
			} else if(guiText.color.a >= 1f){
				aumentar_alpha=false;
			}
		}
	}
}
