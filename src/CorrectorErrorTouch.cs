using System;
using UnityEngine;

[Serializable]
public class CorrectorErrorTouch : MonoBehaviour
{
	/// <summary>
	/// Toggles each frame between the two directions.
	/// </summary>
	private int aux;

	/// <summary>
	/// Shifts the GUITexture one pixel left, then back right on the next frame, so it jitters by a
	/// pixel but never drifts.
	/// </summary>
	public virtual void Update()
	{
		float x;
		Rect pixelInset;
		if (aux == 1)
		{
			aux = 0;
			x = guiTexture.pixelInset.x + 1;
			Rect inset_derecha = guiTexture.pixelInset;
			inset_derecha.x = x;
			pixelInset = inset_derecha;
			guiTexture.pixelInset = pixelInset;
			return;
		}
		aux = 1;
		x = guiTexture.pixelInset.x - 1;
		Rect inset_izquierda = guiTexture.pixelInset;
		inset_izquierda.x = x;
		pixelInset = inset_izquierda;
		guiTexture.pixelInset = pixelInset;
	}

	public virtual void Main()
	{
	}
}
