/*
 * Counts body impacts and maps the count to a damage level from 0 to 2, showing the matching
 * texture on the HUD GUITexture named HUDEstadoCarroceria. Each new impact, and each reset,
 * re-evaluates the level at once.
 */
using UnityEngine;


[System.Serializable]
public class Carroceria : MonoBehaviour 
{
	//*************************************************
	// Textura para informar del estado del vehículo:
	//*************************************************
	private GUITexture imagen_hud_status;
	public Texture2D imagen_hud_status_0,imagen_hud_status_1,imagen_hud_status_2;
	
	
	private int impactos = 0;
	private int estado_carroceria = 0;
	
	private ParametrosCoche script_parametros_coche;

	
	
	
	
	public virtual int GetEstadoCarroceria()
	{
		return estado_carroceria;
	}
	
	
	public virtual void RestaurarEstadoCarroceria()
	{
		estado_carroceria = 0;
		impactos = 0;
		
		ComprobarEstadoCarroceria();
	}
	
	

	
	public virtual void Awake()
	{
		// Must run before ComprobarEstadoCarroceria, because that method writes to the HUD texture
		// looked up here.
		AjustarGUI();
		
		script_parametros_coche = GetComponent (typeof (ParametrosCoche)) as ParametrosCoche;
		
		ComprobarEstadoCarroceria();
		
	}
	
	
	
	public virtual void ModificarEstadoImpactos()
	{
		impactos = impactos + 1;
		
		ComprobarEstadoCarroceria();
	}
	
	
	
	public virtual void ComprobarEstadoCarroceria()
	{
		// Thresholds: 0 to 5 impacts give level 0, 6 to 9 give level 1, and 10 or more give level
		// 2. For example, the 6th impact moves the body to level 1.
		if (impactos <= 5)
		{
			estado_carroceria = 0;
			imagen_hud_status.guiTexture.texture = imagen_hud_status_0;
		}
		else if ((impactos > 5) && (impactos < 10))
		{
			estado_carroceria = 1;
			imagen_hud_status.guiTexture.texture = imagen_hud_status_1;
		}
		else if (impactos >= 10)
		{
			estado_carroceria = 2;
			imagen_hud_status.guiTexture.texture = imagen_hud_status_2;
		}
	}
	
	
	
	
	public virtual void AjustarGUI()
	{
		imagen_hud_status = GameObject.Find ("HUDEstadoCarroceria").GetComponent (typeof (GUITexture)) as GUITexture;
		imagen_hud_status.guiTexture.texture = imagen_hud_status_1;
	}
}
