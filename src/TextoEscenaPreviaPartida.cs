/*
 * Builds the pre-race setup screen's text in two stages: fixed button and title labels from
 * TextoJuego, then three summary lines showing the engine map, transmission settings and tyres
 * currently chosen. The summaries read integer selections from VariablesGlobales and turn each
 * into a TextoJuego description wrapped in a yellow rich-text color tag. Start runs everything
 * once. The three EstablecerHUD methods are public and virtual, so each can be rerun on its own to
 * refresh a summary after a selection changes.
 */
using UnityEngine;

public class TextoEscenaPreviaPartida : MonoBehaviour
{
	
	public GUIText guitext_boton_continuar_campeonato_del_mundo;
	public GUIText guitext_boton_configurar_coche;
	public GUIText guitext_informacion_escena;
	
	public GUIText guitext_boton_cerrar_panel;
	
	public GUIText guitext_titulo_configuracion_seleccionada;
	public GUIText guitext_titulo_seleccion_neumaticos_seleccionados;
	public GUIText guitext_titulo_seleccion_reglajes_transmision;
	
	public GUIText guitext_titulo_seleccion_mapa_motor;
	public GUIText guitext_boton_mapa_motor_conservador;
	public GUIText guitext_boton_mapa_motor_equilibrado;
	public GUIText guitext_boton_mapa_motor_agresivo;
	
	public GUIText guitext_boton_reglajes_transmision_rectas;
	public GUIText guitext_boton_reglajes_transmision_equilibrado;
	public GUIText guitext_boton_reglajes_transmision_curvas;
	public GUIText guitext_boton_estrategia;
	
	public GUIText guitext_boton_neumaticos_superblandos;
	public GUIText guitext_boton_neumaticos_blandos;
	public GUIText guitext_boton_neumaticos_medios;
	public GUIText guitext_boton_neumaticos_duros;
	public GUIText guitext_boton_neumaticos_lluvia_intermedios;
	public GUIText guitext_boton_neumaticos_lluvia_extremos;
	
	public GUIText guitext_info_condiciones_climaticas_actuales;
	public GUIText guitext_boton_aceptar;
	
	public GUIText guitext_conduccion;
	public GUIText guitext_reglajes;
	public GUIText guitext_neumaticos;
	
	/// <summary>
	/// These hold the last text chosen for each summary. They stay null until the matching method
	/// picks a value, and they keep their previous value when the selection is out of range.
	/// </summary>
	string texto_conduccion_seleccionada;
	string texto_reglajes_seleccionados;
	string texto_neumaticos_seleccionados;

	public virtual void Start(){EstablecerTexto ();}
	
	public virtual void EstablecerTexto()
	{
		// The panel close button and the accept button both show the accept string.
		guitext_boton_cerrar_panel.text = TextoJuego.boton_aceptar;
		
		guitext_boton_continuar_campeonato_del_mundo.text = TextoJuego.boton_continuar;
		guitext_boton_configurar_coche.text = TextoJuego.boton_atras;
		
		// The scene info line reuses the pre-load screen's info string.
		guitext_informacion_escena.text = TextoJuego.informacion_escena_precarga;
		
		guitext_titulo_configuracion_seleccionada.text = TextoJuego.titulo_configuracion_seleccionada;
		
		guitext_titulo_seleccion_neumaticos_seleccionados.text = TextoJuego.titulo_seleccion_neumaticos_proxima_parada;

		guitext_titulo_seleccion_reglajes_transmision.text =  TextoJuego.titulo_seleccion_reglajes_transmision;
		
		guitext_titulo_seleccion_mapa_motor.text =  TextoJuego.titulo_seleccion_mapa_motor;
		
		guitext_boton_mapa_motor_conservador.text =  TextoJuego.boton_mapa_motor_conservador;
		guitext_boton_mapa_motor_equilibrado.text =  TextoJuego.boton_mapa_motor_equilibrado;
		guitext_boton_mapa_motor_agresivo.text =  TextoJuego.boton_mapa_motor_agresivo;
		
		guitext_boton_reglajes_transmision_rectas.text =  TextoJuego.boton_reglajes_transmision_rectas;
		guitext_boton_reglajes_transmision_equilibrado.text =  TextoJuego.boton_reglajes_transmision_equilibrado;
		guitext_boton_reglajes_transmision_curvas.text =  TextoJuego.boton_reglajes_transmision_curvas;
		guitext_boton_estrategia.text =  TextoJuego.boton_estrategia;
		
		guitext_boton_neumaticos_superblandos.text =  TextoJuego.boton_neumaticos_super_blandos;
		guitext_boton_neumaticos_blandos.text =  TextoJuego.boton_neumaticos_blandos;
		guitext_boton_neumaticos_medios.text =  TextoJuego.boton_neumaticos_medios;
		guitext_boton_neumaticos_duros.text =  TextoJuego.boton_neumaticos_duros;
		guitext_boton_neumaticos_lluvia_intermedios.text =  TextoJuego.boton_neumaticos_lluvia_intermedios;
		guitext_boton_neumaticos_lluvia_extremos.text =  TextoJuego.boton_neumaticos_lluvia_extrema;
		
		guitext_info_condiciones_climaticas_actuales.text =  TextoJuego.info_condiciones_climaticas_actuales;
		guitext_boton_aceptar.text =  TextoJuego.boton_aceptar;
		
		// These are called last, after the static labels. Each summary reads VariablesGlobales at
		// this moment, so the selections must already be set when the scene starts.
		EstablecerHUDConduccionSeleccionada ();
		EstablecerHUDReglajesSeleccionado ();
		EstablecerHUDNeumaticosSeleccionados ();
	}
	
