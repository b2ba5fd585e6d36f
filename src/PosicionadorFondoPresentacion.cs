/*
 * Vertically centres one GUI texture on Start by setting its inset Y to half the leftover screen
 * height, for example (600 - 400) / 2 = 100.
 */
using UnityEngine;

[System.Serializable]
public class PosicionadorFondoPresentacion : MonoBehaviour
{
	public GUITexture fondo;
	
	public virtual void  Start()
	{
		PosicionarFondo();
	}
	
	public virtual void  PosicionarFondo()
	{
		float y = (Screen.height-fondo.guiTexture.pixelInset.height)/2;
		Rect rect_fondo = fondo.guiTexture.pixelInset;
		rect_fondo.y = y;
		fondo.guiTexture.pixelInset = rect_fondo;
	}
	
	public virtual void Main()
	{
	}
}
