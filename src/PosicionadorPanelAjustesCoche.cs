/*
 * Lays out one car settings panel in Awake. Its bar spacing depends on the panel type, and every
 * named value of TipoPanelConfiguracionCoche has a branch. The panel is centered first, and the
 * title, info text, icon and the rows of bars are then placed from its new y. For each bar, the
 * value text and the info text go at the same height above it. array_textos_valor and
 * array_textos_info need at least as many elements as array_fondos_barras.
 */
using System;
using UnityEngine;

public enum TipoPanelConfiguracionCoche { ajustes_suspension, reglajes_marchas, ajustes_frenos, mantenimiento };

[Serializable]
public class PosicionadorPanelAjustesCoche : MonoBehaviour
{
	/// <summary>
	/// Selects which spacing factor Awake applies.
	/// </summary>
	public TipoPanelConfiguracionCoche tipo_panel_configuracion;

	public GUITexture fondo_panel;

	public GUITexture fondo_titulo;

	public GUIText[] array_textos_info;

	public GUIText[] array_textos_valor;

	public GUITexture[] array_fondos_barras;

	public GUITexture icono_panel;

	public GUIText texto_informacion_panel;

	/// <summary>
	/// Both spacing fields are public but are overwritten in Awake from the panel's height, so
	/// values set in the inspector do not survive.
	/// </summary>
	public float separacion;

	public float separacion_texto_barras;

	public virtual void Awake()
	{
		if (tipo_panel_configuracion == TipoPanelConfiguracionCoche.ajustes_suspension || tipo_panel_configuracion == TipoPanelConfiguracionCoche.reglajes_marchas)
			separacion = fondo_panel.guiTexture.pixelInset.height * 0.135f;
		else if (tipo_panel_configuracion == TipoPanelConfiguracionCoche.ajustes_frenos)
			separacion = fondo_panel.guiTexture.pixelInset.height * 0.24f;
		else if (tipo_panel_configuracion == TipoPanelConfiguracionCoche.mantenimiento)
			separacion = fondo_panel.guiTexture.pixelInset.height * 0.16f;
		separacion_texto_barras = fondo_panel.guiTexture.pixelInset.height * 0.08f;
		int i;
		// The panel is centered, then lowered by half the title height, so that panel and title
		// together sit roughly centered on the screen.
		float y_panel = (Screen.height - fondo_panel.guiTexture.pixelInset.height) * 0.5f - fondo_titulo.guiTexture.pixelInset.height * 0.5f;
		Rect inset_panel = fondo_panel.guiTexture.pixelInset;
		inset_panel.y = y_panel;
		fondo_panel.guiTexture.pixelInset = inset_panel;
		// The title starts just above the panel, at 1.02 times the panel height from its bottom.
		float y_titulo = fondo_panel.guiTexture.pixelInset.y + fondo_panel.guiTexture.pixelInset.height * 1.02f;
		Rect inset_titulo = fondo_titulo.guiTexture.pixelInset;
		inset_titulo.y = y_titulo;
		fondo_titulo.guiTexture.pixelInset = inset_titulo;
		float y_informacion = fondo_panel.guiTexture.pixelInset.y + fondo_panel.guiTexture.pixelInset.height * 0.5f;
		Vector2 offset_informacion = texto_informacion_panel.guiText.pixelOffset;
		offset_informacion.y = y_informacion;
		texto_informacion_panel.guiText.pixelOffset = offset_informacion;
		// The icon's top sits 0.2 of its own height below the panel's top.
		float y_icono = fondo_panel.guiTexture.pixelInset.y + fondo_panel.guiTexture.pixelInset.height - icono_panel.guiTexture.pixelInset.height * 1.2f;
		Rect inset_icono = icono_panel.guiTexture.pixelInset;
		inset_icono.y = y_icono;
		icono_panel.guiTexture.pixelInset = inset_icono;
		for (i = 0; i < array_fondos_barras.Length; i++)
		{
			// Bar i sits (Length - i) spacings above the panel bottom, so index 0 is the highest.
			// For example, a 400-pixel suspension panel with 4 bars gives spacings of 54, placing
			// the bars at 216, 162, 108 and 54 above the panel bottom.
			float y_barra = fondo_panel.guiTexture.pixelInset.y + (array_fondos_barras.Length - i) * separacion;
			Rect inset_barra = array_fondos_barras[i].guiTexture.pixelInset;
			inset_barra.y = y_barra;
			array_fondos_barras[i].guiTexture.pixelInset = inset_barra;
			// Both texts sit 8 percent of the panel height above their bar, which is 32 pixels for
			// the 400-pixel panel.
			float y_valor = array_fondos_barras[i].guiTexture.pixelInset.y + separacion_texto_barras;
			Vector2 offset_valor = array_textos_valor[i].guiText.pixelOffset;
			offset_valor.y = y_valor;
			array_textos_valor[i].guiText.pixelOffset = offset_valor;
			float y_info = array_fondos_barras[i].guiTexture.pixelInset.y + separacion_texto_barras;
			Vector2 offset_info = array_textos_info[i].guiText.pixelOffset;
			offset_info.y = y_info;
			array_textos_info[i].guiText.pixelOffset = offset_info;
		}
	}

	public virtual void Main()
	{
	}
}
