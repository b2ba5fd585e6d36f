/*
 * Plays race scenes end to end on the headless host and checks what the game scripts leave in HUD
 * texts, in VariablesGlobales statics and in PlayerPrefs. Each test calls Anfitrion.Iniciar and
 * loads a scene with Cargar, most after seeding prefs with Pref. It then moves time with Esperar,
 * presses buttons with Tocar, fires checkpoint triggers with Disparar or acts on cars with Vuelta,
 * Chocar and Velocidad before asserting. Paso keeps the player and two rivals crossing checkpoints
 * in a fixed order and rhythm. All but one test end by requiring Motor.Errores to be empty.
 */
using UnityEngine;
using Xunit;

/// <summary>The race: the grid, a championship GP to the flag or to a retirement, the GP summary, the
/// quick lap, qualifying and the race HUD.</summary>
public class Carrera
{
	/// <summary>
	/// The tests treat marker Punto_n as grid slot n, from 1 to 12. The stub's GameObject.Find
	/// returns only active objects, so a missing or inactive marker makes the .transform access
	/// throw NullReferenceException.
	/// </summary>
	static Vector3 Punto(int n)
	{
		return GameObject.Find("Punto_" + n).transform.position;
	}

	/// <summary>The player passes checkpoint k (1 to 10): rival 0 a checkpoint ahead just before, rival 1
	/// just after; then the rest of three seconds.</summary>
	static void Paso(int k)
	{
		// k % 10 + 1 puts rival 0 one checkpoint ahead and wraps after ten. For k = 3 it fires
		// checkpoint 4, and for k = 10 it fires checkpoint 1. Rival 0 fires before the player and
		// rival 1 after, so the crossing order is fixed.
		Anfitrion.Disparar("Posicionador_" + (k % 10 + 1) + "_Player_IA_0", "Player_IA_0");
		Anfitrion.Disparar("Posicionador_" + k + "_Player", "Player");
		Anfitrion.Disparar("Posicionador_" + k + "_Player_IA_1", "Player_IA_1");
		// Subtracting three FRAME lets the three triggers and the wait fill three seconds
		// together, so ten Paso calls make a 30 s lap.
		Anfitrion.Esperar(3f - 3 * Anfitrion.FRAME);
	}

	[Fact]
	public void LaParrillaPoneAlJugadorEnSuPuestoYALosOnceRivalesConSusNombresColoresYMotores()
	{
		Anfitrion.Iniciar();
		Anfitrion.Pref("Dificultad", "1");
		// Rival j reads the pref with suffix j + 1: NombrePilotoIA_3 is expected below as the name
		// of Player_IA_2.
		Anfitrion.Pref("NombrePilotoIA_3", "Ana");
		Anfitrion.Pref("ColorCocheIA_3", "5");
		Anfitrion.Cargar("ESCENA_PREVIA_PARTIDA");
		// The grid slot that qualifying leaves.
		VariablesGlobales.posicion_salida_player = 4;
		Anfitrion.Tocar("boton_iniciar_rally");
		Assert.Equal(Punto(5), Anfitrion.Buscar("Player").transform.position);
		// Expected torque falls with the rival index, from 250 for rival 0 to 202 for rival 10.
		// The colour list gives the expected body material for each rival in the same order.
		int[] motores = { 250, 242, 234, 229, 224, 220, 216, 212, 208, 204, 202 };
		string[] colores = { "Rojo", "Azul", "Blanco", "Negro", "Morado", "Blanco", "Amarillo", "Verde", "Rojo", "Azul", "Gris" };
		for (int j = 0; j < 11; j++)
		{
			GameObject ia = Anfitrion.Buscar("Player_IA_" + j);
			ControlMonoplazaIA control = ia.GetComponent<ControlMonoplazaIA>();
			// Each rival is looked up by its Player_IA_j string yet must be named PlayerIA, the
			// name the quick-lap test expects to find nowhere.
			Assert.Equal("PlayerIA", ia.name);
			// For example, j = 3 goes to Punto_4 and j = 4 to Punto_6, skipping the player's
			// Punto_5.
			Assert.Equal(Punto(j < 4 ? j + 1 : j + 2), ia.transform.position);
			Assert.Equal(motores[j], control.engine_torque_base);
			Assert.Equal(j == 2 ? "Ana" : VariablesGlobales.array_nombres_pilotos_predeterminados[j], control.GetNombrePiloto());
			Assert.Equal("MaterialesIA/" + colores[j], ia.transform.Find("Mesh/Carroceria").renderer.material.name);
		}
		Assert.Empty(Motor.Errores);

		// With no slot chosen (-1) the player gets a random one and the rivals the other eleven.
		Anfitrion.Cargar("CIRCUITO_AUSTRALIA");
		// Each of points 1 to 12 must hold exactly one car from EscenaCircuito.COCHES, so no two
		// cars share a slot wherever the random slot lands.
		for (int n = 1; n <= 12; n++)
		{
			int coches = 0;
			foreach (string tag in EscenaCircuito.COCHES)
				if (Anfitrion.Buscar(tag).transform.position == Punto(n))
					coches++;
			Assert.Equal(1, coches);
		}
	}

