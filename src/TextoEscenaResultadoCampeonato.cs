/*
 * Shows one of two TextoJuego end-of-championship messages when Unity calls Start, chosen by
 * VariablesGlobales.campeonato_ganado.
 */
using UnityEngine;

[System.Serializable]
public class TextoEscenaResultadoCampeonato : MonoBehaviour {
	public GUIText	guitext_mensaje_final_campeonato;
	public GUIText	guitext_sombra_mensaje_final_campeonato;
	
	public virtual void Start () {
		EstablecerTexto();
	}
	
	public virtual void EstablecerTexto(){	
		// The flag is read only once, so it must be set before this Start runs.
		if (VariablesGlobales.campeonato_ganado){
			guitext_mensaje_final_campeonato.text			= TextoJuego.mensaje_final_campeonato_ganado;
			// Main and shadow labels always get the same string, so they stay matched.
			guitext_sombra_mensaje_final_campeonato.text	= TextoJuego.mensaje_final_campeonato_ganado;
		}
		else{
			guitext_mensaje_final_campeonato.text			= TextoJuego.mensaje_final_campeonato_no_ganado;
			guitext_sombra_mensaje_final_campeonato.text	= TextoJuego.mensaje_final_campeonato_no_ganado;
		}
	}
	
		
}
