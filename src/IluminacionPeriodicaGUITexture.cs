using UnityEngine;

/// <summary>
/// Este script iluminará el color alpha de una guitexture(efecto luz) modificando su velocidad y rango de iluminacion
/// </summary>

[System.Serializable]
public class IluminacionPeriodicaGUITexture : MonoBehaviour {

	public float velocidad;
	
	public float rango;
	
	private float intensidad_inicial;
	
	public void Start () {
		
		intensidad_inicial=guiTexture.color.a;
	}
	
	public void Update () {
	
		// Alpha swings by plus or minus rango around the starting alpha, with a period of
		// 2π/velocidad. Start 0.5 with rango 0.3 gives 0.2 to 0.8.
		float intensidad_resultante= Mathf.Sin(Time.time*velocidad) * rango + intensidad_inicial;
		
		Color new_color= guiTexture.color;
		
		new_color.a=intensidad_resultante;
		guiTexture.color=new_color;
	}
}
