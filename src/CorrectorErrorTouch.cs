/*
 * Moves this object's GUITexture by one pixel each frame, left on one frame and back right on the
 * next, so it never ends up more than a pixel from its set position.
 */
using System;
using UnityEngine;

[Serializable]
public class CorrectorErrorTouch : MonoBehaviour
{
	private int desplazada_izquierda;

	public virtual void Update()
	{
		if (desplazada_izquierda == 1)
		{
			desplazada_izquierda = 0;
			Rect inset_derecha = guiTexture.pixelInset;
			inset_derecha.x = guiTexture.pixelInset.x + 1;
			guiTexture.pixelInset = inset_derecha;
			return;
		}
		desplazada_izquierda = 1;
		Rect inset_izquierda = guiTexture.pixelInset;
		inset_izquierda.x = guiTexture.pixelInset.x - 1;
		guiTexture.pixelInset = inset_izquierda;
	}

	public virtual void Main()
	{
	}
}
