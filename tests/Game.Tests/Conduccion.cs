using UnityEngine;
using Xunit;

/// <summary>In the race: driving, the car's condition, the weather, the cameras and the AI rivals.</summary>
public class Conduccion
{
	static ParametrosCoche Coche()
	{
		return Anfitrion.Script<ParametrosCoche>("Player");
	}

	/// <summary>The race reached as a player does: the options and forecast (the weather drawn with
	/// that seed), the pre-race overview, then the circuit; the start is given 5 s in.</summary>
	static void CarreraDesdeElPronostico(int semilla, string opcion)
	{
		Anfitrion.Iniciar();
		Random.InitState(semilla);
		Anfitrion.Cargar("MENU_OPCIONES_CLIMA_CARRERA");
		if (opcion != null)
			Anfitrion.Tocar(opcion);
		Anfitrion.Tocar("boton_continuar");
		Anfitrion.Tocar("boton_iniciar_rally");
		Assert.Equal("CIRCUITO_AUSTRALIA", Motor.EscenaActual);
	}

	[Fact]
	public void CadaControlMueveLasRuedasSoloTrasLaSalida()
	{
		// Per layout: throttle (null: automatic), brake, right (null: the tilt steers).
		string[][] controles = {
			new string[] { "ControlACELERADOR", "ControlFRENAR", "ControlDERECHA" },
			new string[] { null, "ControlMITAD_INFERIOR", "ControlDERECHA" },
			new string[] { "ControlMITAD_DERECHA", "ControlMITAD_IZQUIERDA", null },
			new string[] { "ControlACELERADOR", "ControlFRENAR", "ControlMITAD_DERECHA_VOLANTE" } };
		for (int c = 0; c < 4; c++)
		{
			Anfitrion.Iniciar();
			Anfitrion.Pref("Control", c.ToString());
			Anfitrion.Pref("MejorasMotorDesbloqueada0", "1");
			Anfitrion.Pref("MejorasNeumaticosDesbloqueada1", "1");
			Anfitrion.Cargar("CIRCUITO_AUSTRALIA");
			if (controles[c][0] != null)
				Anfitrion.Mantener(controles[c][0], 1f);
			else
				Anfitrion.Esperar(1f);
			Assert.Equal(0f, Coche().GetWheelColliderTraseroDerecho().motorTorque);
			// The throttle revs the engine on the grid, up to 8000 (the HUD doubles it).
			Assert.Equal("16000 rpm", Anfitrion.Texto("hud_indicador_numerico_rpm"));
			Anfitrion.Esperar(4f);
			// 200 + 10 (super softs on a dry track) + 2 upgrades, over the first gear's 4.
			if (controles[c][0] != null)
				Anfitrion.Mantener(controles[c][0], 0.5f);
			else
				Anfitrion.Esperar(0.5f);
			Assert.Equal(212, Anfitrion.Script<ControlCochePlayer>("Player").engine_torque_resultante);
			Assert.Equal(53f, Coche().GetWheelColliderTraseroDerecho().motorTorque);
			Assert.Equal(0f, Coche().GetWheelColliderDelanteroDerecho().motorTorque);
			Anfitrion.Mantener(controles[c][1], 0.5f);
			Assert.Equal(-53f, Coche().GetWheelColliderTraseroIzquierdo().motorTorque);
			Assert.Equal(0f, Coche().GetWheelColliderTraseroIzquierdo().brakeTorque);
			if (controles[c][2] != null)
				Anfitrion.Mantener(controles[c][2], 0.6f);
			else
			{
				Anfitrion.Inclinar(0.5f);
				Anfitrion.Esperar(0.1f);
			}
			Assert.Equal(20f, Coche().GetWheelColliderDelanteroIzquierdo().steerAngle);
			Assert.Equal(20f, Coche().GetWheelColliderDelanteroDerecho().steerAngle);
			Assert.NotEqual(Quaternion.identity, GameObject.Find("volante").transform.rotation);
			Assert.Empty(Motor.Errores);
		}
	}

