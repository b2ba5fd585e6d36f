/*
 * Builds the menu scenes that the scene table registers by name. Each builder makes the scene's
 * objects with their scripts, links the references those scripts must share, and sizes their
 * arrays through Escenas.Arrays, whose elements are new child objects. After a builder returns,
 * Escenas.Rellenar gives the remaining null engine-type fields their own children and places each
 * GUITexture that still has no rectangle. So a builder sets only what must be shared, sized or
 * given a position.
 */
using UnityEngine;

/// <summary>The menu screens: driver profile, grid editor, standings, championship result, trophies,
/// the interstitial, practice circuits and the label-only option and car-development screens.</summary>
public static class EscenasMenus
{
	/// <summary>Each icon border lies on its icon; a hidden border is still tapped through its icon.</summary>
	[Escena("ESCENA_INTRODUCIR_NOMBRE_SESION")]
	static void IntroducirNombre()
	{
		GameObject go = Escenas.Objeto("LogicaEscenaSeleccionPiloto", typeof(LogicaEscenaSeleccionPiloto), typeof(PosicionadorHUDEscenaIntroducirNombre));
		LogicaEscenaSeleccionPiloto l = Escenas.Script<LogicaEscenaSeleccionPiloto>(go);
		l.nombre_piloto_grande = Escenas.Hijo(go, "nombre_piloto_grande", typeof(GUIText)).GetComponent<GUIText>();
		// The positioner gets the same GUIText as the logic, so both work on one label; left null,
		// Rellenar would give the positioner a separate child.
		Escenas.Script<PosicionadorHUDEscenaIntroducirNombre>(go).guitext_nombre_grande = l.nombre_piloto_grande;
		Escenas.Arrays(l, 5, "array_bordes_seleccion_iconos");
		for (int i = 0; i < 5; i++)
		{
			// Icon i sits 60 pixels right of icon i-1; for i = 2 the rectangle is (220, 400, 50,
			// 50). Its nonzero width keeps Rectangulo from moving it later.
			Rect r = new Rect(100 + i * 60, 400, 50, 50);
			l.array_bordes_seleccion_iconos[i].pixelInset = r;
			Escenas.Hijo(go, "icono_" + i, typeof(GUITexture)).GetComponent<GUITexture>().pixelInset = r;
		}
	}

	[Escena("ESCENA_CONFIGURACION_PARRILLA")]
	static void ConfiguracionParrilla()
	{
		GameObject go = Escenas.Objeto("LogicaEscenaConfiguracionParrilla", typeof(LogicaEscenaConfiguracionParrilla), typeof(PosicionadorPanelConfiguracionParrilla));
		LogicaEscenaConfiguracionParrilla l = Escenas.Script<LogicaEscenaConfiguracionParrilla>(go);
		PosicionadorPanelConfiguracionParrilla p = Escenas.Script<PosicionadorPanelConfiguracionParrilla>(go);
		// Eleven entries in each array, matching the eleven rows of swatches built below.
		Escenas.Arrays(l, 11, "array_guitext_nombres", "array_botones_escribir_nombres", "array_guitextures_colores_player_ia_seleccionados");
		Escenas.Arrays(p, 11, "array_fondos_cuadros_texto");
		// One row of 8 swatches a driver, laid out by the positioner and tapped through the logic.
		for (int k = 0; k < 11; k++)
		{
			// The field name is built from k, so both scripts must declare fields ending in 0 to
			// 10; GetField returns null for a missing one and the call after it throws.
			string fila = "array_guitextures_colores_player_ia_" + k;
			Escenas.Arrays(l, 8, fila);
			// The positioner gets the logic's array object itself, so both scripts hold the same
			// eight children rather than two sets.
			typeof(PosicionadorPanelConfiguracionParrilla).GetField(fila).SetValue(p, typeof(LogicaEscenaConfiguracionParrilla).GetField(fila).GetValue(l));
		}
	}

	[Escena("ESCENA_LISTADO_CLASIFICACION")]
	static void ListadoClasificacion()
	{
		// Only the scripts are added; their null engine-type fields get children from Rellenar.
		Escenas.Objeto("LogicaEscenaListadoClasificacion", typeof(LogicaEscenaListadoClasificacion), typeof(LogicaListadoClasificacion), typeof(TextoEscenaClasificacion));
	}

	[Escena("ESCENA_RESUMEN_CAMPEONATO")]
	static void ResumenCampeonato()
	{
		GameObject go = Escenas.Objeto("TextoEscenaResultadoCampeonato", typeof(TextoEscenaResultadoCampeonato));
		TextoEscenaResultadoCampeonato t = Escenas.Script<TextoEscenaResultadoCampeonato>(go);
		// Each text carries its own progressive-text script: descending on the message, ascending
		// on its shadow.
		t.guitext_mensaje_final_campeonato = Escenas.Hijo(go, "guitext_mensaje_final_campeonato", typeof(GUIText), typeof(EfectoTextoProgresivoDesc)).GetComponent<GUIText>();
		t.guitext_sombra_mensaje_final_campeonato = Escenas.Hijo(go, "guitext_sombra_mensaje_final_campeonato", typeof(GUIText), typeof(EfectoTextoProgresivoAsc)).GetComponent<GUIText>();
		t.guitext_mensaje_final_campeonato.fontSize = 30;
		t.guitext_sombra_mensaje_final_campeonato.fontSize = 30;
		// The effect scripts are reached through each text's own object, where the lines above
		// added them.
		Escenas.Script<EfectoTextoProgresivoDesc>(t.guitext_mensaje_final_campeonato.gameObject).smooth = 60;
		Escenas.Script<EfectoTextoProgresivoAsc>(t.guitext_sombra_mensaje_final_campeonato.gameObject).smooth = 60;
	}

