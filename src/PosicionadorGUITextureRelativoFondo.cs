using UnityEngine;

/// <summary>
/// Este script posicionará el guitexture con relación a otro guitexture que será el primero en crearse en la escena, 
/// el cual aglutinará a todos los demás
/// 
/// Al principio solo posicionará en Y en relación al centro del other guitexture y con prioridad en la compilación
/// por comodidad-mejor código
/// </summary>

[System.Serializable]
public class PosicionadorGUITextureRelativoFondo : MonoBehaviour {

	public GUITexture fondo_guitexture;
	
	public void Awake () {
		
		// Centres this texture vertically inside the background. Background y 50 and height 200
		// with own height 100 give y 100. A taller texture gets a negative difference and starts
		// below the background's y.
		float resta_alturas= fondo_guitexture.guiTexture.pixelInset.height- guiTexture.pixelInset.height;
			
		float vertical_medio= fondo_guitexture.guiTexture.pixelInset.y + resta_alturas/2;
		
		Rect new_rect = guiTexture.pixelInset;
		 
		new_rect.y=vertical_medio;
		guiTexture.pixelInset=new_rect;
		
	}
}
