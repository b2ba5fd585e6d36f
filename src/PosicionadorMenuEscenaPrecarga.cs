/*
 * Centers the first background vertically, then places the second above it and the third below it.
 * Both gaps are two percent of screen height, so the stack of three grows out from the middle of
 * the screen.
 */
using System;
using UnityEngine;

[Serializable]
public class PosicionadorMenuEscenaPrecarga : MonoBehaviour
{
	public GUITexture fondo_generico_0;
	public GUITexture fondo_generico_1;
	public GUITexture fondo_generico_2;

	public virtual void Awake()
	{
		float margen = Screen.height * 0.02f;

		// On a 600-pixel screen with a 200-pixel first background, margen is 12 and Y1 is 200. The
		// second background then starts at 412.
		float Y1 = (Screen.height - fondo_generico_0.guiTexture.pixelInset.height)/2;

		Rect inset_0 = fondo_generico_0.guiTexture.pixelInset;
		inset_0.y = Y1;
		fondo_generico_0.guiTexture.pixelInset = inset_0;

		float Y2 = (fondo_generico_0.guiTexture.pixelInset.y + fondo_generico_0.guiTexture.pixelInset.height) + margen;

		Rect inset_1 = fondo_generico_1.guiTexture.pixelInset;
		inset_1.y = Y2;
		fondo_generico_1.guiTexture.pixelInset = inset_1;

		// Subtracts the third background's own height so that its top edge ends one margin below
		// the first.
		float Y3 = (fondo_generico_0.guiTexture.pixelInset.y - fondo_generico_2.guiTexture.pixelInset.height) - margen;

		Rect inset_2 = fondo_generico_2.guiTexture.pixelInset;
		inset_2.y = Y3;
		fondo_generico_2.guiTexture.pixelInset = inset_2;
	}

	public virtual void Main()
	{
	}
}
