/*
 * Arranges three main-menu panels once on Awake, each made of a background, a button and a text
 * background given as GUITextures. For each panel, the button is raised a small gap above the
 * bottom of its background. The text background is aligned so that its top edge meets the top of
 * the panel background. Only the y of each pixel inset changes; x, width and height keep their set
 * values.
 */
using UnityEngine;
using System;
[Serializable]
public class PosicionadorPanelesMenuPrincipal : MonoBehaviour {
	
	
	
	
	public GUITexture fondo_0;
	public GUITexture boton_0;
	public GUITexture fondo_texto_0;
	public GUITexture fondo_1;
	public GUITexture boton_1;
	public GUITexture fondo_texto_1;
	public GUITexture fondo_2;
	public GUITexture boton_2;
	public GUITexture fondo_texto_2;
	
	
	
	
	
	
	
	
	public void Awake ()
	{
		
		// The gap is 1% of screen height, for example 7.2 pixels on a screen 720 pixels high.
		var espacio_1 = (Screen.height * 0.01f);
		
		// The button's bottom sits one gap above the bottom of its panel background.
		var posicion_boton_0 = fondo_0.guiTexture.pixelInset.y + espacio_1;
		
		var rectangulo_0 = boton_0.guiTexture.pixelInset;
		rectangulo_0.y = posicion_boton_0;
		boton_0.guiTexture.pixelInset = rectangulo_0;
		
		// The top of the background minus the text background's height makes their top edges meet;
		// for example, y 100, height 200 and a text height of 40 give 260.
		var posicion_fondo_texto_0 = fondo_0.guiTexture.pixelInset.y + fondo_0.guiTexture.pixelInset.height - fondo_texto_0.guiTexture.pixelInset.height;
		
		var rectangulo_1 = fondo_texto_0.guiTexture.pixelInset;
		rectangulo_1.y = posicion_fondo_texto_0;
		fondo_texto_0.guiTexture.pixelInset = rectangulo_1;
		
		
		
		var posicion_boton_1 = fondo_1.guiTexture.pixelInset.y + espacio_1;
		
		var rectangulo_2 = boton_1.guiTexture.pixelInset;
		rectangulo_2.y = posicion_boton_1;
		boton_1.guiTexture.pixelInset = rectangulo_2;
		
		var posicion_fondo_texto_1 = fondo_1.guiTexture.pixelInset.y + fondo_1.guiTexture.pixelInset.height - fondo_texto_1.guiTexture.pixelInset.height;
		
		var rectangulo_3 = fondo_texto_1.guiTexture.pixelInset;
		rectangulo_3.y = posicion_fondo_texto_1;
		fondo_texto_1.guiTexture.pixelInset = rectangulo_3;
		
		
		var posicion_boton_2 = fondo_2.guiTexture.pixelInset.y + espacio_1;
		
		var rectangulo_4 = boton_2.guiTexture.pixelInset;
		rectangulo_4.y = posicion_boton_2;
		boton_2.guiTexture.pixelInset = rectangulo_4;
		
		var posicion_fondo_texto_2 = fondo_2.guiTexture.pixelInset.y + fondo_2.guiTexture.pixelInset.height - fondo_texto_2.guiTexture.pixelInset.height;
		
		var rectangulo_5 = fondo_texto_2.guiTexture.pixelInset;
		rectangulo_5.y = posicion_fondo_texto_2;
		fondo_texto_2.guiTexture.pixelInset = rectangulo_5;
		
		
	}
	
}
