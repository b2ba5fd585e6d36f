/*
 * Builds the same race layout under every circuit name. Objects are made with Escenas.Objeto and
 * Escenas.Hijo, and the scripts' links are set either directly or by reflection over field names.
 * Every placed object takes its position from Pista, which maps a share of a lap and a sideways
 * offset onto a circle centred at (-RADIO, 0, 0), so the start line sits at the origin. The two
 * car builders are registered by prefab path and look the road up by name, so the road is created
 * first. Anfitrion.Vuelta drives a lap by firing the "Posicionador_k_tag" triggers made here, in
 * order of k up to PUNTOS_CONTROL.
 */
using System;
using UnityEngine;

/// <summary>
/// The 18 circuit scenes, one builder: a round track of radius 200 with the race's logic, the grid,
/// the lap checkpoints (ten a lap, one trigger per car tag), the AI waypoints with a pit-lane branch,
/// the AI pit entries, the cameras and the HUD; and the two car prefabs that ConfiguradorPartida
/// loads. The physics solver is not rebuilt: the host sets velocities and delivers the triggers.
/// </summary>
public static class EscenaCircuito
{
	/// <summary>
	/// With this radius, a lap on the racing line is 2π·200 ≈ 1256.6 m, and the circle's centre is
	/// at (-200, 0, 0).
	/// </summary>
	public const float RADIO = 200f;
	/// <summary>
	/// Anfitrion.Vuelta fires checkpoints 1 to 10 three seconds apart, so one lap takes about 30 s,
	/// roughly 41.9 m/s or 151 km/h over 1256.6 m. Changing this count changes both the triggers
	/// built here and the lap the host drives.
	/// </summary>
	public const int PUNTOS_CONTROL = 10;
	/// <summary>
	/// Consecutive waypoints are 15° apart, which is about 52.4 m of arc on the racing line.
	/// </summary>
	public const int WAYPOINTS = 24;

	/// <summary>The cars' tags, in the order of GameLogic.array_variables_contador.</summary>
	public static readonly string[] COCHES = { "Player", "Player_IA_0", "Player_IA_1", "Player_IA_2", "Player_IA_3", "Player_IA_4", "Player_IA_5", "Player_IA_6", "Player_IA_7", "Player_IA_8", "Player_IA_9", "Player_IA_10" };

