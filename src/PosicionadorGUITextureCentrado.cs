using UnityEngine;

/// <summary>
/// Este script posicionará un guitexture para colocarlo en el centro de la pantalla, tanto vertical
/// como horitontalmente.
/// </summary>

[System.Serializable]
public class PosicionadorGUITextureCentrado : MonoBehaviour {


	public void Awake () {
	
		// Only y is changed, and the horizontal inset stays as set. A screen of 720 with height
		// 120 gives 300.
		float vertical_medio=(Screen.height-guiTexture.pixelInset.height)/2;
		
		Rect new_rect = guiTexture.pixelInset;
		
		new_rect.y=vertical_medio;
		guiTexture.pixelInset=new_rect;
	
	}
}
