using UnityEngine;
using System;

/// <summary>
/// Este script sirve para alternar las diferentes texturas de un guitexture
/// </summary>

[System.Serializable]
public class EfectoAnimacionGUITexture : MonoBehaviour {


	public Texture2D[] array_texturas;
	
	public float retardo_animacion;
	
	private float tiempo;
	
	private int contador=0;
	
	public void Update () {
		
		// tiempo starts at 0, so the first texture appears at once. The array must hold at least
		// one texture.
		if(Time.time>tiempo){
			
			guiTexture.texture=array_texturas[contador];
			
			tiempo=Time.time+retardo_animacion;
			
			contador++;
			
			if(contador>=array_texturas.Length)
				contador=0;
			
		}
	
	}
}
