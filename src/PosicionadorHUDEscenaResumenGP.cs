/*
 * Lays out a results panel in Awake, with a margin of one percent of the panel's own height rather
 * than the screen's. The panel is centered vertically first, because the podium, cup and text
 * backgrounds are all placed from its new y. The icon backgrounds are then placed from the
 * podium's top edge, and each icon caption from its icon's top. Each Rect or Vector2 is copied,
 * edited and assigned back, since both are structs.
 */
using UnityEngine;

[System.Serializable]
public class PosicionadorHUDEscenaResumenGP : MonoBehaviour {

	public GUITexture fondo_panel;
	public GUITexture copa;
	public GUITexture podio;

	public GUITexture[] array_fondos_texto;
	public GUITexture[] array_fondos_iconos;

	public GUIText[] array_textos_iconos;

	public virtual void Awake () { 

		// With a panel 500 pixels tall, margen is 5.
		float margen = fondo_panel.guiTexture.pixelInset.height * 0.01f;

		// Centering: on a 900-pixel screen with that panel, Y01 is (900 - 500) / 2 = 200.
		float Y01 = (Screen.height - fondo_panel.guiTexture.pixelInset.height)/2;

		Rect inset_panel = fondo_panel.guiTexture.pixelInset;
		inset_panel.y = Y01;
		fondo_panel.guiTexture.pixelInset = inset_panel;

		// The podium sits 12 margins above the panel bottom, at 260 in the example above.
		float Y1 = fondo_panel.guiTexture.pixelInset.y + margen*12;

		Rect inset_podio = podio.guiTexture.pixelInset;
		inset_podio.y = Y1;
		podio.guiTexture.pixelInset = inset_podio;

		// Reads text background 0 at this point, before it is moved further down.
		float Y02 = array_fondos_texto[0].guiTexture.pixelInset.y + margen*6;

		Rect inset_copa = copa.guiTexture.pixelInset;
		inset_copa.y = Y02;
		copa.guiTexture.pixelInset = inset_copa;

		// The text backgrounds are stacked bottom-up in the order 3, 2, 1, 0, with each one
		// starting one margin above the previous one's top; element 2's height is used as the step
		// for elements 3 and 1.
		float Y2 = fondo_panel.guiTexture.pixelInset.y + margen*6;

		Rect inset_texto_3 = array_fondos_texto[3].guiTexture.pixelInset;
		inset_texto_3.y = Y2;
		array_fondos_texto[3].guiTexture.pixelInset = inset_texto_3;
		
		float Y3 = array_fondos_texto[3].guiTexture.pixelInset.y + array_fondos_texto[2].guiTexture.pixelInset.height + (margen*1);

		Rect inset_texto_2 = array_fondos_texto[2].guiTexture.pixelInset;
		inset_texto_2.y = Y3;
		array_fondos_texto[2].guiTexture.pixelInset = inset_texto_2;

		float Y4 = array_fondos_texto[2].guiTexture.pixelInset.y + array_fondos_texto[2].guiTexture.pixelInset.height + (margen*1);

		Rect inset_texto_1 = array_fondos_texto[1].guiTexture.pixelInset;
		inset_texto_1.y = Y4;
		array_fondos_texto[1].guiTexture.pixelInset = inset_texto_1;
		
		float Y5 = array_fondos_texto[1].guiTexture.pixelInset.y + array_fondos_texto[2].guiTexture.pixelInset.height + (margen*1);
				
		Rect inset_texto_0 = array_fondos_texto[0].guiTexture.pixelInset;
		inset_texto_0.y = Y5;
		array_fondos_texto[0].guiTexture.pixelInset = inset_texto_0;

		// The three icons get different offsets from the podium top: 8 margins above it for icon
		// 0, and 2 and 6 margins below it for icons 1 and 2.
		float Y6 = podio.guiTexture.pixelInset.y + podio.guiTexture.pixelInset.height + (margen*8);

		Rect inset_icono_0 = array_fondos_iconos[0].guiTexture.pixelInset;
		inset_icono_0.y = Y6;
		array_fondos_iconos[0].guiTexture.pixelInset = inset_icono_0;

		float Y7 = podio.guiTexture.pixelInset.y + podio.guiTexture.pixelInset.height - (margen*2);

		Rect inset_icono_1 = array_fondos_iconos[1].guiTexture.pixelInset;
		inset_icono_1.y = Y7;
		array_fondos_iconos[1].guiTexture.pixelInset = inset_icono_1;

		float Y8 = podio.guiTexture.pixelInset.y + podio.guiTexture.pixelInset.height - (margen*6);

		Rect inset_icono_2 = array_fondos_iconos[2].guiTexture.pixelInset;
		inset_icono_2.y = Y8;
		array_fondos_iconos[2].guiTexture.pixelInset = inset_icono_2;

		// Each caption goes 4 margins above its icon's top, and all three use icon 0's height for
		// that top.
		float Y9 = array_fondos_iconos[0].guiTexture.pixelInset.y + array_fondos_iconos[0].guiTexture.pixelInset.height + (margen*4);

		Vector2 offset_texto_0 = array_textos_iconos[0].guiText.pixelOffset;
		offset_texto_0.y = Y9;
		array_textos_iconos[0].guiText.pixelOffset = offset_texto_0;

		float Y10 = array_fondos_iconos[1].guiTexture.pixelInset.y + array_fondos_iconos[0].guiTexture.pixelInset.height + (margen*4);

		Vector2 offset_texto_1 = array_textos_iconos[1].guiText.pixelOffset;
		offset_texto_1.y = Y10;
		array_textos_iconos[1].guiText.pixelOffset = offset_texto_1;

		float Y11 = array_fondos_iconos[2].guiTexture.pixelInset.y + array_fondos_iconos[0].guiTexture.pixelInset.height + (margen*4);

		Vector2 offset_texto_2 = array_textos_iconos[2].guiText.pixelOffset;
		offset_texto_2.y = Y11;
		array_textos_iconos[2].guiText.pixelOffset = offset_texto_2;
	}

	public virtual void Main () {
	
	}
}
