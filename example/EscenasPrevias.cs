using UnityEngine;

/// <summary>The screens before a race: the car setup shop, the race options with the weather
/// forecast, and the pre-race overview with its stage panel.</summary>
public static class EscenasPrevias
{
	/// <summary>Four bars an upgrade (levels 0 to 4), eight liveries on a body and two wings that
	/// render, the shop's own click source, and the money in the top bar.</summary>
	[Escena("ESCENA_CONFIGURACION_MONOPLAZA")]
	static void ConfiguracionMonoplaza()
	{
		GameObject go = Escenas.Objeto("EscenaConfiguracionMonoplaza", typeof(EscenaConfiguracionMonoplaza), typeof(AudioSource));
		EscenaConfiguracionMonoplaza e = Escenas.Script<EscenaConfiguracionMonoplaza>(go);
		Escenas.Arrays(e, 4, "array_barras_mejoras_engine", "array_barras_mejoras_aerodinamica", "array_barras_mejoras_resistencia_neumaticos", "array_barras_mejoras_resistencia_impactos");
		Escenas.Arrays(e, 8, "array_materiales");
		e.carroceria = Escenas.Hijo(go, "carroceria", typeof(Renderer));
		e.aleron_delantero = Escenas.Hijo(go, "aleron_delantero", typeof(Renderer));
		e.aleron_trasero = Escenas.Hijo(go, "aleron_trasero", typeof(Renderer));
		// The top bar's money is the shop's money text, so a purchase shows there.
		HUDDineroBarraSuperior h = Escenas.Script<HUDDineroBarraSuperior>(Escenas.Objeto("BarraSuperior", typeof(HUDDineroBarraSuperior)));
		e.texto_dinero = Escenas.Hijo(go, "texto_dinero", typeof(GUIText)).GetComponent<GUIText>();
		h.guitext_dinero = e.texto_dinero;
		h.color_normal = Color.white;
		h.color_numeros_rojos = new Color(1f, 0f, 0f, 1f);
	}

	/// <summary>The options and the forecast on one screen; the loading GUI starts hidden.</summary>
	[Escena("MENU_OPCIONES_CLIMA_CARRERA")]
	static void OpcionesClimaCarrera()
	{
		GameObject go = Escenas.Objeto("LogicaEscenaPrecarga", typeof(LogicaEscenaPrecarga), typeof(TextoEscenaPrecarga), typeof(PosicionadorMenuEscenaPrecarga));
		LogicaEscenaPrecarga l = Escenas.Script<LogicaEscenaPrecarga>(go);
		l.gui_loading = Escenas.Hijo(go, "gui_loading", typeof(GUIText));
		l.gui_loading.SetActive(false);
		GameObject clima = Escenas.Objeto("ClimaCarreraPrevia", typeof(ClimaCarreraPrevia));
		Escenas.Arrays(Escenas.Script<ClimaCarreraPrevia>(clima), 3, "array_texturas_tiempo_meteorologico");
	}

	/// <summary>The scene's GUI under one parent that the stage panel hides and brings back; 18 map
	/// icons, each able to blink; the stage panel with its eight flags, whose elements its
	/// positioner slides away; one info button.</summary>
	[Escena("ESCENA_PREVIA_PARTIDA")]
	static void PreviaPartida()
	{
		GameObject gui = Escenas.Objeto("gui_escena");
		GameObject go = Escenas.Hijo(gui, "LogicaEscenaPreviaPartida", typeof(LogicaEscenaPreviaPartida), typeof(TextoEscenaPreviaPartida));
		LogicaEscenaPreviaPartida l = Escenas.Script<LogicaEscenaPreviaPartida>(go);
		Escenas.Arrays(l, 18, "array_iconos_mapas", "array_iconos_mapas_completados");
		foreach (GameObject icono in l.array_iconos_mapas)
		{
			IluminacionPeriodicaGUITexture luz = icono.AddComponent<IluminacionPeriodicaGUITexture>();
			luz.velocidad = 5;
			luz.rango = 0.3f;
			luz.enabled = false;
		}

		GameObject panel = Escenas.Objeto("panel_informacion_etapa", typeof(GUITexture), typeof(LogicaPanelInformacionEtapa), typeof(PosicionadorPanelInformacionEtapa), typeof(TextoPanelInformacionEtapa));
		LogicaPanelInformacionEtapa lp = Escenas.Script<LogicaPanelInformacionEtapa>(panel);
		PosicionadorPanelInformacionEtapa pp = Escenas.Script<PosicionadorPanelInformacionEtapa>(panel);
		TextoPanelInformacionEtapa tp = Escenas.Script<TextoPanelInformacionEtapa>(panel);
		lp.boton_cerrar_panel = Escenas.Hijo(panel, "boton_cerrar_panel", typeof(GUITexture)).GetComponent<GUITexture>();
		lp.icono_pais = Escenas.Hijo(panel, "icono_pais", typeof(GUITexture)).GetComponent<GUITexture>();
		Escenas.Arrays(lp, 8, "texturas_iconos_etapas");
		tp.guitext_titulo_informacion_etapa = Texto(panel, "guitext_titulo_informacion_etapa");
		tp.guitext_valor_informacion_etapa = Texto(panel, "guitext_valor_informacion_etapa");
		tp.guitext_numero_informacion_etapa = Texto(panel, "guitext_numero_informacion_etapa");
		tp.guitext_pais_informacion_etapa = Texto(panel, "guitext_pais_informacion_etapa");
		tp.guitext_boton_cerrar_panel = Texto(panel, "guitext_boton_cerrar_panel");
		// The overview's close-button caption is the panel's own.
		Escenas.Script<TextoEscenaPreviaPartida>(go).guitext_boton_cerrar_panel = tp.guitext_boton_cerrar_panel;
		lp.gui_escena = gui;
		lp.script_posicionador_panel_informacion_etapa = pp;
		lp.script_texto_panel_informacion_etapa = tp;
		pp.panel_informacion_etapa = panel;
		pp.script_logica_panel_informacion_etapa = lp;
		pp.guitextures_panel = new GUITexture[] { panel.GetComponent<GUITexture>(), lp.boton_cerrar_panel, lp.icono_pais };
		pp.guitexts_panel = new GUIText[] { tp.guitext_titulo_informacion_etapa, tp.guitext_valor_informacion_etapa, tp.guitext_numero_informacion_etapa, tp.guitext_pais_informacion_etapa, tp.guitext_boton_cerrar_panel };

		GameObject boton = Escenas.Objeto("LogicaBotonInformacionEtapa", typeof(LogicaBotonInformacionEtapa));
		LogicaBotonInformacionEtapa lb = Escenas.Script<LogicaBotonInformacionEtapa>(boton);
		lb.boton_informacion_etapa = Escenas.Hijo(boton, "boton_informacion_etapa", typeof(GUITexture)).GetComponent<GUITexture>();
		lb.boton_informacion = lb.boton_informacion_etapa;
		lb.panel_informacion_etapa = panel;
		lb.script_logica_panel_informacion_etapa = lp;
		lp.boton_informacion = lb.boton_informacion_etapa.gameObject;
	}

	private static GUIText Texto(GameObject padre, string nombre)
	{
		return Escenas.Hijo(padre, nombre, typeof(GUIText)).GetComponent<GUIText>();
	}
}
