using UnityEngine;

/// <summary>
/// Este script posicionará un gui text  respecto al centro de un guitexture.
/// Esto se utiliza para poner un texto como fondo de un boton o similar.
/// </summary>
/// <param name="boton">referencia del guiTexture del boton</param>
/// <param name="texto">referencia del guiText texto</param>

[System.Serializable]
public class PosicionadorFondoTextoBoton : MonoBehaviour {

	
	public GUITexture boton;
	
	public GUIText texto;
	
	/// <summary>
	/// Reads boton as it stands at Awake, so later moves of the button are not followed.
	/// </summary>
	public void Awake () {
	
		/// posicionamos de modo que el texto aparezca con el mismo offset en y que el boton
		//el mismo offset pero referido al centro de donde se encuentra el fondo
		
		float offset_y_boton= boton.guiTexture.pixelInset.y;
			
		Rect new_rect = guiTexture.pixelInset;
			
		new_rect.y=offset_y_boton;
		guiTexture.pixelInset=new_rect;
		
		// This is the vertical centre of this texture. A y of 100 with height 40 gives 120.
		float centro_vertical= guiTexture.pixelInset.y + guiTexture.pixelInset.height/2;
		
		Vector2 new_vector = texto.guiText.pixelOffset;
			
		new_vector.y=centro_vertical;
		texto.guiText.pixelOffset=new_vector;
	
	}
}
