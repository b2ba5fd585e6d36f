/*
 * Assigns TextoJuego strings to the twenty-one GUIText labels of the playable scenes when Unity
 * calls Start. These are titles for tyre, transmission and engine map selection, their option
 * buttons, a weather line and the action buttons. Every label is set in one pass, so any
 * unassigned field stops the pass at that point and leaves the labels after it unchanged.
 */
using UnityEngine;

[System.Serializable]
public class TextoEscenasJugables : MonoBehaviour {
	public GUIText	guitext_titulo_seleccion_neumaticos_proxima_parada;
	public GUIText	guitext_titulo_seleccion_reglajes_transmision;
	public GUIText	guitext_titulo_seleccion_mapa_motor;
	
	public GUIText	guitext_boton_mapa_motor_conservador;
	public GUIText	guitext_boton_mapa_motor_equilibrado;
	public GUIText	guitext_boton_mapa_motor_agresivo;
	
	public GUIText	guitext_boton_reglajes_transmision_rectas;
	public GUIText	guitext_boton_reglajes_transmision_equilibrado;
	public GUIText	guitext_boton_reglajes_transmision_curvas;
	
	public GUIText	guitext_boton_estrategia;
	public GUIText	guitext_boton_neumaticos_super_blandos;
	public GUIText	guitext_boton_neumaticos_blandos;
	public GUIText	guitext_boton_neumaticos_medios;
	public GUIText	guitext_boton_neumaticos_duros;
	public GUIText	guitext_boton_neumaticos_lluvia_intermedios;
	public GUIText	guitext_boton_neumaticos_lluvia_extrema;
	
	public GUIText	guitext_info_condiciones_climaticas_actuales;
		
	public GUIText	guitext_boton_aceptar;
	public GUIText	guitext_boton_continuar;
	public GUIText	guitext_boton_retirarse;
	public GUIText	guitext_boton_resumen_entrenamiento;

	public virtual void Start () {
		EstablecerTexto();
	}
	
	/// <summary>
	/// Virtual, so subclasses can change the texts. It reads TextoJuego at call time, so calling it
	/// again refreshes every label with the current strings.
	/// </summary>
	public virtual void EstablecerTexto(){	
		guitext_titulo_seleccion_neumaticos_proxima_parada.text	= TextoJuego.titulo_seleccion_neumaticos_proxima_parada;
		guitext_titulo_seleccion_reglajes_transmision.text		= TextoJuego.titulo_seleccion_reglajes_transmision;
		guitext_titulo_seleccion_mapa_motor.text				= TextoJuego.titulo_seleccion_mapa_motor;
		
		guitext_boton_mapa_motor_conservador.text	= TextoJuego.boton_mapa_motor_conservador;
		guitext_boton_mapa_motor_equilibrado.text	= TextoJuego.boton_mapa_motor_equilibrado;
		guitext_boton_mapa_motor_agresivo.text		= TextoJuego.boton_mapa_motor_agresivo;
		
		
		guitext_boton_reglajes_transmision_rectas.text		= TextoJuego.boton_reglajes_transmision_rectas;
		guitext_boton_reglajes_transmision_equilibrado.text	= TextoJuego.boton_reglajes_transmision_equilibrado;
		guitext_boton_reglajes_transmision_curvas.text		= TextoJuego.boton_reglajes_transmision_curvas;
		
		guitext_boton_estrategia.text					= TextoJuego.boton_estrategia;
		guitext_boton_neumaticos_super_blandos.text		= TextoJuego.boton_neumaticos_super_blandos;
		guitext_boton_neumaticos_blandos.text			= TextoJuego.boton_neumaticos_blandos;
		guitext_boton_neumaticos_medios.text			= TextoJuego.boton_neumaticos_medios;
		guitext_boton_neumaticos_duros.text				= TextoJuego.boton_neumaticos_duros;
		guitext_boton_neumaticos_lluvia_intermedios.text= TextoJuego.boton_neumaticos_lluvia_intermedios;
		guitext_boton_neumaticos_lluvia_extrema.text	= TextoJuego.boton_neumaticos_lluvia_extrema;
		
		// Only the heading string from TextoJuego is written; this method adds no live weather
		// value.
		guitext_info_condiciones_climaticas_actuales.text= TextoJuego.info_condiciones_climaticas_actuales;
		
		// The four action buttons come last; their order has no effect because each assignment is
		// independent.
		guitext_boton_aceptar.text				= TextoJuego.boton_aceptar;
		guitext_boton_continuar.text			= TextoJuego.boton_continuar;
		// Field and key names differ here: the retirarse button shows TextoJuego.boton_abandonar,
		// and on the next line the resumen_entrenamiento button shows
		// boton_finalizar_vuelta_rapida. Renaming either key means editing these lines, not the
		// field names.
		guitext_boton_retirarse.text			= TextoJuego.boton_abandonar;
		guitext_boton_resumen_entrenamiento.text= TextoJuego.boton_finalizar_vuelta_rapida;
	}
	
		
}