	[Escena("ESCENA_TROFEOS")]
	static void Trofeos()
	{
		Escenas.Objeto("LogicaEscenaTrofeos", typeof(LogicaEscenaTrofeos));
		// The tag lets Camera.main find this camera.
		Escenas.Objeto("Main Camera", typeof(Camera)).tag = "MainCamera";
		Escenas.Script<PosicionadorPuntoTrofeo>(Escenas.Objeto("PuntoTrofeo", typeof(PosicionadorPuntoTrofeo))).distancia = 10;
	}

	[Escena("ESCENA_INTERMEDIA_INTERSTICIAL")]
	static void IntermediaIntersticial()
	{
		// One object with its script; everything else is left to Rellenar.
		Escenas.Objeto("EscenaIntermediaIntersticial", typeof(EscenaIntermediaIntersticial));
	}

	[Escena("ESCENA_CIRCUITOS")]
	static void Circuitos()
	{
		Escenas.Objeto("EscenaCircuitos", typeof(EscenaCircuitos));
	}

	[Escena("ESCENA_OPCIONES_ENTRENAMIENTO")]
	static void OpcionesEntrenamiento()
	{
		Escenas.Objeto("TextoEscenaOpcionesEntrenamiento", typeof(TextoEscenaOpcionesEntrenamiento));
	}

	[Escena("ESCENA_OPCIONES_POSICIONADO_PLAYER")]
	static void OpcionesPosicionadoPlayer()
	{
		Escenas.Objeto("TextoEscenaOpcionesPosicionadoPlayer", typeof(TextoEscenaOpcionesPosicionadoPlayer));
	}

	/// <summary>
	/// The five upgrade scenes differ only in the text script handed to Mejoras.
	/// </summary>
	[Escena("ESCENA_MEJORAS_MOTOR")]
	static void MejorasMotor() { Mejoras(typeof(TextoEscenaMejorasMotor)); }

	[Escena("ESCENA_MEJORAS_TRANSMISION")]
	static void MejorasTransmision() { Mejoras(typeof(TextoEscenaMejorasTransmision)); }

	[Escena("ESCENA_MEJORAS_NEUMATICOS")]
	static void MejorasNeumaticos() { Mejoras(typeof(TextoEscenaMejorasNeumaticos)); }

	[Escena("ESCENA_MEJORAS_SUSPENSION")]
	static void MejorasSuspension() { Mejoras(typeof(TextoEscenaMejorasSuspension)); }

	[Escena("ESCENA_MEJORAS_AERODINAMICA")]
	static void MejorasAerodinamica() { Mejoras(typeof(TextoEscenaMejorasAerodinamica)); }

	/// <summary>An upgrade screen: its labels, one stat caption of each kind.</summary>
	static void Mejoras(System.Type texto)
	{
		// The object takes the script's type name, and GetComponent(texto) below returns the
		// component just added.
		GameObject go = Escenas.Objeto(texto.Name, texto);
		// Each caption field becomes a one-element array holding a single child.
		Escenas.Arrays(go.GetComponent(texto), 1, "guitext_velocidad_maxima", "guitext_aceleracion", "guitext_agarre");
	}

	/// <summary>The car's stat bars with their numbers, the button columns (five upgrade areas, four
	/// setting panels), an upgrade carousel page and the brakes panel (three settings).</summary>
	[Escena("ESCENA_DESARROLLO_COCHE")]
	static void DesarrolloCoche()
	{
		GameObject go = Escenas.Objeto("DesarrolloCoche", typeof(BarrasEstadoCoche), typeof(PosicionadorHUDEstadoCoche), typeof(PosicionadorBotonesEscenaDesarrolloCoche));
		// Four number labels, one for each stat bar.
		Escenas.Arrays(Escenas.Script<BarrasEstadoCoche>(go), 4, "array_guitex_hud_numerico_barras_estado");
		// Five left-column button backgrounds and four right ones, both on the same positioner.
		Escenas.Arrays(Escenas.Script<PosicionadorBotonesEscenaDesarrolloCoche>(go), 5, "fondo_botones_izquierda");
		Escenas.Arrays(Escenas.Script<PosicionadorBotonesEscenaDesarrolloCoche>(go), 4, "fondo_botones_derecha");
		// The carousel's references all come from Rellenar.
		Escenas.Objeto("PanelCarrouselMejora", typeof(PosicionadorPanelCarrouselMejoraCoche));
		PosicionadorPanelAjustesCoche a = Escenas.Script<PosicionadorPanelAjustesCoche>(Escenas.Objeto("PanelAjustesFrenos", typeof(PosicionadorPanelAjustesCoche)));
		// This panel is the brakes one, so each of its three arrays gets three entries, one per
		// setting.
		a.tipo_panel_configuracion = TipoPanelConfiguracionCoche.ajustes_frenos;
		Escenas.Arrays(a, 3, "array_textos_info", "array_textos_valor", "array_fondos_barras");
	}
}
