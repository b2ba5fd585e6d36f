using UnityEngine;

/// <summary>
/// Este script posicionará el guitext con relación a otro guitexture que será el primero en crearse en la escena, 
/// el cual aglutinará a todos los demás
/// 
/// Al principio solo posicionará en Y en relación al centro del other guitexture y con prioridad en la compilación
/// por comodidad-mejor código
/// </summary>


[System.Serializable]
public class PosicionadorGUITextRelativoFondo : MonoBehaviour {


	public GUITexture fondo_guitexture;
	
	public void Awake () {
		
		// Centre height of the background, for example y 50 and height 200 give 150. It is read
		// once in Awake.
		float vector_medio_altura_fondo=fondo_guitexture.guiTexture.pixelInset.y+
							(fondo_guitexture.guiTexture.pixelInset.height/2);
	
		Vector2 new_vector = guiText.pixelOffset;
		
		new_vector.y=vector_medio_altura_fondo;
		guiText.pixelOffset=new_vector;
	}

}
