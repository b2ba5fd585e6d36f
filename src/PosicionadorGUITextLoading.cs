using UnityEngine;

/// <summary>
/// Este script posicionará el gui text loading con relación al tamaño de la pantalla
/// </summary>

[System.Serializable]
public class PosicionadorGUITextLoading : MonoBehaviour {
	
	public void Awake () {
	
		/*
		* Posicionamos el texto loading en función de la resolución
		*/
		
		float resolucion_para_texto=Screen.height*0.01f;
		
		// The offset is 15% of the screen height, so 1080 gives 162.
		float formula= resolucion_para_texto*15;

		
		Vector2 new_vector = guiText.pixelOffset;
		
		new_vector.y=formula;
		guiText.pixelOffset=new_vector;
	}
}
