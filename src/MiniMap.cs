using UnityEngine;
using System;
[Serializable]
public class MiniMap : MonoBehaviour {

	//Mini-Map
	
	public float height;
	
	public Camera camara;
	
	private Rect rect_camera;
	
	
	
	/// <summary>
	/// Minimap viewport 10% of screen width tall and 1.5 times that wide, centred at the top; at
	/// 1280x720 it is 192x128 at x 544, y 489.
	/// </summary>
	public void Start ()
	{
		//calcular parámetros de tamaño y dimensiones
		rect_camera.height = Screen.width * 0.1f;
		rect_camera.width = rect_camera.height * 1.5f;
		rect_camera.x = Screen.width*0.5f-rect_camera.width*0.5f;
		rect_camera.y = Screen.height - rect_camera.height*1.8f; // arriba centro
		
		//aplicarlos a la posicion de la cmara
		camara.GetComponent<Camera>().pixelRect=rect_camera;
		
		//aplicar zoom
		camara.GetComponent<Camera>().orthographicSize= 150;
		camara.GetComponent<Camera>().farClipPlane = 500;
		camara.GetComponent<Camera>().nearClipPlane=0.2f;
	}
	
}