	[Fact]
	public void LaMarchaYLasRevolucionesSiguenLaVelocidad()
	{
		Anfitrion.Iniciar();
		float[] marchas = { 60f, 100f, 140f, 180f, 220f, 260f };
		for (int i = 0; i < 6; i++)
			PlayerPrefs.SetFloat("Velocidad_Marcha_" + i, marchas[i]);
		Anfitrion.Cargar("CIRCUITO_AUSTRALIA");
		Anfitrion.Esperar(5.1f);
		GameObject coche = Anfitrion.Buscar("Player");
		Anfitrion.Velocidad("Player", 150f);
		Assert.Equal(3, coche.GetComponent<ControlCochePlayer>().GetMarchaActual());
		Assert.True(GameObject.Find("fuego_escape").activeSelf);
		Anfitrion.Esperar(1f);
		Assert.False(coche.transform.Find("fuego_escape").gameObject.activeSelf);
		Assert.Equal("150 Km/h", Anfitrion.Texto("hud_velocimetro"));
		Assert.Equal("4", Anfitrion.Texto("hud_marcha"));
		// 150 km/h turns a 0.4 m wheel at 994.7 rpm; times the gear's 1.9, times 3; the HUD doubles it.
		Assert.Equal("11339 rpm", Anfitrion.Texto("hud_indicador_numerico_rpm"));
		AudioSource sonido = GameObject.Find("sonidos_motor").GetComponent<AudioSource>();
		Assert.True(sonido.isPlaying);
		Assert.Equal(5.6696f * 0.25f + 0.5f, sonido.pitch, 3);
		Anfitrion.Velocidad("Player", 50f);
		Anfitrion.Esperar(1f);
		Assert.Equal("1", Anfitrion.Texto("hud_marcha"));
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void UnaRuedaDelanteraEnElAireNoRompeLosEfectos()
	{
		Anfitrion.Iniciar();
		Anfitrion.Cargar("CIRCUITO_AUSTRALIA");
		// Over a kerb: the front left wheel of the player's car and of a rival's leave the ground.
		Coche().GetWheelColliderDelanteroIzquierdo().suelo = null;
		Anfitrion.Script<ControlMonoplazaIA>("Player_IA_0").rueda_delantera_izquierda.suelo = null;
		Anfitrion.Esperar(1f);
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void ElCocheGastaRuedasYGasolinaYLosGolpesLoRompenHastaElAbandono()
	{
		// Twenty laps: wear and fuel at half the rate.
		CarreraDesdeElPronostico(1, "boton_20_vuelta");
		Neumaticos neumaticos = Anfitrion.Script<Neumaticos>("Player");
		DepositoGasolina deposito = Anfitrion.Script<DepositoGasolina>("Player");
		Anfitrion.Velocidad("Player", 200f);
		Anfitrion.Esperar(4f);
		Assert.Equal(100f, neumaticos.GetEstadoNeumaticos());
		Assert.Equal(100f, deposito.GetEstadoDepositoGasolina());
		Anfitrion.Esperar(1.5f);
		float estado = neumaticos.GetEstadoNeumaticos();
		float gasolina = deposito.GetEstadoDepositoGasolina();
		Anfitrion.Esperar(10f);
		// Super softs: 4.5 x 0.1 a second x 0.5; fuel: 55.6 m/s x 0.003 a second x 0.5.
		Assert.InRange(estado - neumaticos.GetEstadoNeumaticos(), 2.2f, 2.3f);
		Assert.InRange(gasolina - deposito.GetEstadoDepositoGasolina(), 0.8f, 0.87f);
		gasolina = deposito.GetEstadoDepositoGasolina();
		GUICarrera gui = Anfitrion.Script<GUICarrera>("GameLogic");
		Assert.Same(gui.array_texturas_desgaste_neumaticos[100 - Mathf.FloorToInt(neumaticos.GetEstadoNeumaticos())], gui.hud_desgaste_neumaticos.texture);
		Assert.Equal(46f / 100 * gasolina, gui.barra_estado_deposito_gasolina.pixelInset.width, 0);

		for (int golpe = 1; golpe <= 6; golpe++)
		{
			Assert.Equal("100%", Anfitrion.Texto("texto_porcentaje_damage_carroceria"));
			Anfitrion.Chocar("Player", "Player_IA_0", 50f);
			Assert.True(GameObject.Find("particulas_impacto").activeSelf);
			Anfitrion.Esperar(1f);
		}
		Assert.Equal("60%", Anfitrion.Texto("texto_porcentaje_damage_carroceria"));
		Assert.Equal(210 - 2, Anfitrion.Script<ControlCochePlayer>("Player").engine_torque_resultante);
		Assert.False(VariablesGlobales.impacto_mortal);

		Anfitrion.Chocar("Player", "Player_IA_3", 100f);
		Assert.True(VariablesGlobales.impacto_mortal);
		Assert.True(Anfitrion.Script<ChoqueIrreparable>("Player").enabled);
		Anfitrion.Esperar(0.6f);
		Assert.True(GameObject.Find("particulas_humo").activeSelf);
		Assert.Equal("Critic collision", Anfitrion.Texto("texto_mensaje"));
		Assert.Equal(11, VariablesGlobales.posicion_player_ultima_carrera);
		Anfitrion.Esperar(5f);
		Assert.Equal("ESCENA_RESUMEN_GP", Motor.EscenaActual);
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void LaLluviaMojaLaPistaASuHoraYSeSecaTrasSuDuracion()
	{
		// Seed 1: a sunny race, which stays dry.
		CarreraDesdeElPronostico(1, null);
		Anfitrion.Esperar(30f);
		GUICarrera gui = Anfitrion.Script<GUICarrera>("GameLogic");
		Assert.True(Anfitrion.Script<ClimaCarrera>("GameLogic").GetPistaSeca());
		Assert.Same(gui.array_texturas_tiempo_meteorologico[0], gui.hud_tiempo_actual.texture);
		Assert.Null(GameObject.Find("hud_estado_pista"));

		// Seed 12: rain due 88 s into the race, for 268 s; the track dries 30 s after.
		CarreraDesdeElPronostico(12, null);
		Assert.Equal(88f, VariablesGlobales.tiempo_inicio_lluvia);
		Assert.Equal(268f, VariablesGlobales.duracion_lluvia);
		gui = Anfitrion.Script<GUICarrera>("GameLogic");
		ClimaCarrera clima = Anfitrion.Script<ClimaCarrera>("GameLogic");
		WheelCollider rueda = Coche().GetWheelColliderTraseroIzquierdo();
		Assert.Equal(TextoJuego.info_condiciones_climaticas_futuras + " 7 min", Anfitrion.Texto("texto_tiempo_previsto"));
		Anfitrion.Esperar(84f);
		Assert.True(clima.GetPistaSeca());
		Assert.Equal(1f, rueda.sidewaysFriction.stiffness);
		Assert.Equal(210, Anfitrion.Script<ControlCochePlayer>("Player").engine_torque_resultante);
		Assert.Null(GameObject.Find("hud_estado_pista"));

		Anfitrion.Esperar(5f);
		Assert.False(clima.GetPistaSeca());
		Assert.True(clima.GetLloviendo());
		Assert.NotNull(GameObject.Find("hud_estado_pista"));
		Assert.Same(gui.array_texturas_tiempo_meteorologico[2], gui.hud_tiempo_actual.texture);
		Assert.Equal(TextoJuego.info_condiciones_climaticas_futuras + " 22 min", Anfitrion.Texto("texto_tiempo_previsto"));
		Assert.True(GameObject.Find("objeto_estela_agua").activeSelf);
		// Slicks on a wet track: half the sideways grip, the compound's 10 lost; they wear as before.
		Assert.Equal(0.5f, rueda.sidewaysFriction.stiffness);
		Assert.Equal(200, Anfitrion.Script<ControlCochePlayer>("Player").engine_torque_resultante);
		Anfitrion.Velocidad("Player", 200f);
		float estado = Anfitrion.Script<Neumaticos>("Player").GetEstadoNeumaticos();
		Anfitrion.Esperar(10f);
		Assert.InRange(Anfitrion.Script<Neumaticos>("Player").GetEstadoNeumaticos(), estado - 4.6f, estado - 4.4f);
		Anfitrion.Velocidad("Player", 0f);

		Anfitrion.Esperar(268f);
		Assert.False(clima.GetLloviendo());
		Assert.True(clima.GetLluviaFinalizada());
		Assert.False(clima.GetPistaSeca());
		Assert.Same(gui.array_texturas_tiempo_meteorologico[1], gui.hud_tiempo_actual.texture);
		Anfitrion.Esperar(31f);
		Assert.True(clima.GetPistaSeca());
		Assert.Null(GameObject.Find("hud_estado_pista"));
		Assert.Equal(1f, rueda.sidewaysFriction.stiffness);
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void ElBotonDeCamaraRecorreLasVistasYLaParadaSigueLaVista()
	{
		Anfitrion.Iniciar();
		Anfitrion.Cargar("CIRCUITO_AUSTRALIA");
		Anfitrion.Esperar(5f);
		CambioCamara cambio = Anfitrion.Script<CambioCamara>("GameLogic");
		Camera exterior = Anfitrion.Script<Camera>("ObjetoCamaraExterior");
		Camera cabina = Anfitrion.Script<Camera>("ObjetoCamaraCabina");
		GameObject coche = Anfitrion.Buscar("Player");
		Transform hud = GameObject.Find("HUDPlayer").transform;
		Assert.Equal(coche.transform.TransformPoint(0, 0, 6).x, hud.position.x, 3);
		Assert.Equal(2f, hud.position.y, 3);

		Anfitrion.Tocar("boton_cambio_camara");
		Anfitrion.Esperar(1f);
		Assert.Equal(1, cambio.GetEstadoCamara());
		Assert.True(exterior.enabled);
		Assert.Equal(2.5f, exterior.transform.position.y - coche.transform.Find("ObjetivoCamaraExterior").position.y, 1);
		Anfitrion.Tocar("boton_cambio_camara");
		Anfitrion.Tocar("boton_cambio_camara");
		Anfitrion.Tocar("boton_cambio_camara");
		Assert.Equal(4, cambio.GetEstadoCamara());
		Assert.False(exterior.enabled);
		Assert.True(cabina.enabled);
		Assert.Equal(coche.transform.Find("ObjetivoCamaraCabina_1").position, cabina.transform.position);
		Assert.Equal(coche.transform.TransformPoint(0, 0, 1).z, hud.position.z, 3);
		Assert.Equal(0.8f, hud.position.y, 3);
		// Above 40 m/s the cockpit anchors shake.
		Anfitrion.Velocidad("Player", 200f);
		Anfitrion.Esperar(0.1f);
		Assert.NotEqual(0f, coche.transform.Find("ObjetivoCamaraCabina_2").localPosition.y);
		Anfitrion.Velocidad("Player", 0f);

		// The pit stop's body button: centred on screen from the cockpit.
		Anfitrion.Disparar("LogicaPitStop", "Player");
		Anfitrion.Tocar("boton_aceptar");
		Anfitrion.Esperar(2.5f);
		Rect boton = Anfitrion.Script<GUITexture>("gui_desmontar_carroceria").pixelInset;
		Assert.Equal(Screen.width / 2 - boton.width / 2, boton.x);
		Assert.Equal(Screen.height / 2 - boton.width / 2, boton.y);

		Anfitrion.Tocar("boton_cambio_camara");
		Anfitrion.Tocar("boton_cambio_camara");
		Assert.Equal(0, cambio.GetEstadoCamara());
		Assert.True(exterior.enabled);
		Assert.False(cabina.enabled);
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void LosRivalesSiguenLaRutaYConLluviaParanACambiarRuedas()
	{
		// Seed 92: raining from the start, so every rival starts on wet tyres; seed 12: dry until 88 s.
		CarreraDesdeElPronostico(92, null);
		Assert.True(VariablesGlobales.lloviendo);
		foreach (GameObject rival in Anfitrion.Script<ConfiguradorPartida>("GameLogic").GetArrayMonoplazasIA())
			Assert.True(rival.GetComponent<Neumaticos>().GetNeumaticosMontados() >= TipoNeumatico.lluvia_intermedios);
		CarreraDesdeElPronostico(12, null);
		foreach (GameObject rival in Anfitrion.Script<ConfiguradorPartida>("GameLogic").GetArrayMonoplazasIA())
			Assert.True(rival.GetComponent<Neumaticos>().GetNeumaticosMontados() <= TipoNeumatico.duros);
		ControlMonoplazaIA ia = Anfitrion.Script<ControlMonoplazaIA>("Player_IA_0");
		WheelCollider rueda = ia.rueda_trasera_derecha;
		Anfitrion.Esperar(3f);
		Assert.Equal(0f, rueda.motorTorque);

		Anfitrion.Esperar(2f);
		Assert.True(rueda.motorTorque > 0f);
		Assert.Equal("Waypoint_0", ia.active_waypoint.name);
		Vector3 destino = ia.transform.InverseTransformPoint(ia.active_waypoint.transform.position);
		Assert.Equal(System.Math.Sign(destino.x), System.Math.Sign(ia.rueda_delantera_izquierda.steerAngle));

		// At 180 km/h, brought near each waypoint in turn: it takes the next, and brakes for the
		// braking point Waypoint_5 within 80 m.
		Anfitrion.Velocidad("Player_IA_0", 180f);
		for (int k = 0; k < 5; k++)
			Anfitrion.Colocar("Player_IA_0", "Waypoint_" + k);
		Assert.Equal("Waypoint_5", ia.active_waypoint.name);
		Anfitrion.Esperar(0.1f);
		Assert.True(rueda.motorTorque < 0f);

		// The rain (88 s in) makes the stop due; at the branch it goes down the pit lane.
		Anfitrion.Esperar(87f);
		Assert.True(ia.script_gestor_paradas_ia.GetEfectuarParada());
		for (int k = 5; k < 23; k++)
			Anfitrion.Colocar("Player_IA_0", "Waypoint_" + k);
		Assert.Equal("Waypoint_Pitlane", ia.active_waypoint.name);
		Assert.True(ia.GetEnPitLane());
		int nuevas = ia.script_gestor_paradas_ia.GetNeumaticosAMontarEnProximaParadaIA();
		Assert.True(nuevas >= 4);

		Anfitrion.Disparar("EntradaPitStopIA_Player_IA_0", "Player_IA_0");
		Assert.Equal((TipoNeumatico)nuevas, ia.script_neumatico.GetNeumaticosMontados());
		Assert.Equal(1, ia.GetNumeroParadas());
		Assert.Equal(RigidbodyConstraints.FreezeAll, ia.rigidbody.constraints);
		Assert.Equal(ia.GetNombrePiloto(), Anfitrion.Texto("guitext_nombre_piloto"));
		Assert.Equal("Stops 1", Anfitrion.Texto("guitext_numero_paradas"));
		Assert.Same(ia.script_neumatico.array_texturas_neumaticos_hud_ia[nuevas], Anfitrion.Script<GUICarrera>("GameLogic").guitexture_icono_neumatico.texture);
		Anfitrion.Esperar(5.1f);
		Assert.False(ia.GetEnPitLane());
		Assert.False(ia.script_gestor_paradas_ia.GetEfectuarParada());
		Assert.Equal(RigidbodyConstraints.None, ia.rigidbody.constraints);
		// Wet tyres on the wet track wear at 1.4 x 0.1 a second.
		Anfitrion.Velocidad("Player_IA_0", 180f);
		Anfitrion.Esperar(10f);
		Assert.InRange(ia.script_neumatico.GetEstadoNeumaticos(), 98.5f, 98.7f);
		Assert.Empty(Motor.Errores);
	}
}