	/// <summary>
	/// Maps conduccion_seleccionada 0, 1 and 2 to the conservative, balanced and aggressive engine
	/// map texts. Any other value keeps the earlier text. On the first call that text is null,
	/// which concatenation turns into an empty string, leaving the title followed by an empty
	/// yellow tag.
	/// </summary>
	public virtual void EstablecerHUDConduccionSeleccionada ()
	{
		if ( VariablesGlobales.conduccion_seleccionada == 0 )
		{
			texto_conduccion_seleccionada = TextoJuego.info_mapa_motor_conservador;
		}
		else if ( VariablesGlobales.conduccion_seleccionada == 1 )
		{
			texto_conduccion_seleccionada = TextoJuego.info_mapa_motor_equilibrado;
		}
		else if ( VariablesGlobales.conduccion_seleccionada == 2 )
		{
			texto_conduccion_seleccionada = TextoJuego.info_mapa_motor_agresivo;
		}
		
		// With selection 1, the label becomes titulo_mapa_motor, then <color=#ffff00>, the
		// balanced description and </color>, so only the description shows in yellow.
		guitext_conduccion.text = TextoJuego.titulo_mapa_motor + "<color=#ffff00>" + texto_conduccion_seleccionada + "</color>";
	}
	
	/// <summary>
	/// Uses the same scheme for reglajes_transmision_seleccionados: 0 is straights, 1 balanced and
	/// 2 corners. Other values leave texto_reglajes_seleccionados unchanged.
	/// </summary>
	public virtual void EstablecerHUDReglajesSeleccionado ()
	{
		if ( VariablesGlobales.reglajes_transmision_seleccionados == 0 )
		{
			texto_reglajes_seleccionados = TextoJuego.info_reglajes_transmision_rectas;
		}
		else if ( VariablesGlobales.reglajes_transmision_seleccionados == 1 )
		{
			texto_reglajes_seleccionados = TextoJuego.info_reglajes_transmision_equilibrado;
		}
		else if ( VariablesGlobales.reglajes_transmision_seleccionados == 2 )
		{
			texto_reglajes_seleccionados = TextoJuego.info_reglajes_transmision_curvas;
		}
		
		guitext_reglajes.text = TextoJuego.titulo_reglajes + "<color=#ffff00>" + texto_reglajes_seleccionados + "</color>" ;
	}
	
	/// <summary>
	/// Covers six tyre selections: 0 super soft through 3 hard, then 4 intermediate and 5 extreme
	/// wet. Values outside 0 to 5 keep the previous text.
	/// </summary>
	public virtual void EstablecerHUDNeumaticosSeleccionados ()
	{
		
		if ( VariablesGlobales.neumaticos_seleccionados == 0 )
		{
			texto_neumaticos_seleccionados = TextoJuego.info_neumaticos_super_blandos;
		}
		else if ( VariablesGlobales.neumaticos_seleccionados == 1 )
		{
			texto_neumaticos_seleccionados = TextoJuego.info_neumaticos_blandos;
		}
		else if ( VariablesGlobales.neumaticos_seleccionados == 2 )
		{
			texto_neumaticos_seleccionados = TextoJuego.info_neumaticos_medios;
		}
		else if ( VariablesGlobales.neumaticos_seleccionados == 3 )
		{
			texto_neumaticos_seleccionados = TextoJuego.info_neumaticos_duros;
		}
		else if ( VariablesGlobales.neumaticos_seleccionados == 4 )
		{
			texto_neumaticos_seleccionados = TextoJuego.info_neumaticos_lluvia_intermedios;
		}
		else if ( VariablesGlobales.neumaticos_seleccionados == 5 )
		{
			texto_neumaticos_seleccionados = TextoJuego.info_neumaticos_lluvia_extrema;
		}
	
		// No title is prepended here, unlike the other two summaries; the tyre line is only the
		// yellow description.
		guitext_neumaticos.text = "<color=#ffff00>" + texto_neumaticos_seleccionados + "</color>";
	}

}
