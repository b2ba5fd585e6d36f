using UnityEngine;

[System.Serializable]
public class ConfiguradorColorGUITexturesEscena : MonoBehaviour {

	private GUITexture[] array_guitextures_botones_0;
	private GUITexture[] array_guitextures_fondos_paneles_inferiores;
	private GUITexture[] array_guitextures_fondos_paneles_superiores;
	
	private GameObject[] array_auxiliar;
	
	public Color color_guitextures_botones_0;
	
	public Color color_guitextures_fondos_paneles_inferiores;
	
	public Color color_guitextures_fondos_paneles_superiores;
	
	
	/// <summary>
	/// Reads the saved colours, so ColoresGUITexturesEscena must have stored them earlier for scene
	/// values to appear; otherwise the grey defaults apply.
	/// </summary>
	void Awake () {
		//Colores de la escena
		color_guitextures_botones_0 = ColoresGUITexturesEscena.GetColorGUITexture_0();
		color_guitextures_fondos_paneles_inferiores = ColoresGUITexturesEscena.GetColorGUITexture_1();
		color_guitextures_fondos_paneles_superiores = ColoresGUITexturesEscena.GetColorGUITexture_2();
		
		
		// The same scratch array is reused for each tag, so every result is copied out before the
		// next search replaces it.
		array_auxiliar = GameObject.FindGameObjectsWithTag("FondoBotones_0");
		array_guitextures_botones_0 = new GUITexture[array_auxiliar.Length];
		for(int i=0; i<array_auxiliar.Length; i++){		//Hay que hacer este bucle, porque si no, la referencia al array es la misma y las modificaciones se hacen en todos
			// An object with the tag but no GUITexture leaves a null entry, and the colouring loop
			// would fail on it.
			array_guitextures_botones_0[i] = array_auxiliar[i].GetComponent (typeof(GUITexture)) as GUITexture;
		}
		
		array_auxiliar = GameObject.FindGameObjectsWithTag("FondoPanelesInferiores");
		array_guitextures_fondos_paneles_inferiores = new GUITexture[array_auxiliar.Length];
		for(int i=0; i<array_auxiliar.Length; i++){		//Hay que hacer este bucle, porque si no, la referencia al array es la misma y las modificaciones se hacen en todos
			array_guitextures_fondos_paneles_inferiores[i] = array_auxiliar[i].GetComponent (typeof(GUITexture)) as GUITexture;
		}
		
		array_auxiliar = GameObject.FindGameObjectsWithTag("FondoPanelesSuperiores");
		array_guitextures_fondos_paneles_superiores = new GUITexture[array_auxiliar.Length];
		for(int i=0; i<array_auxiliar.Length; i++){		//Hay que hacer este bucle, porque si no, la referencia al array es la misma y las modificaciones se hacen en todos
			array_guitextures_fondos_paneles_superiores[i] = array_auxiliar[i].GetComponent (typeof(GUITexture)) as GUITexture;
		}
		
		// An empty tag search gives a zero length array, so nothing is coloured.
		if(array_guitextures_botones_0.Length>0){
			for(int i=0; i<array_guitextures_botones_0.Length; i++){
				array_guitextures_botones_0[i].guiTexture.color = color_guitextures_botones_0;
			}
		}
		
		if(array_guitextures_fondos_paneles_inferiores.Length>0){
			for(int i=0; i<array_guitextures_fondos_paneles_inferiores.Length; i++){
				array_guitextures_fondos_paneles_inferiores[i].guiTexture.color = color_guitextures_fondos_paneles_inferiores;
			}
		}
		
		if(array_guitextures_fondos_paneles_superiores.Length>0){
			for(int i=0; i<array_guitextures_fondos_paneles_superiores.Length; i++){
				array_guitextures_fondos_paneles_superiores[i].guiTexture.color = color_guitextures_fondos_paneles_superiores;
			}
		}
	}
}