	[Escena("CIRCUITO_AUSTRALIA", "CIRCUITO_MALASIA", "CIRCUITO_CHINA", "CIRCUITO_CANADA", "CIRCUITO_SPAIN", "CIRCUITO_MONACO", "CIRCUITO_BAHRAIN", "CIRCUITO_TURQUIA", "CIRCUITO_GRAN_BRETANA", "CIRCUITO_HUNGRIA", "CIRCUITO_BELGICA", "CIRCUITO_ITALIA", "CIRCUITO_SINGAPUR", "CIRCUITO_COREA", "CIRCUITO_INDIA", "CIRCUITO_ABU_DHABI", "CIRCUITO_USA", "CIRCUITO_BRASIL")]
	static void Circuito()
	{
		// The asphalt that the cars' wheels stand on (the solver's ground hit).
		Escenas.Objeto("Carretera", typeof(Collider)).tag = "Carretera";
		// The road is created before these registrations, so it already exists whenever a builder
		// runs and Rueda finds it.
		Motor.RegistrarPrefab("Coches_Player/Formula1_Player", CochePlayer);
		Motor.RegistrarPrefab("Coches_IA/Formula1_IA", CocheIA);

		Escenas.Objeto("Luz_1", typeof(Light));
		Escenas.Objeto("HUDEstadoCarroceria", typeof(GUITexture));
		// Anfitrion.Tocar, Mantener and Clic find GUITextures by name, so these names are the
		// words the host's tap, hold and click commands use.
		foreach (string control in new string[] { "ControlACELERADOR", "ControlFRENAR", "ControlDERECHA", "ControlIZQUIERDA", "ControlMITAD_INFERIOR", "ControlMITAD_IZQUIERDA", "ControlMITAD_DERECHA", "ControlMITAD_IZQUIERDA_VOLANTE", "ControlMITAD_DERECHA_VOLANTE" })
			Escenas.Objeto(control, typeof(GUITexture));

		GameObject pit = Escenas.Objeto("LogicaPitStop", typeof(EntradaPitStop), typeof(Collider), typeof(AudioSource));
		// Pista(-0.02, 10) ≈ (8.3, 0, -26.3): the player's pit entry sits 2% of a lap before the
		// start line, 10 m outside it, which is the same offset as the pit-lane waypoint.
		pit.transform.position = Pista(-0.02f, 10f);
		GameObject panel_estrategia = Escenas.Objeto("MenuEstrategia", typeof(GUITexture));

		GameObject camara_exterior = Escenas.Objeto("ObjetoCamaraExterior", typeof(Camera), typeof(CarSmoothFollow), typeof(ControlCamaraAcelerometro));
		CarSmoothFollow seguir = Escenas.Script<CarSmoothFollow>(camara_exterior);
		seguir.smooth_altura = 5f;
		seguir.smooth_rotacion = 0.3f;
		seguir.smooth_distancia = 0.5f;
		seguir.multiplicador_distancia = 0.05f;
		ControlCamaraAcelerometro balanceo = Escenas.Script<ControlCamaraAcelerometro>(camara_exterior);
		balanceo.maxima_inclinacion_acelerometro = 20f;
		balanceo.maxima_inclinacion_botones = 10f;
		balanceo.smooth = 5f;
		HUDPlayer hud_player = Escenas.Script<HUDPlayer>(Escenas.Objeto("HUDPlayer", typeof(HUDPlayer)));
		hud_player.distancia_vista_camara_exterior = 6f;
		hud_player.altura_vista_camara_exterior = 2f;
		hud_player.distancia_vista_camara_cabina = 1f;
		hud_player.altura_vista_camara_cabina = 0.8f;
		hud_player.velocidad_rotacion_exterior = 5f;
		hud_player.velocidad_rotacion_cabina = 10f;
		// The tag goes only on the exterior camera, so a lookup by "MainCamera", such as
		// Anfitrion.Buscar's tag search, finds it and not the cockpit or minimap camera.
		camara_exterior.tag = "MainCamera";
		Escenas.Objeto("ObjetoCamaraCabina", typeof(Camera), typeof(CamaraCabina));
		Escenas.Objeto("CamaraMiniMap", typeof(Camera), typeof(MiniMap));

		// All race scripts share this one object; the code below reaches each of them through
		// Escenas.Script on it.
		GameObject logica = Escenas.Objeto("GameLogic", typeof(MostrarTiempo), typeof(GestionarSalida), typeof(GestionadorClasificacion), typeof(ClimaCarrera), typeof(GUICarrera), typeof(GameLogic), typeof(CambioCamara), typeof(Controles), typeof(MenuEstrategia), typeof(MenuAjustes_Y_Pausa), typeof(GestionSonidosEscena), typeof(TextoEscenasJugables), typeof(PosicionadorHUDPlayer), typeof(PosicionadorHUDSuperiorEscenasJugables), typeof(ConfiguracionRenderSetting), typeof(ControlLucesTraseras), typeof(ConfiguradorPartida));
		GUICarrera gui = Escenas.Script<GUICarrera>(logica);
		Escenas.Arrays(gui, 3, "array_texturas_tiempo_meteorologico");
		Escenas.Arrays(gui, 6, "array_texturas_tipo_neumatico_montado");
		Escenas.Arrays(gui, 101, "array_texturas_desgaste_neumaticos");
		// The RPM bar in its background: PosicionadorHUDPlayer places them, GUICarrera fills the bar.
		PosicionadorHUDPlayer posicionador_rpm = Escenas.Script<PosicionadorHUDPlayer>(logica);
		// The chained assignments give PosicionadorHUDPlayer and GUICarrera the same two
		// GUITexture instances, so placing and filling act on one bar.
		posicionador_rpm.fondo_barra_rpm = gui.hud_fondo_barra_rpm = Escenas.Hijo(logica, "hud_fondo_barra_rpm", typeof(GUITexture)).GetComponent<GUITexture>();
		posicionador_rpm.barra_rpm = gui.hud_barra_rpm = Escenas.Hijo(logica, "hud_barra_rpm", typeof(GUITexture)).GetComponent<GUITexture>();
		gui.hud_fondo_barra_rpm.pixelInset = new Rect(300, 0, 200, 20);
		// The bar spans 302 to 498 inside a background spanning 300 to 500, leaving 2 px on each
		// side; it is 12 px high against the background's 20.
		gui.hud_barra_rpm.pixelInset = new Rect(302, 0, 196, 12);
		// Eleven matches the AI tags in COCHES, which are every entry but "Player".
		Escenas.Arrays(Escenas.Script<ConfiguradorPartida>(logica), 11, "array_iconos_pilotos");
		Escenas.Script<Controles>(logica).script_control_camara_acelerometro = Escenas.Script<ControlCamaraAcelerometro>(camara_exterior);
		MenuEstrategia estrategia = Escenas.Script<MenuEstrategia>(logica);
		estrategia.menu_estrategia = panel_estrategia;
		estrategia.script_gui_carrera = Escenas.Script<GUICarrera>(logica);
		estrategia.letrero_versiones_es = Escenas.Hijo(panel_estrategia, "letrero_versiones_es", typeof(GUITexture), typeof(PosicionadorLetrerosVersiones));
		estrategia.letrero_versiones_en = Escenas.Hijo(panel_estrategia, "letrero_versiones_en", typeof(GUITexture), typeof(PosicionadorLetrerosVersiones));
		Escenas.Arrays(estrategia, 6, "array_neumaticos", "array_fondos_base_neumaticos");
		Escenas.Arrays(estrategia, 3, "array_botones_mapa_motor", "array_botones_reglajes");
		MenuAjustes_Y_Pausa pausa = Escenas.Script<MenuAjustes_Y_Pausa>(logica);
		Escenas.Arrays(pausa, 4, "array_botones_seleccion_control", "array_marcas_seleccion_seleccion_controles");
		Escenas.Arrays(pausa, 2, "array_marcas_seleccion_sonidos_motor");
		// The strategy panel holds its buttons; the pause panel's elements start hidden; one camera
		// button, which the pause menu hides.
		estrategia.boton_aceptar = Escenas.Hijo(panel_estrategia, "boton_aceptar", typeof(GUITexture)).GetComponent<GUITexture>();
		// This reads the arrays set by the Escenas.Arrays calls above, so those calls must run
		// first.
		foreach (GUITexture[] botones in new GUITexture[][] { estrategia.array_neumaticos, estrategia.array_fondos_base_neumaticos, estrategia.array_botones_mapa_motor, estrategia.array_botones_reglajes })
			foreach (GUITexture b in botones)
				b.transform.parent = panel_estrategia.transform;
		foreach (string campo in new string[] { "boton_continuar", "boton_abandonar", "boton_result_vuelta_rapida", "boton_ayuda_direccion", "boton_restaurar", "boton_sonido_motor", "boton_sonido_musica", "marcar_silenciar_sonido_motor", "marcar_silenciar_sonido_musica", "gui_seleccion_ayuda_direccion", "fondo_oscuro", "guitext_boton_abandonar", "guitext_boton_continuar", "guitext_boton_result_vuelta_rapida", "iconos_botones_seleccion_control", "textos" })
		{
			// Each name must be a public field of MenuAjustes_Y_Pausa: GetField returns null for
			// any other name, and the next line would then throw.
			System.Reflection.FieldInfo f = typeof(MenuAjustes_Y_Pausa).GetField(campo);
			// A GameObject-typed field gets a child carrying both a GUITexture and a GUIText, and
			// the object itself is stored. Any other field gets a child with a component of the
			// field's type, and that component is stored.
			GameObject go = f.FieldType == typeof(GameObject) ? Escenas.Hijo(logica, campo, typeof(GUITexture), typeof(GUIText)) : Escenas.Hijo(logica, campo, f.FieldType);
			f.SetValue(pausa, f.FieldType == typeof(GameObject) ? (object)go : go.GetComponent(f.FieldType));
			// Hiding happens after the reference is stored, so the script still holds each hidden
			// object.
			go.SetActive(false);
		}
		// This depends on the loop above having set pausa.textos, because its name is in that
		// list.
		pausa.guitext_ayuda_direccion = Escenas.Hijo(pausa.textos, "guitext_ayuda_direccion", typeof(GUIText)).GetComponent<GUIText>();
		pausa.guitext_restaurar_configuracion = Escenas.Hijo(pausa.textos, "guitext_restaurar_configuracion", typeof(GUIText)).GetComponent<GUIText>();
		foreach (GUITexture[] botones in new GUITexture[][] { pausa.array_botones_seleccion_control, pausa.array_marcas_seleccion_seleccion_controles })
			foreach (GUITexture b in botones)
				b.gameObject.SetActive(false);
		pausa.boton_cambio_camara = Escenas.Hijo(logica, "boton_cambio_camara", typeof(GUITexture)).GetComponent<GUITexture>();
		// This is the same GUITexture instance the pause menu holds, so the camera switch, the
		// top-bar positioner and the pause menu all act on one button.
		Escenas.Script<CambioCamara>(logica).boton_cambio_camara = pausa.boton_cambio_camara;
		Escenas.Script<PosicionadorHUDSuperiorEscenasJugables>(logica).boton_cambio_camara = pausa.boton_cambio_camara;

		// Twelve slots, one for each entry of COCHES. For k = 0, 1 and 2 the points are (-3, 0,
		// 0), (3, 0, -6) and (-3, 0, -12).
		for (int k = 0; k < 12; k++)
		{
			GameObject punto = Escenas.Objeto("Punto_" + (k + 1));
			// Two columns either side of the racing line, 6 m apart behind the start line (the track runs along z there).
			punto.transform.position = Pista(0f, k % 2 == 0 ? -3f : 3f) + new Vector3(0f, 0f, -6f * k);
		}

		for (int k = 1; k <= PUNTOS_CONTROL; k++)
			foreach (string coche in COCHES)
			{
				// This makes 10 × 12 = 120 triggers. Each one answers only to the car whose tag is
				// set in tag_coche, and its name follows the pattern Anfitrion.Vuelta builds.
				GameObject control = Escenas.Objeto("Posicionador_" + k + "_" + coche, typeof(Collider), typeof(Posicionador));
				// Checkpoint 1 is on the start line at the origin, checkpoint 2 is a tenth of a
				// lap on, and so on up to 0.9 of a lap.
				control.transform.position = Pista((k - 1) / (float)PUNTOS_CONTROL, 0f);
				Escenas.Script<Posicionador>(control).tag_coche = coche;
			}

		Waypoint[] ruta = new Waypoint[WAYPOINTS];
		for (int k = 0; k < WAYPOINTS; k++)
		{
			GameObject w = Escenas.Objeto("Waypoint_" + k, typeof(Waypoint));
			// Waypoint_0 sits 1/24 of a lap past the start line, ahead of the grid, and
			// Waypoint_23 lands back on the start line at 24/24.
			w.transform.position = Pista((k + 1) / (float)WAYPOINTS, 0f);
			ruta[k] = Escenas.Script<Waypoint>(w);
			// This marks k = 5, 11, 17 and 23 as braking points, one every quarter lap.
			ruta[k].punto_frenada = k % 6 == 5;
		}
		for (int k = 0; k < WAYPOINTS; k++)
			ruta[k].next = ruta[(k + 1) % WAYPOINTS];
		GameObject pit_lane = Escenas.Objeto("Waypoint_Pitlane", typeof(Waypoint));
		pit_lane.transform.position = Pista(0f, 10f);
		Waypoint w_pit = Escenas.Script<Waypoint>(pit_lane);
		w_pit.next = ruta[0];
		// The pit branch leaves at Waypoint_22, goes to the pit point at (10, 0, 0) beside the
		// start line instead of Waypoint_23, then rejoins at Waypoint_0.
		ruta[WAYPOINTS - 2].next_pitlane = w_pit;

		// Starting at 1 skips "Player", so each of the eleven AI tags gets its own entry, all
		// placed on the pit-lane waypoint.
		for (int k = 1; k < COCHES.Length; k++)
		{
			GameObject entrada = Escenas.Objeto("EntradaPitStopIA_" + COCHES[k], typeof(Collider), typeof(EntradaPitStopIA));
			entrada.transform.position = pit_lane.transform.position;
			Escenas.Script<EntradaPitStopIA>(entrada).tag_ia = COCHES[k];
			Escenas.Script<EntradaPitStopIA>(entrada).tiempo_parada = 3f;
		}
	}

