using UnityEngine;

/// <summary>
/// Este script posicionará un guitext por encima de un fondo guitexture
/// </summary>

[System.Serializable]
public class PosicionadorGUITextRelativoFondoUpdate : MonoBehaviour {
	
	
	public GUITexture fondo;
	
	/// <summary>
	/// Recomputed every frame, so the text stays centred on the background even when it moves. For
	/// example, x 200 with width 100 gives 250.
	/// </summary>
	public void Update () {
	
		float vector_medio_anchura_fondo =  fondo.guiTexture.pixelInset.x+
										(fondo.guiTexture.pixelInset.width/2);
		
		Vector2 new_vector = guiText.guiText.pixelOffset;
		
		float gpl2_new_vector= vector_medio_anchura_fondo;
		
		new_vector.x=gpl2_new_vector;
		guiText.guiText.pixelOffset=new_vector;
		
		float vector_medio_altura_fondo =  fondo.guiTexture.pixelInset.y+
										(fondo.guiTexture.pixelInset.height/2);
		
		Vector2 gpl2_new_vector2 = guiText.guiText.pixelOffset;
		
		float gpl2_new_vector2_2= vector_medio_altura_fondo;
		
		gpl2_new_vector2.y=gpl2_new_vector2_2;
		guiText.guiText.pixelOffset=gpl2_new_vector2;
	}
}
