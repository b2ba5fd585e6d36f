/*
 * Stacks two columns of GUI texture boxes once, on Awake. In each array the first box keeps its
 * scene Y, and each later box sits above the one before it with a gap of 2% of the screen height.
 */
using UnityEngine;
using System;

[System.Serializable]
public class PosicionadorBotonesEscenaDesarrolloCoche : MonoBehaviour
{
	public GUITexture[] fondo_botones_izquierda;
	public GUITexture[] fondo_botones_derecha;
	private float separacion;
	
	public virtual void  Awake()
	{
		separacion = Screen.height*0.02f;
		
		// Each step reads the previous box after it has been moved, so the offsets add up along
		// the column. Starting at 1 leaves empty or one-item arrays untouched. With a 500 px
		// screen the gap is 10, so a box at y 50 with height 40 puts the next one at y 100.
		for(int i=1; i<fondo_botones_izquierda.Length; i++)
		{
			//Posicionamos los cuadros del menu izquierda
			float y_fondo = fondo_botones_izquierda[i-1].guiTexture.pixelInset.y+fondo_botones_izquierda[i-1].guiTexture.pixelInset.height + separacion;
			Rect r_pixel_inset = fondo_botones_izquierda[i].guiTexture.pixelInset;
			r_pixel_inset.y = y_fondo;
			fondo_botones_izquierda[i].guiTexture.pixelInset = r_pixel_inset;
		}
		
		for(int i=1; i<fondo_botones_derecha.Length; i++)
		{
			//Posicionamos los cuadros del menu derecha
			float y_fondo = fondo_botones_derecha[i-1].guiTexture.pixelInset.y+fondo_botones_derecha[i-1].guiTexture.pixelInset.height + separacion;
			Rect r_pixel_inset = fondo_botones_derecha[i].guiTexture.pixelInset;
			r_pixel_inset.y = y_fondo;
			fondo_botones_derecha[i].guiTexture.pixelInset = r_pixel_inset;
		}
	}
	
	public virtual void  Main()
	{
	}
}