	/// <summary>A point of the track: at that share of a lap from the start line, that far outside the racing line.</summary>
	public static Vector3 Pista(float vuelta, float fuera)
	{
		double a = vuelta * 2 * Math.PI;
		// For example, Pista(0, 0) = (0, 0, 0), Pista(0.25, 0) = (-200, 0, 200) and Pista(0, 10) =
		// (10, 0, 0). A positive offset widens the radius, and at the start line the track runs
		// along +z.
		return new Vector3((float)Math.Cos(a) * (RADIO + fuera) - RADIO, 0f, (float)Math.Sin(a) * (RADIO + fuera));
	}

	static GameObject Rueda(GameObject coche, string nombre, float x, float z)
	{
		GameObject rueda = Escenas.Hijo(coche, nombre, typeof(WheelCollider));
		// The wheels are 1.6 m apart across the car and 3 m apart front to back, each 0.4 m above
		// the car's origin.
		rueda.transform.localPosition = new Vector3(x, 0.4f, z);
		// GameObject.Find sees only active objects, so the road must be present and active
		// whenever a car prefab is built.
		rueda.GetComponent<WheelCollider>().suelo = GameObject.Find("Carretera").GetComponent<Collider>();
		return rueda;
	}

	/// <summary>The car's four wheels: front right, front left, rear right, rear left.</summary>
	static WheelCollider[] Ruedas(GameObject coche)
	{
		// Callers index this array, so the order is fixed: 0 front right, 1 front left, 2 rear
		// right, 3 rear left.
		return new WheelCollider[] {
			Rueda(coche, "RuedaDelanteraDerecha", 0.8f, 1.5f).GetComponent<WheelCollider>(),
			Rueda(coche, "RuedaDelanteraIzquierda", -0.8f, 1.5f).GetComponent<WheelCollider>(),
			Rueda(coche, "RuedaTraseraDerecha", 0.8f, -1.5f).GetComponent<WheelCollider>(),
			Rueda(coche, "RuedaTraseraIzquierda", -0.8f, -1.5f).GetComponent<WheelCollider>() };
	}

