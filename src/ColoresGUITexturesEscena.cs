/*
 * Stores three scene colours so that other code can read them without a reference to this
 * component. On Awake it copies the inspector colours into static fields and writes each one as
 * four PlayerPrefs floats, under keys ending in _0, _1 and _2. The static getters read those keys
 * back and fall back to a grey default for any key that is missing. Awake has to run before any
 * getter is called, or callers get the defaults or values saved in an earlier session, since
 * PlayerPrefs persists between runs.
 */
using UnityEngine;

[System.Serializable]
public class ColoresGUITexturesEscena : MonoBehaviour {

	public Color color_guitextures_botones_0;
	
	public Color color_guitextures_fondos_paneles_inferiores;
	
	public Color color_guitextures_fondos_paneles_superiores;
	
	/// <summary>
	/// These static copies are set only in Awake, so until then they hold the all-zero default
	/// Color.
	/// </summary>
	public static Color color_botones_0;
	public static Color color_paneles_inferiores;
	public static Color color_paneles_superiores;
	
	
	void Awake () {
		//Colores de la escena
		color_botones_0 = color_guitextures_botones_0;
		color_paneles_inferiores = color_guitextures_fondos_paneles_inferiores;
		color_paneles_superiores = color_guitextures_fondos_paneles_superiores;
		
		
		// Slot 0 receives the static copy, while slots 1 and 2 receive the inspector fields
		// directly; after the assignments above, both sources hold the same values.
		SetColorGUITexture_0(color_botones_0.r,color_botones_0.g,color_botones_0.b,color_botones_0.a);
		SetColorGUITexture_1(color_guitextures_fondos_paneles_inferiores.r,
							 color_guitextures_fondos_paneles_inferiores.g,
							 color_guitextures_fondos_paneles_inferiores.b,
							 color_guitextures_fondos_paneles_inferiores.a);
		SetColorGUITexture_2(color_guitextures_fondos_paneles_superiores.r,
							 color_guitextures_fondos_paneles_superiores.g,
							 color_guitextures_fondos_paneles_superiores.b,
							 color_guitextures_fondos_paneles_superiores.a);
	}
	
	//CAMBIO COLOR TIPO 0
	public static void SetColorGUITexture_0(float r,float g, float b, float a){
		// Each channel is saved as a separate key, so a getter only sees the complete new colour
		// once all four writes have run.
		PlayerPrefs.SetFloat("RedColor_GUI_0", r);
		PlayerPrefs.SetFloat("GreenColor_GUI_0", g);
		PlayerPrefs.SetFloat("BlueColor_GUI_0", b);
		PlayerPrefs.SetFloat("AlphaColor_GUI_0", a);
	}
	
	public static Color GetColorGUITexture_0(){
		// A missing key returns the given default, so before any Set call this gives (0.316,
		// 0.316, 0.316, 0.5).
		float red_color = PlayerPrefs.GetFloat("RedColor_GUI_0", 0.316f);
		float green_color = PlayerPrefs.GetFloat("GreenColor_GUI_0", 0.316f);
		float blue_color = PlayerPrefs.GetFloat("BlueColor_GUI_0", 0.316f);
		float alpha_color = PlayerPrefs.GetFloat("AlphaColor_GUI_0", 0.5f);
		
		return new Color(red_color, green_color, blue_color, alpha_color);
	}
	
	
	//CAMBIO COLOR TIPO 1
	public static void SetColorGUITexture_1(float r,float g, float b, float a){
		PlayerPrefs.SetFloat("RedColor_GUI_1", r);
		PlayerPrefs.SetFloat("GreenColor_GUI_1", g);
		PlayerPrefs.SetFloat("BlueColor_GUI_1", b);
		PlayerPrefs.SetFloat("AlphaColor_GUI_1", a);
	}
	
	public static Color GetColorGUITexture_1(){
		// These are the same defaults as slot 0, so unset slots cannot be told apart.
		float red_color = PlayerPrefs.GetFloat("RedColor_GUI_1", 0.316f);
		float green_color = PlayerPrefs.GetFloat("GreenColor_GUI_1", 0.316f);
		float blue_color = PlayerPrefs.GetFloat("BlueColor_GUI_1", 0.316f);
		float alpha_color = PlayerPrefs.GetFloat("AlphaColor_GUI_1", 0.5f);
		
		return new Color(red_color, green_color, blue_color, alpha_color);
	}
	
	//CAMBIO COLOR TIPO 2
	public static void SetColorGUITexture_2(float r,float g, float b, float a){
		PlayerPrefs.SetFloat("RedColor_GUI_2", r);
		PlayerPrefs.SetFloat("GreenColor_GUI_2", g);
		PlayerPrefs.SetFloat("BlueColor_GUI_2", b);
		PlayerPrefs.SetFloat("AlphaColor_GUI_2", a);
	}
	
	public static Color GetColorGUITexture_2(){
		float red_color = PlayerPrefs.GetFloat("RedColor_GUI_2", 0.316f);
		float green_color = PlayerPrefs.GetFloat("GreenColor_GUI_2", 0.316f);
		float blue_color = PlayerPrefs.GetFloat("BlueColor_GUI_2", 0.316f);
		float alpha_color = PlayerPrefs.GetFloat("AlphaColor_GUI_2", 0.5f);
		
		return new Color(red_color, green_color, blue_color, alpha_color);
	}
}
