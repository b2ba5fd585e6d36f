/*
 * Sets the vertical positions of three HUD elements once in Awake, using a margin of one percent
 * of screen height so the layout scales with resolution; the name text and the icon background are
 * both placed relative to the text field background's updated inset.
 */
using UnityEngine;

[System.Serializable]
public class PosicionadorHUDEscenaIntroducirNombre : MonoBehaviour {

	public GUITexture fondo_textfield;
	public GUIText guitext_nombre_grande;
	public GUITexture fondo_iconos_players;

	public virtual void Awake () { 

		float margen = Screen.height * 0.01f;

		float Y1 = margen*16;

		// Rect is a struct, so the inset is copied, changed and written back. With a 1000-pixel
		// screen, margen is 10, so the field sits at y 160.
		Rect inset_textfield = fondo_textfield.guiTexture.pixelInset;
		inset_textfield.y = Y1;
		fondo_textfield.guiTexture.pixelInset = inset_textfield;

		float Y2 = fondo_textfield.guiTexture.pixelInset.y + fondo_textfield.guiTexture.pixelInset.height + margen*10;

		Vector2 offset_nombre = guitext_nombre_grande.guiText.pixelOffset;
		offset_nombre.y = Y2;
		guitext_nombre_grande.guiText.pixelOffset = offset_nombre;

		float Y3 = fondo_textfield.guiTexture.pixelInset.y + fondo_textfield.guiTexture.pixelInset.height + margen*20;
	
		Rect inset_iconos = fondo_iconos_players.guiTexture.pixelInset;
		inset_iconos.y = Y3;
		fondo_iconos_players.guiTexture.pixelInset = inset_iconos;
	}

	public virtual void Main () {
	
	}
}