	/// <summary>The car's tyre textures, six compounds, and its particle effects.</summary>
	static void Efectos(GameObject coche, Component efectos)
	{
		Escenas.Arrays(coche.GetComponent<Neumaticos>(), 6, "array_texturas_neumaticos_hud_ia", "array_texturas_originales", "array_texturas_fuera_de_pista");
		// Every public GameObject field whose name starts with one of these prefixes gets a new
		// ParticleSystem child named after the field. Fields outside these prefixes, such as
		// sonidos_motor and fuego_escape, are set by hand instead.
		foreach (System.Reflection.FieldInfo f in efectos.GetType().GetFields())
			if (f.FieldType == typeof(GameObject) && (f.Name.StartsWith("particulas") || f.Name.StartsWith("objeto_") || f.Name.StartsWith("trail")))
				f.SetValue(efectos, Escenas.Hijo(coche, f.Name, typeof(ParticleSystem)));
	}

	static GameObject CochePlayer()
	{
		GameObject coche = Escenas.Objeto("Formula1_Player", typeof(Rigidbody), typeof(Collider), typeof(ParametrosCoche), typeof(ControlCochePlayer), typeof(RPM), typeof(ModificadorEngineTorquePlayer), typeof(Neumaticos), typeof(DepositoGasolina), typeof(Carroceria), typeof(Colisionador), typeof(ChoqueIrreparable), typeof(EfectosCoche), typeof(MaterialesCoche), typeof(Volante3DPlayer), typeof(EfectoTemblorCamara));
		coche.tag = "Player";
		ParametrosCoche p = Escenas.Script<ParametrosCoche>(coche);
		p.tipo_traccion = TipoTraccion.Trasera;
		p.engine_torque_base = 200f;
		p.max_input_frenos = 2f;
		p.min_input_frenos = 0.4f;
		p.max_sensibilidad_controles = 3f;
		p.min_sensibilidad_controles = 1f;
		p.angulo_giro = 20;
		p.velocidad_comienzo_reduccion_giro = 100;
		p.divisor_drag = 1000f;
		p.divisor_enderezar_direccion = 4f;
		p.curva_de_friccion = new CurvaDeFriccion();
		p.curva_de_friccion.forward_friction_stiffness_factor = 1f;
		p.curva_de_friccion.sideways_friction_stiffness_factor = 1f;
		p.factor_stiffness_friccion_frontal_superficies_deslizantes = 0.8f;
		p.factor_stiffness_friccion_lateral_superficies_deslizantes = 0.5f;
		p.factor_stiffness_friccion_frontal_trompo = 0.6f;
		p.factor_stiffness_friccion_lateral_trompo = 0.6f;
		p.factor_stiffness_friccion_lateral_drifting = 0.7f;
		p.sideways_slip_minimo_drifting = 0.2f;
		p.sideways_slip_minimo_derrape = 0.3f;
		p.sideways_slip_minimo_trompo = 0.5f;
		// These are seven gear ratios, falling from 4 to 1; the AI car at 618 uses the same list.
		p.array_gear_ratio = new float[] { 4f, 3f, 2.4f, 1.9f, 1.5f, 1.2f, 1f };
		WheelCollider[] ruedas = Ruedas(coche);
		p.wheel_collider_delantero_derecho = ruedas[0];
		p.wheel_collider_delantero_izquierdo = ruedas[1];
		p.wheel_collider_trasero_derecho = ruedas[2];
		p.wheel_collider_trasero_izquierdo = ruedas[3];
		// Mesh k is tied to ruedas[k], so MeshRuedaMonoplaza_0 follows the front-right wheel.
		for (int k = 0; k < 4; k++)
		{
			global::Rueda r = Escenas.Script<global::Rueda>(Escenas.Hijo(coche, "MeshRuedaMonoplaza_" + k, typeof(global::Rueda)));
			r.wheel_collider_rueda = ruedas[k];
			r.player = coche;
		}
		ControlCochePlayer control = Escenas.Script<ControlCochePlayer>(coche);
		control.script_modificador_engine_torque_player = Escenas.Script<ModificadorEngineTorquePlayer>(coche);
		control.script_neumatico = Escenas.Script<Neumaticos>(coche);
		control.script_carroceria = Escenas.Script<Carroceria>(coche);
		control.script_deposito_gasolina = Escenas.Script<DepositoGasolina>(coche);
		control.script_colisionador = Escenas.Script<Colisionador>(coche);
		Escenas.Script<Neumaticos>(coche).script_coche_player = control;
		Escenas.Script<Neumaticos>(coche).script_efectos_coche = Escenas.Script<EfectosCoche>(coche);
		Escenas.Script<DepositoGasolina>(coche).script_coche_player = control;
		Escenas.Script<Colisionador>(coche).script_choque_irreparable = Escenas.Script<ChoqueIrreparable>(coche);
		EfectosCoche efectos = Escenas.Script<EfectosCoche>(coche);
		efectos.script_neumaticos = Escenas.Script<Neumaticos>(coche);
		efectos.script_colisionador = Escenas.Script<Colisionador>(coche);
		// The name sonidos_motor matches none of the prefixes Efectos looks for, so the Efectos
		// call below leaves this child in place.
		efectos.sonidos_motor = Escenas.Hijo(coche, "sonidos_motor", typeof(AudioSource), typeof(SonidoMotor));
		Efectos(coche, efectos);
		Escenas.Script<RPM>(coche).rpm_modo_0 = true;
		SonidoMotor sonido = Escenas.Script<SonidoMotor>(efectos.sonidos_motor);
		sonido.min_pitch = 0.5f;
		sonido.max_pitch = 2f;
		sonido.divisor_pitch = 2f;
		sonido.volumen = 0.6f;
		// The effects start off; the fatal crash's script is off until Colisionador turns it on.
		efectos.fuego_escape = Escenas.Hijo(coche, "fuego_escape", typeof(ParticleSystem));
		Escenas.Script<Colisionador>(coche).particulas_impacto = Escenas.Hijo(coche, "particulas_impacto", typeof(ParticleSystem));
		ChoqueIrreparable choque = Escenas.Script<ChoqueIrreparable>(coche);
		choque.efecto_humo = true;
		choque.particulas_humo = Escenas.Hijo(coche, "particulas_humo", typeof(ParticleSystem));
		// The script and the effect objects are switched off only after they exist, since the
		// lines above create them.
		choque.enabled = false;
		foreach (GameObject efecto in new GameObject[] { efectos.fuego_escape, Escenas.Script<Colisionador>(coche).particulas_impacto, choque.particulas_humo })
			efecto.SetActive(false);
		// Index 0 holds the exterior camera's target, and indices 1 to 3 hold the three cockpit
		// targets.
		GameObject[] objetivos = new GameObject[4];
		objetivos[0] = Escenas.Hijo(coche, "ObjetivoCamaraExterior");
		for (int k = 0; k < 3; k++)
			objetivos[k + 1] = Escenas.Hijo(coche, "ObjetivoCamaraCabina_" + k);
		Escenas.Script<EfectoTemblorCamara>(coche).array_puntos_objetivos_camara = objetivos;
		Escenas.Hijo(coche, "LuzTrasera", typeof(Light)).tag = "LuzTrasera";
		Escenas.RellenarArbol(coche);
		return coche;
	}

