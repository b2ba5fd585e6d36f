/*
 * Fills three GUIText labels of the summary scene from TextoJuego when Unity calls Start.
 */
using UnityEngine;

[System.Serializable]
public class TextoEscenaResumenGP : MonoBehaviour {
	public GUIText	guitext_boton_clasificacion;
	public GUIText	guitext_informacion_escena;
	public GUIText	guitext_informacion_dinero_insificiente;
	
	public virtual void Start () {
		EstablecerTexto();
	}
	
	public virtual void EstablecerTexto(){	
		guitext_boton_clasificacion.text			= TextoJuego.boton_clasificacion_mundial;
		guitext_informacion_escena.text				= TextoJuego.informacion_escena_resumen_gp;
		// The text is set regardless of the player's money; this class never shows or hides the
		// label.
		guitext_informacion_dinero_insificiente.text= TextoJuego.informacion_dinero_insuficiente;
	}
	
		
}
