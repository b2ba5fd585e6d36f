/*
 * Covers the screens before a race: the car shop's purchases and money limits, the rule that stops
 * a championship start without a tyre kit, the race options with the weather forecast, and the
 * pre-race overview that starts the next circuit. Stored settings are set before a scene is loaded
 * so that the scene reads them when it starts.
 */
using UnityEngine;
using Xunit;

/// <summary>The screens before a race: the car setup shop, the race options with the forecast and the
/// pre-race overview with its stage panel.</summary>
public class Previas
{
	/// <summary>
	/// GameObject.Find returns null for a missing object, so this throws when the named texture is
	/// not in the scene.
	/// </summary>
	private static GUITexture Textura(string nombre)
	{
		return GameObject.Find(nombre).GetComponent<GUITexture>();
	}

	[Fact]
	public void LaTiendaCobraDelDineroDelJuegoHastaElTopeYRechazaLoQueNoCubre()
	{
		Anfitrion.Iniciar();
		// A first run starts with the default money, which buys no upgrade.
		Anfitrion.Cargar("ESCENA_CONFIGURACION_MONOPLAZA");
		// With the default money the upgrade is refused: the level stays 0 and the money reads
		// "$0".
		Anfitrion.Tocar("boton_mejorar_engine");
		Assert.Equal(0, PlayerPrefs.GetInt("MejorasEngine"));
		Assert.Equal("$0", Anfitrion.Texto("texto_dinero"));
		// Reloading after setting 30000 money and engine level 3 makes the scene read the new
		// values.
		Anfitrion.Pref("Money", "30000");
		Anfitrion.Pref("MejorasEngine", "3");
		Anfitrion.Cargar("ESCENA_CONFIGURACION_MONOPLAZA");
		Anfitrion.Tocar("boton_flecha_izquierda");
		// Of two taps only one is bought, so level 4 is the highest engine level, and its bar at
		// index 3 turns grey.
		Anfitrion.Tocar("boton_mejorar_engine");
		Anfitrion.Tocar("boton_mejorar_engine");
		Assert.Equal(4, PlayerPrefs.GetInt("MejorasEngine"));
		Assert.Equal(Color.grey, Textura("array_barras_mejoras_engine_3").color);
		// The two kits use up the money, so the aerodynamics upgrade is refused and stays 0.
		Anfitrion.Tocar("boton_comprar_kit_neumaticos");
		Anfitrion.Tocar("boton_comprar_kit_carroceria");
		Anfitrion.Tocar("boton_mejorar_aerodinamica");
		Assert.Equal(0, VariablesGlobales.GetDinero());
		Assert.Equal("0$", Anfitrion.Texto("texto_dinero"));
		Assert.Equal("x2", Anfitrion.Texto("guitext_kit_carroceria"));
		Assert.Equal(0, PlayerPrefs.GetInt("MejorasAerodinamica"));
		Anfitrion.Tocar("boton_iniciar_carrera");
		// Car 7 is the one chosen by the earlier left-arrow tap.
		Assert.Equal(7, VariablesGlobales.coche_seleccionado);
		Assert.Equal("MENU_OPCIONES_CLIMA_CARRERA", Motor.EscenaActual);
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void SinKitEnElMundialLaTiendaAvisaAntesDeCorrer()
	{
		Anfitrion.Iniciar();
		// With no tyre kit, starting leads to the kit alert scene instead of the race options.
		Anfitrion.Pref("KitNeumaticos", "0");
		Anfitrion.Cargar("ESCENA_CONFIGURACION_MONOPLAZA");
		Anfitrion.Tocar("boton_iniciar_carrera");
		Assert.Equal("ESCENA_MENSAJE_ALERTA_KITS", Motor.EscenaActual);
	}

	[Fact]
	public void LasOpcionesMarcanLoElegidoYElPronosticoMuestraLaLluviaPrevista()
	{
		Anfitrion.Iniciar();
		// Seed 2 fixes the random weather: rainy but not yet raining. The forecast minutes are
		// floor(tiempo_inicio_lluvia / 60 * 5), so for example 90 gives 7 min.
		Random.InitState(2);
		Anfitrion.Cargar("MENU_OPCIONES_CLIMA_CARRERA");
		Assert.Equal(Clima.lluvioso, VariablesGlobales.clima);
		Assert.False(VariablesGlobales.lloviendo);
		Assert.Equal(TextoJuego.info_condiciones_climaticas_futuras + " " + Mathf.FloorToInt(VariablesGlobales.tiempo_inicio_lluvia / 60 * 5) + " min", Anfitrion.Texto("guitext_tiempo_previsto"));
		Assert.Equal("Track Temp " + (int)VariablesGlobales.temperatura_pista + "º C", Anfitrion.Texto("guitext_temperatura_pista"));
		// Twenty laps set the multiplier to 0.5, hard difficulty is stored as 1 and disabled
		// off-track drifting as 0, and only the chosen markers are enabled.
		Anfitrion.Tocar("boton_20_vuelta");
		Anfitrion.Tocar("boton_dificultad_dificil");
		Anfitrion.Tocar("boton_desactivar_derrapes_fuera_pista");
		Assert.Equal(20, VariablesGlobales.numero_vueltas_seleccionadas);
		Assert.Equal(0.5f, VariablesGlobales.multiplicador_vueltas);
		Assert.Equal(1, PlayerPrefs.GetInt("Dificultad"));
		Assert.Equal(0, PlayerPrefs.GetInt("DerrapeFueraPista"));
		Assert.False(Textura("simbolo_activo_10_vuelta").enabled);
		Assert.True(Textura("simbolo_activo_dificultad_dificil").enabled);
		Assert.True(Textura("simbolo_activo_desactivar_derrapes_fuera_pista").enabled);
		// Background 1 sits one margin above background 0, whatever their heights.
		PosicionadorMenuEscenaPrecarga fondos = Anfitrion.Script<PosicionadorMenuEscenaPrecarga>("LogicaEscenaPrecarga");
		// With a height of 300 and a screen 1000 high, the margin is 20, so background 1 lands 320
		// above background 0.
		fondos.fondo_generico_0.pixelInset = new Rect(0, 0, 200, 300);
		fondos.Awake();
		Assert.Equal(fondos.fondo_generico_0.pixelInset.y + 300 + Screen.height * 0.02f, fondos.fondo_generico_1.pixelInset.y);
		Anfitrion.Tocar("boton_continuar");
		Assert.Equal("ESCENA_PREVIA_PARTIDA", Motor.EscenaActual);
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void LaPreviaMuestraElGPYSuPanelYArrancaElCircuito()
	{
		Anfitrion.Iniciar();
		// Circuit index 3 is Canada: index 2 shows as completed, index 3 flashes, and the stage
		// panel numbers it 4.
		Anfitrion.Pref("CircuitoSiguienteMundial", "3");
		Anfitrion.Cargar("ESCENA_PREVIA_PARTIDA");
		Assert.Equal("Canada", Anfitrion.Texto("guitext_proxima_carrera"));
		Assert.NotNull(GameObject.Find("array_iconos_mapas_completados_2"));
		Assert.Null(GameObject.Find("array_iconos_mapas_2"));
		Assert.True(GameObject.Find("array_iconos_mapas_3").GetComponent<IluminacionPeriodicaGUITexture>().enabled);
		Anfitrion.Tocar("boton_informacion_etapa");
		// Opening the panel removes the next-race text until the panel is closed.
		Assert.Null(Anfitrion.Texto("guitext_proxima_carrera"));
		Assert.Equal("4", Anfitrion.Texto("guitext_numero_informacion_etapa"));
		Assert.Equal("Canada", Anfitrion.Texto("guitext_pais_informacion_etapa"));
		Assert.Equal(TextoJuego.boton_aceptar, Anfitrion.Texto("guitext_boton_cerrar_panel"));
		LogicaPanelInformacionEtapa panel = GameObject.Find("panel_informacion_etapa").GetComponent<LogicaPanelInformacionEtapa>();
		Assert.Same(panel.texturas_iconos_etapas[1], panel.icono_pais.texture);
		Anfitrion.Tocar("boton_cerrar_panel");
		// The panel is only destroyed after the half-second wait following the close tap.
		Anfitrion.Esperar(0.5f);
		Assert.Null(GameObject.Find("panel_informacion_etapa"));
		Assert.Equal("Canada", Anfitrion.Texto("guitext_proxima_carrera"));
		Anfitrion.Tocar("boton_iniciar_rally");
		Assert.Equal("CIRCUITO_CANADA", Motor.EscenaActual);
	}
}