	static GameObject CocheIA()
	{
		GameObject coche = Escenas.Objeto("Formula1_IA", typeof(Rigidbody), typeof(Collider), typeof(ParametrosCocheIA), typeof(Neumaticos), typeof(ModificadorEngineTorqueIA), typeof(GestorParadasIA), typeof(ControlMonoplazaIA), typeof(EfectosMonoplazaIA));
		ParametrosCocheIA p = Escenas.Script<ParametrosCocheIA>(coche);
		WheelCollider[] ruedas = Ruedas(coche);
		p.wheel_collider_delantero_derecho = ruedas[0];
		p.wheel_collider_delantero_izquierdo = ruedas[1];
		p.wheel_collider_trasero_derecho = ruedas[2];
		p.wheel_collider_trasero_izquierdo = ruedas[3];
		ControlMonoplazaIA control = Escenas.Script<ControlMonoplazaIA>(coche);
		control.rueda_delantera_derecha = ruedas[0];
		control.rueda_delantera_izquierda = ruedas[1];
		control.rueda_trasera_derecha = ruedas[2];
		control.rueda_trasera_izquierda = ruedas[3];
		control.array_marchas = new float[] { 4f, 3f, 2.4f, 1.9f, 1.5f, 1.2f, 1f };
		control.divisor_drag = 1000f;
		// This name matches the object made for k = 0 at 470, the first waypoint ahead of the
		// grid.
		control.waypoint_string = "Waypoint_0";
		control.script_gestor_paradas_ia = Escenas.Script<GestorParadasIA>(coche);
		control.script_modificador_engine_torque_ia = Escenas.Script<ModificadorEngineTorqueIA>(coche);
		control.script_neumatico = Escenas.Script<Neumaticos>(coche);
		Escenas.Arrays(control, 2, "array_puntos_raycast_frontales", "array_puntos_raycast_laterales");
		Escenas.Script<Neumaticos>(coche).script_coche_ia = control;
		Escenas.Script<GestorParadasIA>(coche).script_neumaticos = Escenas.Script<Neumaticos>(coche);
		EfectosMonoplazaIA efectos = Escenas.Script<EfectosMonoplazaIA>(coche);
		efectos.script_control_monoplaza_ia = control;
		efectos.script_parametros_ia = p;
		Efectos(coche, efectos);
		Escenas.Hijo(Escenas.Hijo(coche, "Mesh"), "Carroceria", typeof(Renderer));
		Escenas.RellenarArbol(coche);
		return coche;
	}
}