	[Fact]
	public void UnGPDelMundialSaleTrasLaCuentaCuentaVueltasYPuestoYPuntuaAlCruzarLaMeta()
	{
		Anfitrion.Iniciar();
		Anfitrion.Pref("Money", "1000");
		Anfitrion.Pref("CircuitoSiguienteMundial", "2");
		Anfitrion.Pref("PuntosTotalesGlobales", "7");
		Anfitrion.Pref("NombrePiloto", "Lia");
		Anfitrion.Cargar("CIRCUITO_CHINA");
		GestionarSalida salida = Anfitrion.Script<GestionarSalida>("GameLogic");
		// At 4.5 s the countdown still shows 1 and the start is held. At 5 s it reads GO! and the
		// start is allowed, which is why the later tests wait 6 s before driving.
		Anfitrion.Esperar(4.5f);
		Assert.False(salida.GetSalidaPermitida());
		Assert.Equal("1", Anfitrion.Texto("texto_mensaje"));
		Anfitrion.Esperar(0.5f);
		Assert.True(salida.GetSalidaPermitida());
		Assert.Equal("GO!", Anfitrion.Texto("texto_mensaje"));

		// Rival 0 takes the start line first and stays a checkpoint ahead; rival 1 follows the player.
		Anfitrion.Disparar("Posicionador_1_Player_IA_0", "Player_IA_0");
		// The wait is shortened by one FRAME so that this single trigger plus the wait also spans
		// 3 s, keeping the Paso rhythm.
		Anfitrion.Esperar(3f - Anfitrion.FRAME);
		// Ninety calls make nine rounds of checkpoints 1 to 10. After them the HUD reads lap 9 of
		// 10, with the player second behind rival 0.
		for (int paso = 0; paso < 90; paso++)
			Paso(paso % 10 + 1);
		Assert.Equal("Lap 9|10 Pos 2", Anfitrion.Texto("hud_posicion_y_vueltas"));
		// Checkpoint 1 opens the tenth lap, which brings up the last-lap message.
		Paso(1);
		Assert.Equal(TextoJuego.ultima_vuelta, Anfitrion.Texto("texto_mensaje"));
		Assert.Equal("Lap 10|10 Pos 2", Anfitrion.Texto("hud_posicion_y_vueltas"));
		for (int k = 2; k <= 10; k++)
			Paso(k);
		// Checkpoints 2 to 10 of the last lap do not end the race; only the next checkpoint 1 is
		// the flag.
		Assert.False(Anfitrion.Script<GameLogic>("GameLogic").GetFinalCarrera());
		Paso(1);
		Assert.Equal("Finish  2 nd", Anfitrion.Texto("texto_mensaje"));
		// The last-race position counts from zero, so 1 means second. The grid slot goes back to
		// -1, the no-slot value that the grid test relies on.
		Assert.Equal(1, VariablesGlobales.posicion_player_ultima_carrera);
		Assert.Equal(-1, VariablesGlobales.posicion_salida_player);
		// Index 0 holds the player's 18 for second place; the 25 and 15 at indices 1 and 2 go with
		// the podium of Max, Lia and Nitro. The season total rises from 7 to 7 + 18 = 25, and the
		// next circuit stays 2 until the summary loads.
		Assert.Equal(18, PlayerPrefs.GetInt("PUNTUACION_PLAYER_0_CIRCUITO_2"));
		Assert.Equal(25, PlayerPrefs.GetInt("PUNTUACION_PLAYER_1_CIRCUITO_2"));
		Assert.Equal(15, PlayerPrefs.GetInt("PUNTUACION_PLAYER_2_CIRCUITO_2"));
		Assert.Equal(25, PlayerPrefs.GetInt("PuntosTotalesGlobales"));
		Assert.Equal(2, PlayerPrefs.GetInt("CircuitoSiguienteMundial"));

		// About 2.5 s after the flag the summary scene has loaded, moved the calendar to circuit 3
		// and set Estado_Mundial to 1, while the closing-GP test expects 2.
		Anfitrion.Esperar(2.5f);
		Assert.Equal("ESCENA_RESUMEN_GP", Motor.EscenaActual);
		Assert.Equal(3, PlayerPrefs.GetInt("CircuitoSiguienteMundial"));
		Assert.Equal(1, PlayerPrefs.GetInt("Estado_Mundial"));
		Assert.Equal(1, PlayerPrefs.GetInt("CarrerasDisputadas"));
		Assert.Equal(1, PlayerPrefs.GetInt("SegundosPuestos"));
		Assert.Equal(0, PlayerPrefs.GetInt("Abandonos"));
		// Second place pays 50000, so Money goes from 1000 to 1000 + 50000 = 51000.
		Assert.Equal(51000, PlayerPrefs.GetInt("Money"));
		Assert.Equal(TextoJuego.dinero_ganado + ": $50000", Anfitrion.Texto("guitext_dinero_conseguido"));
		Assert.Equal(TextoJuego.dinero_total + ": $51000", Anfitrion.Texto("guitext_dinero_total"));
		Assert.Equal(TextoJuego.posicion + ": 2", Anfitrion.Texto("guitext_posicion"));
		Assert.Equal(TextoJuego.puntos_conseguidos + ": 18", Anfitrion.Texto("guitext_puntos"));
		Assert.Equal("Max", Anfitrion.Texto("guitext_primero"));
		Assert.Equal("Lia", Anfitrion.Texto("guitext_segundo"));
		Assert.Equal("Nitro", Anfitrion.Texto("guitext_tercero"));
		// In mid-championship this button opens the standings list. After the won final GP in the
		// summary test it opens the championship summary instead.
		Anfitrion.Tocar("boton_clasificacion");
		Assert.Equal("ESCENA_LISTADO_CLASIFICACION", Motor.EscenaActual);
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void AbandonarElUltimoGPEsUnDNFSinPuntosNiPremioYCierraElMundial()
	{
		Anfitrion.Iniciar();
		Anfitrion.Pref("Money", "1000");
		// With circuit 17 next, the retirement resets the next circuit to 0 and sets
		// Estado_Mundial to 2.
		Anfitrion.Pref("CircuitoSiguienteMundial", "17");
		Anfitrion.Cargar("CIRCUITO_BRASIL");
		Anfitrion.Esperar(6f);
		// One Vuelta after the start shows lap 1 of 10 in first place; the retirement then comes
		// through the settings menu.
		Anfitrion.Vuelta("Player");
		Anfitrion.Esperar(0.5f);
		Assert.Equal("Lap 1|10 Pos 1", Anfitrion.Texto("hud_posicion_y_vueltas"));
		Anfitrion.Tocar("boton_menu_ajustes");
		Anfitrion.Tocar("boton_abandonar");
		// Retiring ranks the player 12th at once and writes 0 points for circuit 17. The summary 5
		// s later pays nothing, leaving Money at 1000.
		Assert.Equal("Finish  12 th", Anfitrion.Texto("texto_mensaje"));
		Assert.Equal(0, PlayerPrefs.GetInt("PUNTUACION_PLAYER_0_CIRCUITO_17"));
		Anfitrion.Esperar(5f);
		Assert.Equal("ESCENA_RESUMEN_GP", Motor.EscenaActual);
		Assert.Equal(2, PlayerPrefs.GetInt("Estado_Mundial"));
		Assert.Equal(0, PlayerPrefs.GetInt("CircuitoSiguienteMundial"));
		Assert.Equal(1, PlayerPrefs.GetInt("Abandonos"));
		Assert.Equal(TextoJuego.dinero_ganado + ": $0", Anfitrion.Texto("guitext_dinero_conseguido"));
		Assert.Equal(TextoJuego.posicion + ": 12", Anfitrion.Texto("guitext_posicion"));
		Assert.Equal(TextoJuego.puntos_conseguidos + ": 0", Anfitrion.Texto("guitext_puntos"));
		Assert.Equal(1000, PlayerPrefs.GetInt("Money"));
		Assert.False(VariablesGlobales.campeonato_ganado);
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void UnChoqueMortalTambienEsUnDNFSinPremio()
	{
		Anfitrion.Iniciar();
		Anfitrion.Pref("Money", "1000");
		Anfitrion.Cargar("CIRCUITO_AUSTRALIA");
		Anfitrion.Esperar(6f);
		// A Chocar with 90 against rival 0 ends the player's race with the zero-based position 11,
		// that is twelfth. The summary after 5.1 s pays $0.
		Anfitrion.Chocar("Player", "Player_IA_0", 90f);
		Assert.Equal(11, VariablesGlobales.posicion_player_ultima_carrera);
		Anfitrion.Esperar(5.1f);
		Assert.Equal("ESCENA_RESUMEN_GP", Motor.EscenaActual);
		Assert.Equal(TextoJuego.dinero_ganado + ": $0", Anfitrion.Texto("guitext_dinero_conseguido"));
		Assert.Equal(1000, PlayerPrefs.GetInt("Money"));
	}

	[Fact]
	public void ElResumenDelUltimoGPPagaMuestraElPodioYConElTituloLlevaAlCampeonato()
	{
		Anfitrion.Iniciar();
		Anfitrion.Pref("Money", "1000");
		// These prefs give the player 25 on circuit 5 against 18 at index 4. With Estado_Mundial
		// at 2, the summary is expected to add a title, so CampeonatosGanados becomes 1.
		Anfitrion.Pref("Estado_Mundial", "2");
		Anfitrion.Pref("PUNTUACION_PLAYER_0_CIRCUITO_5", "25");
		Anfitrion.Pref("PUNTUACION_PLAYER_4_CIRCUITO_5", "18");
		Anfitrion.Pref("NombrePiloto", "Lia");
		Anfitrion.Pref("IndiceIconoPlayer", "2");
		// A device's statics: the player won the last race, then rivals 1 and 2.
		Anfitrion.Cargar("ESCENA_RESUMEN_GP");
		EscenaResumenGP resumen = Anfitrion.Script<EscenaResumenGP>("EscenaResumenGP");
		Assert.Equal(101000, VariablesGlobales.GetDinero());
		Assert.Equal(TextoJuego.dinero_total + ": $101000", Anfitrion.Texto("guitext_dinero_total"));
		Assert.Equal(TextoJuego.posicion + ": 1", Anfitrion.Texto("guitext_posicion"));
		Assert.Equal(TextoJuego.puntos_conseguidos + ": 25", Anfitrion.Texto("guitext_puntos"));
		// First place brings the gold cup and the player's icon picked by IndiceIconoPlayer 2. The
		// third place shows the rivals' icon at index 1.
		Assert.Same(resumen.copa_oro, resumen.guitexture_fondo_copa.texture);
		Assert.Same(resumen.array_texturas_iconos_player[2], resumen.guitexture_primero.texture);
		Assert.Same(resumen.array_texturas_iconos_ia[1], resumen.guitexture_tercero.texture);
		Assert.Equal("Lia", Anfitrion.Texto("guitext_primero"));
		Assert.Equal("Max", Anfitrion.Texto("guitext_segundo"));
		Assert.Equal(1, VariablesGlobales.GetCampeonatosGanados());
		// guitext_dinero is checked only after a second, while the other money text is checked at
		// once.
		Anfitrion.Esperar(1f);
		Assert.Equal("$101000", Anfitrion.Texto("guitext_dinero"));
		Anfitrion.Tocar("boton_clasificacion");
		Assert.Equal("ESCENA_RESUMEN_CAMPEONATO", Motor.EscenaActual);
		Assert.Equal(TextoJuego.mensaje_final_campeonato_ganado, Anfitrion.Texto("guitext_mensaje_final_campeonato"));
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void LaVueltaRapidaDesdeElMenuCronometraCadaVueltaYMuestraLaMejor()
	{
		Anfitrion.Iniciar();
		Anfitrion.Cargar("MENU_PRINCIPAL");
		// This menu path starts a quick lap on CIRCUITO_AUSTRALIA with no rival named PlayerIA and
		// no position HUD text.
		Anfitrion.Tocar("boton_consigue_vuelta_rapida");
		Anfitrion.Tocar("boton_iniciar_carrera");
		Anfitrion.Tocar("boton_continuar");
		Anfitrion.Tocar("boton_iniciar_rally");
		Assert.Equal("CIRCUITO_AUSTRALIA", Motor.EscenaActual);
		Assert.Null(GameObject.Find("PlayerIA"));
		Assert.Null(Anfitrion.Texto("hud_posicion_y_vueltas"));
		Anfitrion.Esperar(6f);
		Assert.Equal("Time lap: 00:01", Anfitrion.Texto("hud_crono"));
		Anfitrion.Vuelta("Player");
		Anfitrion.Vuelta("Player");
		// At this point only the first lap, timed from the start, is done, so the best time sits
		// between 31 and 31.5 s. The 30 s lap that follows replaces it.
		Assert.InRange(VariablesGlobales.tiempo_vuelta_rapida, 31f, 31.5f);
		Anfitrion.Vuelta("Player");
		Anfitrion.Esperar(3f);
		Anfitrion.Disparar("Posicionador_1_Player", "Player");
		// The first lap runs from the start, the second is 30 s, the third 33 s.
		Assert.Equal(3, VariablesGlobales.numero_total_vuelta_rapida);
		// The precision argument 2 compares to two decimal places. The regex reads the best lap as
		// minutes:seconds:hundredths and accepts 00:29:99 or 00:30:00, since a float near 30 can
		// print either way.
		Assert.Equal(30f, VariablesGlobales.tiempo_vuelta_rapida, 2);
		Assert.Matches("^Best lap: 00:(29:99|30:00)$", Anfitrion.Texto("hud_vuelta_rapida"));
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void LaClasificacionListaLosTiemposDeLaIAYTrasCuatroVueltasDaElPuestoDeSalida()
	{
		Anfitrion.Iniciar();
		// With circuit 11 next, the start button loads CIRCUITO_ITALIA, and NombrePilotoIA_2 names
		// rival 1, listed second.
		Anfitrion.Pref("CircuitoSiguienteMundial", "11");
		Anfitrion.Pref("NombrePilotoIA_2", "Ana");
		Anfitrion.Cargar("ESCENA_PREVIA_PARTIDA");
		// No screen of the code sets this mode; set as the grid-position screen would.
		VariablesGlobales.modo_juego = "CLASIFICACION";
		Anfitrion.Tocar("boton_iniciar_rally");
		Assert.Equal("CIRCUITO_ITALIA", Motor.EscenaActual);
		Anfitrion.Esperar(0.2f);
		Assert.Equal("RACE\nCLASSIFICATION", Anfitrion.Texto("texto_mensaje"));
		// Rival times must come sorted: rival 0 at exactly 51 s and each next rival 0.2 to 0.6 s
		// slower, so the list runs from Max first to Marcus last.
		float[] tiempos = VariablesGlobales.array_tiempos_clasificacion_ia;
		Assert.Equal(51f, tiempos[0]);
		for (int i = 1; i < 11; i++)
			Assert.InRange(tiempos[i] - tiempos[i - 1], 0.2f, 0.6f);
		string listado = Anfitrion.Texto("hud_listado_tiempos_clasificacion");
		// Each line holds a two-digit place, the time as minutes:seconds:hundredths inside a
		// yellow color tag, two spaces and the name; 51 s prints as 00:51:00.
		Assert.StartsWith("01  <color=#ffff00>00:51:00</color>  Max\n02  <color=#ffff00>00:51:", listado);
		Assert.Contains("</color>  Ana\n03  ", listado);
		Assert.EndsWith("</color>  Marcus\n", listado);

		Anfitrion.Esperar(6f);
		// Four laps of 51.2 s: only rival 0's 51 s beats them.
		for (int cruce = 0; cruce < 40; cruce++)
		{
			// Crossings 10, 20 and 30 close laps 1 to 3, each ten checkpoints of 5.12 s, that is
			// 51.2 s. Crossing 15 falls in lap 2, and the HUD pads the lap total to two
			// characters.
			Anfitrion.Disparar("Posicionador_" + (cruce % 10 + 1) + "_Player", "Player");
			Anfitrion.Esperar(5.12f - Anfitrion.FRAME);
			if (cruce == 15)
				Assert.StartsWith("Lap 2| 4\nTime lap: 00:", Anfitrion.Texto("hud_crono"));
		}
		// Until the fourth lap closes no slot is set. The closing trigger gives zero-based slot 1,
		// second place, and 5 s later the main menu loads.
		Assert.Equal(-1, VariablesGlobales.posicion_salida_player);
		Anfitrion.Disparar("Posicionador_1_Player", "Player");
		Assert.Equal(1, VariablesGlobales.posicion_salida_player);
		Assert.Equal("2 nd\nFinish Classification", Anfitrion.Texto("texto_mensaje"));
		Anfitrion.Esperar(5f);
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void ElHUDMuestraVelocidadMarchaRevolucionesNeumaticoGasolinaDanosYTiempo()
	{
		Anfitrion.Iniciar();
		// Seeding Random with 2 makes the weather picks repeatable. The asserts below expect
		// texture 1 for the current weather and 2 for the forecast.
		UnityEngine.Random.InitState(2);
		Anfitrion.Cargar("MENU_OPCIONES_CLIMA_CARRERA");
		Anfitrion.Tocar("boton_continuar");
		Anfitrion.Tocar("boton_iniciar_rally");
		GUICarrera gui = Anfitrion.Script<GUICarrera>("GameLogic");
		Assert.Same(gui.array_texturas_tiempo_meteorologico[1], gui.hud_tiempo_actual.texture);
		Assert.Same(gui.array_texturas_tiempo_meteorologico[2], gui.hud_tiempo_previsto.texture);
		// The forecast minutes are floor(tiempo_inicio_lluvia / 60 * 5); for example, a value of
		// 120 gives 10 min.
		Assert.Equal(TextoJuego.info_condiciones_climaticas_futuras + " " + Mathf.FloorToInt(VariablesGlobales.tiempo_inicio_lluvia / 60 * 5) + " min", Anfitrion.Texto("texto_tiempo_previsto"));
		Assert.Equal("Lap 1|10 Pos 12", Anfitrion.Texto("hud_posicion_y_vueltas"));
		// The RPM bar sits in the middle of its background.
		Assert.Equal(gui.hud_fondo_barra_rpm.pixelInset.y + 4f, gui.hud_barra_rpm.pixelInset.y);

		Anfitrion.Esperar(6f);
		// Held at 180 for 20 s, the player is expected in gear 3. The numeric RPM shows twice
		// GetRpm, floored, and the bar width is 200 * rpm / 8000, so 4000 rpm gives a width of
		// 100.
		Anfitrion.Velocidad("Player", 180f);
		Anfitrion.Esperar(20f);
		GameObject player = Anfitrion.Buscar("Player");
		float rpm = player.GetComponent<RPM>().GetRpm();
		Assert.Equal("180 Km/h", Anfitrion.Texto("hud_velocimetro"));
		Assert.Equal("3", Anfitrion.Texto("hud_marcha"));
		Assert.Equal(Mathf.FloorToInt(rpm * 2) + " rpm", Anfitrion.Texto("hud_indicador_numerico_rpm"));
		Assert.Equal(200f * rpm / 8000, gui.hud_barra_rpm.pixelInset.width, 3);
		// Stopped, the tyres and the fuel keep their state, and the HUD catches up.
		Anfitrion.Velocidad("Player", 0f);
		Anfitrion.Esperar(1f);
		float neumaticos = player.GetComponent<Neumaticos>().GetEstadoNeumaticos();
		Assert.InRange(neumaticos, 80f, 99f);
		// The wear texture index is 100 minus the floored tyre state; for example, 87.4 gives
		// index 13.
		Assert.Same(gui.array_texturas_desgaste_neumaticos[100 - Mathf.FloorToInt(neumaticos)], gui.hud_desgaste_neumaticos.texture);
		// Index 0 of the mounted-tyre textures goes with the super-soft tyre text.
		Assert.Same(gui.array_texturas_tipo_neumatico_montado[0], gui.hud_tipo_neumatico.texture);
		Assert.Equal(TextoJuego.info_neumaticos_super_blandos, Anfitrion.Texto("texto_neumatico_montado"));
		float gasolina = player.GetComponent<DepositoGasolina>().GetEstadoDepositoGasolina();
		Assert.InRange(gasolina, 90f, 99f);
		// The fuel bar is 0.46 wide per percent, checked to one decimal: 95 gives 43.7.
		Assert.Equal(0.46f * gasolina, gui.barra_estado_deposito_gasolina.pixelInset.width, 1);
		Assert.Equal("100%", Anfitrion.Texto("texto_porcentaje_damage_carroceria"));
		// Ten calls to ModificarEstadoImpactos take the bodywork from 100% to 30%. The HUD text is
		// read after 0.5 s so it has time to update.
		for (int k = 0; k < 10; k++)
			player.GetComponent<Carroceria>().ModificarEstadoImpactos();
		Anfitrion.Esperar(0.5f);
		Assert.Equal("30%", Anfitrion.Texto("texto_porcentaje_damage_carroceria"));
		Assert.Empty(Motor.Errores);
	}
}
