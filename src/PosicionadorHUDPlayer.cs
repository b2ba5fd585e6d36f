/*
 * Lays out the RPM bar inside the HUD once on Start. The bar background is placed 3.7 of its own
 * heights above the bottom of the HUD background, and the bar is then centred vertically inside
 * that background.
 */
using UnityEngine;
using System;
[Serializable]
public class PosicionadorHUDPlayer : MonoBehaviour {
	
	public GUITexture fondo_hud_player;
	public GUITexture fondo_barra_rpm;
	public GUITexture barra_rpm;
	
	
	
	
	public void Start ()
	{
		
		
		var posicion_y_barra_rpm = fondo_hud_player.guiTexture.pixelInset.y + fondo_barra_rpm.guiTexture.pixelInset.height * 3.70f;
		var rectangulo = fondo_barra_rpm.guiTexture.pixelInset;
		rectangulo.y = posicion_y_barra_rpm;
		fondo_barra_rpm.guiTexture.pixelInset = rectangulo;
		
		
		
		
		// This reads the background's new y written just above, so the two steps must stay in this
		// order.
		var posicion_y_ajustada = fondo_barra_rpm.guiTexture.pixelInset.height - barra_rpm.guiTexture.pixelInset.height;
		
		var posicion_y_final = fondo_barra_rpm.guiTexture.pixelInset.y + posicion_y_ajustada / 2;
		
		var rectangulo_2 = barra_rpm.guiTexture.pixelInset;
		rectangulo_2.y = posicion_y_final;
		barra_rpm.guiTexture.pixelInset = rectangulo_2;
		
	}
	
}
