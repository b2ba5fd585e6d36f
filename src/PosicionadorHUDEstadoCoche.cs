/*
 * Places the car-status bar background four of its own heights below the top of the screen, then
 * starts the text background at the bar's top edge.
 */
using System;
using UnityEngine;

[Serializable]
public class PosicionadorHUDEstadoCoche : MonoBehaviour
{
	public GUITexture fondo_barras;
	public GUITexture fondo_texto;

	public virtual void Awake()
	{
		// With a screen 800 pixels tall and a bar 50 tall, the bar sits at y 600.
		float y_barras = Screen.height - (4* fondo_barras.guiTexture.pixelInset.height);

		Rect inset_barras = fondo_barras.guiTexture.pixelInset;
		inset_barras.y = y_barras;
		fondo_barras.guiTexture.pixelInset = inset_barras;

		float y_texto = fondo_barras.guiTexture.pixelInset.y + fondo_barras.guiTexture.pixelInset.height;

		Rect inset_texto = fondo_texto.guiTexture.pixelInset;
		inset_texto.y = y_texto;
		fondo_texto.guiTexture.pixelInset = inset_texto;
	}

	public virtual void Main()
	{
	}
}
