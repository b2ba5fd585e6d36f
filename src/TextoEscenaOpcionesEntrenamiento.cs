/*
 * Copies four TextoJuego strings into GUIText labels when Unity calls Start.
 */
using UnityEngine;

[System.Serializable]
public class TextoEscenaOpcionesEntrenamiento : MonoBehaviour {
	public GUIText	guitext_boton_continuar;
	public GUIText	guitext_boton_derrape_activado;
	public GUIText	guitext_boton_derrape_desactivado;
	
	public GUIText	guitext_informacion_escena;
	
	public virtual void Start () {
		EstablecerTexto();
	}
	
	/// <summary>
	/// Each label field must be assigned; a missing one stops the method at that line and leaves
	/// the labels after it unset.
	/// </summary>
	public virtual void EstablecerTexto(){
		guitext_boton_continuar.text			= TextoJuego.boton_continuar;
		
		guitext_boton_derrape_activado.text		= TextoJuego.derrape_fuera_pista_activado;
		guitext_boton_derrape_desactivado.text	= TextoJuego.derrape_fuera_pista_desactivado;
		
		guitext_informacion_escena.text			= TextoJuego.informacion_escena_precarga;
	}
	
		
}
