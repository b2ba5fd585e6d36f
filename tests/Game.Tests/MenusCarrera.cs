/*
 * Drives the race menus through the Anfitrion host: each test calls Iniciar, loads a scene, waits,
 * taps buttons, then checks the time scale, listener volume, scene objects, stored settings and
 * the scene that gets loaded. Opening strategy or settings pauses the game, and accepting or
 * continuing resumes it. The pit-stop and abandon tests also cover what happens after the menu
 * closes: the pit service, its limit on re-entry, and the scene that loads after a race is left.
 */
using UnityEngine;
using Xunit;

/// <summary>The menus of a race: strategy, pit stop, pause and settings.</summary>
public class MenusCarrera
{
	/// <summary>From the main menu to a quick-lap race: the quick-lap button, the car shop, the options, the start.</summary>
	static void VueltaRapidaDesdeElMenu()
	{
		// The four taps follow the screens in the order they appear, so each button is only
		// present once the previous tap has loaded its screen.
		Anfitrion.Tocar("boton_consigue_vuelta_rapida");
		Anfitrion.Tocar("boton_iniciar_carrera");
		Anfitrion.Tocar("boton_continuar");
		Anfitrion.Tocar("boton_iniciar_rally");
	}

	[Fact]
	public void LaEstrategiaPausaLaCarreraYAlAceptarAplicaLaEleccion()
	{
		Anfitrion.Iniciar();
		Anfitrion.Cargar("CIRCUITO_AUSTRALIA");
		Anfitrion.Esperar(6f);
		Anfitrion.Tocar("boton_estrategia");
		// Opening strategy pauses the game: time scale and listener volume drop to zero, the "gui"
		// object is gone and the Controles script on GameLogic is disabled.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(GameObject.Find("MenuEstrategia").activeInHierarchy);
		Assert.Null(GameObject.Find("gui"));
		Assert.False(Anfitrion.Script<Controles>("GameLogic").enabled);

		// Tyre choice 4, engine map 0 and setup 2: the asserts after accepting show that map index
		// 0 becomes conservador and setup index 2 becomes curvas.
		Anfitrion.Tocar("array_fondos_base_neumaticos_4");
		Anfitrion.Tocar("array_botones_mapa_motor_0");
		Anfitrion.Tocar("array_botones_reglajes_2");
		Anfitrion.Tocar("boton_aceptar");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Null(GameObject.Find("MenuEstrategia"));
		Assert.True(Anfitrion.Script<Controles>("GameLogic").enabled);
		ControlCochePlayer coche = Anfitrion.Script<ControlCochePlayer>("Player");
		Assert.Equal(TipoMapaMotor.conservador, coche.GetTipoMapaMotor());
		Assert.Equal(TipoReglajesTransmision.curvas, coche.GetTipoReglajesTransmisionSeleccionados());
		Assert.Contains("Conservador", Anfitrion.Texto("texto_configuracion_seleccionada"));
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void EnBoxesSeCambianRuedasYCarroceriaYSeLlenaElDeposito()
	{
		Anfitrion.Iniciar();
		Anfitrion.Cargar("CIRCUITO_AUSTRALIA");
		GameObject player = Anfitrion.Buscar("Player");
		Anfitrion.Esperar(5f);
		// Driving at 60 units per second along z for ten seconds wears the tyres and fuel below
		// 100, which the pit stop must later restore.
		player.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 60f);
		Anfitrion.Esperar(10f);
		// Six impacts leave bodywork state 1, and the repair later returns it to 0.
		for (int k = 0; k < 6; k++)
			player.GetComponent<Carroceria>().ModificarEstadoImpactos();
		Assert.Equal(1, player.GetComponent<Carroceria>().GetEstadoCarroceria());
		Assert.True(player.GetComponent<Neumaticos>().GetEstadoNeumaticos() < 100f);
		Assert.True(player.GetComponent<DepositoGasolina>().GetEstadoDepositoGasolina() < 100f);

		// Entering the pit trigger stops and freezes the car and opens strategy without its own
		// strategy button.
		Anfitrion.Disparar("LogicaPitStop", "Player");
		Assert.Equal(Vector3.zero, player.GetComponent<Rigidbody>().velocity);
		Assert.Equal(RigidbodyConstraints.FreezeAll, player.GetComponent<Rigidbody>().constraints);
		Assert.True(GameObject.Find("MenuEstrategia").activeInHierarchy);
		Assert.Null(GameObject.Find("boton_estrategia"));
		// Tyre background 1 selects blandos, as the mounted-tyre check after the wheel change
		// shows.
		Anfitrion.Tocar("array_fondos_base_neumaticos_1");
		Anfitrion.Tocar("boton_aceptar");
		// The wheel-removal controls only exist after the two-second wait that follows accepting.
		Assert.Null(GameObject.Find("gui_quitar_rueda_monoplaza_0"));
		Anfitrion.Esperar(2f);

		// Wheels must come off before they are put back, and the bodywork must be removed before
		// it is repaired; only after the full sequence are the constraints released and the stop
		// counted.
		for (int k = 0; k < 4; k++)
			Anfitrion.Clic("gui_quitar_rueda_monoplaza_" + k);
		Assert.Null(GameObject.Find("MeshRuedaMonoplaza_0"));
		Assert.Equal(TipoNeumatico.blandos, player.GetComponent<Neumaticos>().GetNeumaticosMontados());
		for (int k = 0; k < 4; k++)
			Anfitrion.Clic("gui_colocar_rueda_monoplaza_" + k);
		Anfitrion.Clic("gui_desmontar_carroceria");
		Anfitrion.Clic("gui_reparar_carroceria");
		Assert.NotNull(GameObject.Find("MeshRuedaMonoplaza_3"));
		Assert.Equal(0, player.GetComponent<Carroceria>().GetEstadoCarroceria());
		Assert.Equal(100f, player.GetComponent<Neumaticos>().GetEstadoNeumaticos());
		Assert.Equal(100f, player.GetComponent<DepositoGasolina>().GetEstadoDepositoGasolina());
		Assert.Equal(RigidbodyConstraints.None, player.GetComponent<Rigidbody>().constraints);
		EntradaPitStop pit = Anfitrion.Script<EntradaPitStop>("LogicaPitStop");
		Assert.Equal(1, pit.GetNumeroEntradasPitStop());
		Assert.False(pit.GetEnParada());
		Assert.NotNull(GameObject.Find("boton_estrategia"));
		Assert.Equal(TextoJuego.info_neumaticos_blandos, Anfitrion.Texto("texto_neumatico_montado"));

		// A second entry right after the stop does not start a new one; after twenty more seconds
		// an entry stops the car again.
		Anfitrion.Disparar("LogicaPitStop", "Player");
		Assert.False(pit.GetEnParada());
		Anfitrion.Esperar(20f);
		Anfitrion.Disparar("LogicaPitStop", "Player");
		Assert.True(pit.GetEnParada());
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void LaPausaGuardaLosAjustesAlContinuar()
	{
		Anfitrion.Iniciar();
		Anfitrion.Cargar("CIRCUITO_AUSTRALIA");
		Anfitrion.Esperar(6f);
		AudioSource musica = Anfitrion.Script<GameLogic>("GameLogic").musica_fondo;
		AudioSource motor = Anfitrion.Script<EfectosCoche>("Player").sonidos_motor.GetComponent<AudioSource>();
		// Music starts muted, so the music button un-mutes it, while the engine button mutes the
		// engine sound.
		Assert.True(musica.mute);
		Assert.Null(GameObject.Find("boton_continuar"));
		Anfitrion.Tocar("boton_menu_ajustes");
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Null(GameObject.Find("boton_cambio_camara"));
		Assert.False(Anfitrion.Script<Controles>("GameLogic").enabled);
		// Slider 0 is set to 2.5 and slider 1 to 0.6; continuing stores them as
		// SensibilidadControles and AjustesInputFrenos.
		Anfitrion.Deslizar(0, 2.5f);
		Anfitrion.Deslizar(1, 0.6f);
		Assert.Contains("[slider 1: 0.6]", Motor.EtiquetasGUI);
		Anfitrion.Tocar("boton_ayuda_direccion");
		Anfitrion.Tocar("boton_sonido_musica");
		Anfitrion.Tocar("boton_sonido_motor");
		Assert.False(musica.mute);
		Assert.True(motor.mute);
		// The control choice is stored at once and swaps the on-screen controls, whereas the
		// slider values are only stored on continue.
		Anfitrion.Tocar("array_botones_seleccion_control_3");
		Assert.Equal(3, PlayerPrefs.GetInt("Control"));
		Assert.NotNull(GameObject.Find("ControlMITAD_DERECHA_VOLANTE"));
		Assert.Null(GameObject.Find("ControlIZQUIERDA"));
		Assert.False(PlayerPrefs.HasKey("SensibilidadControles"));

		// Continuing resumes time and sound, clears the GUI labels and writes the steering-assist
		// toggle as 0.
		Anfitrion.Tocar("boton_continuar");
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Empty(Motor.EtiquetasGUI);
		Assert.Equal(2.5f, PlayerPrefs.GetFloat("SensibilidadControles"));
		Assert.Equal(0.6f, PlayerPrefs.GetFloat("AjustesInputFrenos"));
		Assert.Equal(0, PlayerPrefs.GetInt("AyudaDireccion"));
		Assert.NotNull(GameObject.Find("boton_cambio_camara"));
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void RestaurarDevuelveLosAjustesPorDefecto()
	{
		Anfitrion.Iniciar();
		// Preferences set before loading the scene are read on load; with assist at 0 its
		// selection marker is hidden until restore sets it back to 1 and sensitivity to 2.
		Anfitrion.Pref("SensibilidadControles", "1.2");
		Anfitrion.Pref("AyudaDireccion", "0");
		Anfitrion.Cargar("CIRCUITO_AUSTRALIA");
		Anfitrion.Tocar("boton_menu_ajustes");
		Assert.Null(GameObject.Find("gui_seleccion_ayuda_direccion"));
		Anfitrion.Tocar("boton_restaurar");
		Assert.Contains("[slider 0: 2]", Motor.EtiquetasGUI);
		Assert.NotNull(GameObject.Find("gui_seleccion_ayuda_direccion"));
		Assert.Equal(2f, PlayerPrefs.GetFloat("SensibilidadControles"));
		Assert.Equal(1, PlayerPrefs.GetInt("AyudaDireccion"));
	}

	[Fact]
	public void AbandonarEnElMundialEsUnDNFYEnLaVueltaRapidaVuelveAlMenu()
	{
		Anfitrion.Iniciar();
		Anfitrion.Cargar("CIRCUITO_AUSTRALIA");
		Anfitrion.Esperar(6f);
		Anfitrion.Tocar("boton_menu_ajustes");
		// In a championship race the pause menu has abandon but no quick-lap result button.
		Assert.Null(GameObject.Find("boton_result_vuelta_rapida"));
		Anfitrion.Tocar("boton_abandonar");
		Assert.Equal(1f, Time.timeScale);
		// Abandoning records position 11 and one abandon, and the summary scene loads after five
		// seconds.
		Assert.Equal(11, VariablesGlobales.posicion_player_ultima_carrera);
		Anfitrion.Esperar(5f);
		Assert.Equal("ESCENA_RESUMEN_GP", Motor.EscenaActual);
		Assert.Equal(1, PlayerPrefs.GetInt("Abandonos"));

		Anfitrion.Cargar("MENU_PRINCIPAL");
		VueltaRapidaDesdeElMenu();
		Anfitrion.Esperar(6f);
		// After a lap and the player-position trigger, the pause menu swaps abandon for the result
		// button, which returns to the main menu.
		Anfitrion.Vuelta("Player");
		Anfitrion.Disparar("Posicionador_1_Player", "Player");
		Anfitrion.Tocar("boton_menu_ajustes");
		Assert.Null(GameObject.Find("boton_abandonar"));
		Anfitrion.Tocar("boton_result_vuelta_rapida");
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
		Assert.Equal(1f, Time.timeScale);

		VueltaRapidaDesdeElMenu();
		Anfitrion.Esperar(6f);
		Anfitrion.Tocar("boton_menu_ajustes");
		// Abandoning a quick lap goes straight back to the main menu.
		Anfitrion.Tocar("boton_abandonar");
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
		Assert.Empty(Motor.Errores);
	}
}
