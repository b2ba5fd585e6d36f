/*
 * Copies four TextoJuego strings into this scene's GUIText labels when Unity calls Start. The
 * strings are read only then, so later changes to TextoJuego show only if EstablecerTexto runs
 * again.
 */
using UnityEngine;

[System.Serializable]
public class TextoEscenaOpcionesPosicionadoPlayer : MonoBehaviour {
	public GUIText	guitext_boton_continuar;
	public GUIText	guitext_boton_clasificacion_carrera;
	public GUIText	guitext_boton_clasificacion_aleatoria;
	
	public GUIText	guitext_informacion_escena;
	
	public virtual void Start () {
		EstablecerTexto();
	}
	
	public virtual void EstablecerTexto(){
		guitext_boton_continuar.text			= TextoJuego.boton_continuar;
		
		// This is the same information string the training options scene uses.
		guitext_informacion_escena.text			= TextoJuego.informacion_escena_precarga;
		
		guitext_boton_clasificacion_carrera.text	= TextoJuego.clasificacion_carrera;
		guitext_boton_clasificacion_aleatoria.text	= TextoJuego.clasificacion_aleatoria;
	}
	
		
}
