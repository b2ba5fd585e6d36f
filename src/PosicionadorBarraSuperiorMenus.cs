/*
 * Pins the bar's GUITexture to the top of the screen once on Awake by setting its pixel inset y to
 * the screen height minus the bar's own height.
 */
using UnityEngine;
using System;
[Serializable]
public class PosicionadorBarraSuperiorMenus : MonoBehaviour {
	
	public GUITexture fondo_barra;
	
	
	
	
	
	
	
	public void Awake ()
	{
		CorregirSituacionElementos();
	}
	
	public void CorregirSituacionElementos ()
	{
		
		var posicion_inferior_barra = Screen.height - fondo_barra.guiTexture.pixelInset.height;
		var rectangulo = fondo_barra.guiTexture.pixelInset;
		rectangulo.y = posicion_inferior_barra;
		fondo_barra.guiTexture.pixelInset = rectangulo;
		
	}
	
}
