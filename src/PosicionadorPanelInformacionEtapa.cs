using UnityEngine;
using System.Collections;

/// <summary>
/// Closes the stage information panel: slides its elements off to the right, brings the scene GUI
/// back, hides the panel and puts the elements back in place for the next time it is shown.
/// </summary>
[System.Serializable]
public class PosicionadorPanelInformacionEtapa : MonoBehaviour {
	
	// Panel y sus elementos
	public GameObject panel_informacion_etapa;
	public GUITexture[] guitextures_panel;
	public GUIText[] guitexts_panel;
	
	// Script del panel
	public LogicaPanelInformacionEtapa script_logica_panel_informacion_etapa;
	
	// Tiempo que tarda el panel en salir de la pantalla
	public float tiempo_desplazamiento = 0.5f;
	
	// Deslizar el panel hacia la derecha y ocultarlo
	public virtual IEnumerator DesaparecerPorDerecha() {
		
		// Guardamos las posiciones iniciales
		float[] x_guitextures = new float[guitextures_panel.Length];
		for (int i = 0; i < guitextures_panel.Length; i++)
			x_guitextures[i] = guitextures_panel[i].pixelInset.x;
		float[] x_guitexts = new float[guitexts_panel.Length];
		for (int i = 0; i < guitexts_panel.Length; i++)
			x_guitexts[i] = guitexts_panel[i].pixelOffset.x;
		
		// Each frame moves the elements by the share of one screen width that the frame takes of
		// tiempo_desplazamiento, so after that time they are a whole screen width to the right.
		float tiempo = 0;
		while (tiempo < tiempo_desplazamiento) {
			float desplazamiento = Screen.width * Time.deltaTime / tiempo_desplazamiento;
			tiempo += Time.deltaTime;
			for (int i = 0; i < guitextures_panel.Length; i++) {
				Rect r = guitextures_panel[i].pixelInset;
				r.x += desplazamiento;
				guitextures_panel[i].pixelInset = r;
			}
			for (int i = 0; i < guitexts_panel.Length; i++) {
				Vector2 v = guitexts_panel[i].pixelOffset;
				v.x += desplazamiento;
				guitexts_panel[i].pixelOffset = v;
			}
			yield return null;
		}
		
		// The scene GUI comes back before the panel is hidden, since hiding the panel also stops
		// the coroutines of the scripts on it.
		yield return StartCoroutine(script_logica_panel_informacion_etapa.ActivarGUI(0));
		
		// Devolvemos los elementos a su sitio y ocultamos el panel
		for (int i = 0; i < guitextures_panel.Length; i++) {
			Rect r = guitextures_panel[i].pixelInset;
			r.x = x_guitextures[i];
			guitextures_panel[i].pixelInset = r;
		}
		for (int i = 0; i < guitexts_panel.Length; i++) {
			Vector2 v = guitexts_panel[i].pixelOffset;
			v.x = x_guitexts[i];
			guitexts_panel[i].pixelOffset = v;
		}
		panel_informacion_etapa.SetActive(false);
	}
}
