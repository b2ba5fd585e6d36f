/*
 * Lays out the top HUD strip of the playable scenes in Awake. The upper panel is pinned to the top
 * of the screen, and the messages panel hangs below it. The AI driver texts, the camera button and
 * the track-state icon are then placed from those two panels' updated insets. Text offsets use a
 * step of one percent of the upper panel's height.
 */
using System;
using UnityEngine;

[Serializable]
public class PosicionadorHUDSuperiorEscenasJugables : MonoBehaviour
{
	public GUITexture fondo_panel_superior;
	public GUITexture fondo_panel_mensajes;

	public GUIText texto_nombre_piloto_ia;
	public GUIText texto_numero_paradas_ia;

	public GUITexture boton_cambio_camara;

	public GUITexture icono_informacion_estado_pista;

	private float separacion;

	public virtual void Awake()
	{
		// Step unit for the text offsets; with a 60-pixel panel, it is 0.6.
		separacion = fondo_panel_superior.guiTexture.pixelInset.height * 0.01f;

		float Y1 = Screen.height - fondo_panel_superior.guiTexture.pixelInset.height;
		Rect inset_superior = fondo_panel_superior.guiTexture.pixelInset;
		inset_superior.y = Y1;
		fondo_panel_superior.guiTexture.pixelInset = inset_superior;

		// The messages panel sits 2.5 of its own heights below the upper panel's bottom edge.
		float Y2 = fondo_panel_superior.guiTexture.pixelInset.y - (fondo_panel_mensajes.guiTexture.pixelInset.height * 2.5f);
		Rect inset_mensajes = fondo_panel_mensajes.guiTexture.pixelInset;
		inset_mensajes.y = Y2;
		fondo_panel_mensajes.guiTexture.pixelInset = inset_mensajes;

		// The name text sits 17 steps below the messages panel's top edge, and the stops text sits
		// a further 30 steps below the name.
		float Y3 = fondo_panel_mensajes.guiTexture.pixelInset.y + fondo_panel_mensajes.guiTexture.pixelInset.height - (separacion * 17);
		Vector2 offset_nombre = texto_nombre_piloto_ia.guiText.pixelOffset;
		offset_nombre.y = Y3;
		texto_nombre_piloto_ia.guiText.pixelOffset = offset_nombre;

		float Y4 = texto_nombre_piloto_ia.guiText.pixelOffset.y - (separacion * 30);
		Vector2 offset_paradas = texto_numero_paradas_ia.guiText.pixelOffset;
		offset_paradas.y = Y4;
		texto_numero_paradas_ia.guiText.pixelOffset = offset_paradas;

		// The button's bottom sits one messages-panel height plus one step below the upper panel's
		// bottom edge.
		float Y5 = fondo_panel_superior.guiTexture.pixelInset.y - fondo_panel_mensajes.guiTexture.pixelInset.height - (separacion);
		Rect inset_boton = boton_cambio_camara.guiTexture.pixelInset;
		inset_boton.y = Y5;
		boton_cambio_camara.guiTexture.pixelInset = inset_boton;

		// Centers the icon vertically on the messages panel's bottom edge.
		float Y6 = fondo_panel_mensajes.guiTexture.pixelInset.y - (icono_informacion_estado_pista.pixelInset.height/2);
		Rect inset_icono = icono_informacion_estado_pista.guiTexture.pixelInset;
		inset_icono.y = Y6;
		icono_informacion_estado_pista.guiTexture.pixelInset = inset_icono;
	}

	public virtual void Main()
	{
	}
}
