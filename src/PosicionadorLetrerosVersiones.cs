/*
 * Puts this object's own GUITexture one percent of screen height above the top edge of the
 * strategy panel background. It runs in Start, after the scene's Awake calls.
 */
using System;
using UnityEngine;

[Serializable]
public class PosicionadorLetrerosVersiones : MonoBehaviour
{
	public GUITexture fondo_panel_estrategia;

	public virtual void Start()
	{
		float margen = Screen.height * 0.01f;

		float Y1 = (fondo_panel_estrategia.guiTexture.pixelInset.y + fondo_panel_estrategia.guiTexture.pixelInset.height) + margen;

		Rect inset_letrero = guiTexture.pixelInset;
		inset_letrero.y = Y1;
		guiTexture.pixelInset = inset_letrero;
	}

	public virtual void Main()
	{
	}
}
