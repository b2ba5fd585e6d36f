/*
 * Every frame, centres this GUIText's pixelOffset on the middle of fondo's pixelInset rectangle,
 * so the text follows the background when it moves or resizes.
 */
using UnityEngine;

/// <summary>
/// Este script posicionará un guitext por encima de un fondo guitexture
/// </summary>

[System.Serializable]
public class PosicionadorGUITextRelativoFondoUpdate : MonoBehaviour {
	
	
	public GUITexture fondo;
	
	public void Update () {
	
		// The centre is the inset x plus half its width. For example, x 100 and width 200 give
		// 200.
		float vector_medio_anchura_fondo =  fondo.guiTexture.pixelInset.x+
										(fondo.guiTexture.pixelInset.width/2);
		
		Vector2 posicion_guitext = guiText.guiText.pixelOffset;
		
		posicion_guitext.x=vector_medio_anchura_fondo;
		guiText.guiText.pixelOffset=posicion_guitext;
		
		float vector_medio_altura_fondo =  fondo.guiTexture.pixelInset.y+
										(fondo.guiTexture.pixelInset.height/2);
		
		posicion_guitext = guiText.guiText.pixelOffset;
		
		posicion_guitext.y=vector_medio_altura_fondo;
		guiText.guiText.pixelOffset=posicion_guitext;
	}
}
