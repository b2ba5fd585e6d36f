/// <summary>
/// The game's text table: every label shown on screen, in Spanish (language 0) and English
/// (language 1). The texts are Spanish until EstablecerIdioma is called.
/// </summary>
public static class TextoJuego
{
	// General buttons
	public static string boton_aceptar;
	/// <summary>
	/// Each field is null until EstablecerIdioma first fills it; the static constructor does that
	/// before any field can be read, so a new text needs both a field here and an assignment in
	/// EstablecerIdioma, or it stays null.
	/// </summary>
	public static string boton_atras;
	public static string boton_continuar;
	public static string boton_abandonar;
	public static string boton_finalizar_vuelta_rapida;
	public static string boton_estrategia;
	public static string boton_menu_principal;
	public static string boton_clasificacion_mundial;

	// General texts
	public static string cargando;
	/// <summary>
	/// These are plain public static strings, so any code can read them. EstablecerIdioma puts a
	/// new string in each field, but a string that another script copied out earlier keeps the old
	/// language until it reads the field again.
	/// </summary>
	public static string vueltas;
	public static string ultima_vuelta;
	public static string ayuda_direccion;
	public static string restaurar_configuracion;
	public static string posicion;
	public static string puntos_conseguidos;
	public static string dinero_ganado;
	public static string dinero_total;
	/// <summary>
	/// Two separate difficulty labels, although the normal one reads the same in both languages.
	/// </summary>
	public static string dificultad_normal;
	public static string dificultad_dificil;
	/// <summary>
	/// The option's on and off states each have a full text of their own, rather than a prefix
	/// joined to a value.
	/// </summary>
	public static string derrape_fuera_pista_activado;
	public static string derrape_fuera_pista_desactivado;
	public static string clasificacion_carrera;
	public static string clasificacion_aleatoria;
	public static string mensaje_final_campeonato_ganado;
	public static string mensaje_final_campeonato_no_ganado;
	public static string informacion_dinero_insuficiente;

	// Strategy and pre-race setup
	public static string titulo_configuracion_seleccionada;
	/// <summary>
	/// The titles and buttons are in capitals, and the info_ texts repeat the same choices in
	/// sentence case: boton_neumaticos_blandos is "SOFT" in English, while info_neumaticos_blandos
	/// is "Soft tyres".
	/// </summary>
	public static string titulo_seleccion_neumaticos_proxima_parada;
	public static string titulo_seleccion_reglajes_transmision;
	public static string titulo_seleccion_mapa_motor;
	public static string titulo_mapa_motor;
	public static string titulo_reglajes;
	public static string boton_mapa_motor_conservador;
	public static string boton_mapa_motor_equilibrado;
	public static string boton_mapa_motor_agresivo;
	public static string boton_reglajes_transmision_rectas;
	public static string boton_reglajes_transmision_equilibrado;
	public static string boton_reglajes_transmision_curvas;
	public static string boton_neumaticos_super_blandos;
	public static string boton_neumaticos_blandos;
	public static string boton_neumaticos_medios;
	public static string boton_neumaticos_duros;
	public static string boton_neumaticos_lluvia_intermedios;
	public static string boton_neumaticos_lluvia_extrema;
	public static string info_mapa_motor_conservador;
	public static string info_mapa_motor_equilibrado;
	public static string info_mapa_motor_agresivo;
	public static string info_reglajes_transmision_rectas;
	public static string info_reglajes_transmision_equilibrado;
	public static string info_reglajes_transmision_curvas;
	public static string info_neumaticos_super_blandos;
	public static string info_neumaticos_blandos;
	public static string info_neumaticos_medios;
	public static string info_neumaticos_duros;
	public static string info_neumaticos_lluvia_intermedios;
	public static string info_neumaticos_lluvia_extrema;
	public static string info_condiciones_climaticas_actuales;
	public static string info_condiciones_climaticas_futuras;

	// Scene information lines
	public static string informacion_escena_precarga;
	/// <summary>
	/// Seven lines: the pre-race options, the Grand Prix summary and the standings list, then one
	/// line for each upgrade area, the same five areas as the upgrade titles below.
	/// </summary>
	public static string informacion_escena_resumen_gp;
	public static string informacion_escena_listado_clasificacion;
	public static string informacion_escena_mejoras_motor;
	public static string informacion_escena_mejoras_transmision;
	public static string informacion_escena_mejoras_neumaticos;
	public static string informacion_escena_mejoras_suspension;
	public static string informacion_escena_mejoras_aerodinamica;

	// Upgrade screens
	public static string titulo_mejora_motor_0;
	/// <summary>
	/// Each area has five upgrades, numbered 0 to 4. Title n and description n form a pair:
	/// titulo_mejora_motor_0 is "AIR INTAKE" in English, and descripcion_mejora_motor_0 is about
	/// more air into the cylinders.
	/// </summary>
	public static string titulo_mejora_motor_1;
	public static string titulo_mejora_motor_2;
	public static string titulo_mejora_motor_3;
	public static string titulo_mejora_motor_4;
	public static string descripcion_mejora_motor_0;
	public static string descripcion_mejora_motor_1;
	public static string descripcion_mejora_motor_2;
	public static string descripcion_mejora_motor_3;
	public static string descripcion_mejora_motor_4;
	public static string titulo_mejora_transmision_0;
	public static string titulo_mejora_transmision_1;
	public static string titulo_mejora_transmision_2;
	public static string titulo_mejora_transmision_3;
	public static string titulo_mejora_transmision_4;
	public static string descripcion_mejora_transmision_0;
	public static string descripcion_mejora_transmision_1;
	public static string descripcion_mejora_transmision_2;
	public static string descripcion_mejora_transmision_3;
	public static string descripcion_mejora_transmision_4;
	public static string titulo_mejora_neumaticos_0;
	public static string titulo_mejora_neumaticos_1;
	public static string titulo_mejora_neumaticos_2;
	public static string titulo_mejora_neumaticos_3;
	public static string titulo_mejora_neumaticos_4;
	public static string descripcion_mejora_neumaticos_0;
	public static string descripcion_mejora_neumaticos_1;
	public static string descripcion_mejora_neumaticos_2;
	public static string descripcion_mejora_neumaticos_3;
	public static string descripcion_mejora_neumaticos_4;
	public static string titulo_mejora_suspension_0;
	public static string titulo_mejora_suspension_1;
	public static string titulo_mejora_suspension_2;
	public static string titulo_mejora_suspension_3;
	public static string titulo_mejora_suspension_4;
	public static string descripcion_mejora_suspension_0;
	public static string descripcion_mejora_suspension_1;
	public static string descripcion_mejora_suspension_2;
	public static string descripcion_mejora_suspension_3;
	public static string descripcion_mejora_suspension_4;
	public static string titulo_mejora_aerodinamica_0;
	public static string titulo_mejora_aerodinamica_1;
	public static string titulo_mejora_aerodinamica_2;
	public static string titulo_mejora_aerodinamica_3;
	public static string titulo_mejora_aerodinamica_4;
	public static string descripcion_mejora_aerodinamica_0;
	public static string descripcion_mejora_aerodinamica_1;
	public static string descripcion_mejora_aerodinamica_2;
	public static string descripcion_mejora_aerodinamica_3;
	public static string descripcion_mejora_aerodinamica_4;
	/// <summary>
	/// The buy button and the three stat labels are single fields shared by every upgrade area, so
	/// rewording one changes it on all five screens.
	/// </summary>
	public static string texto_boton_aplicar_mejora;
	public static string velocidad_maxima;
	public static string aceleracion;
	public static string agarre;

	// Car development screen
	public static string mejoras_motor;
	public static string mejoras_aerodinamicas;
	public static string resistencia_neumaticos;
	public static string resistencia_impactos;

	/// <summary>
	/// Starts in Spanish, so no text is null before a saved language is applied.
	/// </summary>
	static TextoJuego()
	{
		// Runs once, before the first read of any field or the first call to EstablecerIdioma. If
		// the first use is EstablecerIdioma(1), this runs first with 0 and the call then
		// overwrites every field, so the texts end up in English.
		EstablecerIdioma(0);
	}

	/// <summary>
	/// Fills every text for the given language: 0 Spanish, any other value English.
	/// </summary>
	public static void EstablecerIdioma(int idioma)
	{
		// General buttons
		boton_aceptar = (idioma == 0) ? "ACEPTAR" : "ACCEPT";
		// Each line chooses its text with idioma == 0, so for 1, 2 or -1 the English branch is
		// taken. A third language would mean changing every line, not adding a case; no value of
		// idioma is rejected.
		boton_atras = (idioma == 0) ? "ATRÁS" : "BACK";
		boton_continuar = (idioma == 0) ? "CONTINUAR" : "CONTINUE";
		boton_abandonar = (idioma == 0) ? "ABANDONAR" : "RETIRE";
		boton_finalizar_vuelta_rapida = (idioma == 0) ? "TERMINAR VUELTA RÁPIDA" : "END FAST LAP";
		boton_estrategia = (idioma == 0) ? "ESTRATEGIA" : "STRATEGY";
		boton_menu_principal = (idioma == 0) ? "MENÚ PRINCIPAL" : "MAIN MENU";
		boton_clasificacion_mundial = (idioma == 0) ? "CLASIFICACIÓN MUNDIAL" : "WORLD STANDINGS";

		// General texts; the lap word follows a number, the result labels are followed by ": value"
		cargando = (idioma == 0) ? "CARGANDO..." : "LOADING...";
		vueltas = (idioma == 0) ? "VUELTAS" : "LAPS";
		ultima_vuelta = (idioma == 0) ? "ÚLTIMA VUELTA" : "FINAL LAP";
		ayuda_direccion = (idioma == 0) ? "AYUDA A LA DIRECCIÓN" : "STEERING ASSIST";
		restaurar_configuracion = (idioma == 0) ? "RESTAURAR AJUSTES" : "RESET SETTINGS";
		posicion = (idioma == 0) ? "Posición" : "Position";
		puntos_conseguidos = (idioma == 0) ? "Puntos conseguidos" : "Points scored";
		dinero_ganado = (idioma == 0) ? "Dinero ganado" : "Money earned";
		dinero_total = (idioma == 0) ? "Dinero total" : "Total money";
		// Both branches give "NORMAL"; of the two difficulty texts, only the hard one changes with
		// the language.
		dificultad_normal = (idioma == 0) ? "NORMAL" : "NORMAL";
		dificultad_dificil = (idioma == 0) ? "DIFÍCIL" : "HARD";
		derrape_fuera_pista_activado = (idioma == 0) ? "CON DERRAPE FUERA DE PISTA" : "OFF-TRACK SKIDDING ON";
		derrape_fuera_pista_desactivado = (idioma == 0) ? "SIN DERRAPE FUERA DE PISTA" : "OFF-TRACK SKIDDING OFF";
		// The two ways of setting the grid: running qualifying, or a random grid.
		clasificacion_carrera = (idioma == 0) ? "DISPUTAR CLASIFICACIÓN" : "RUN QUALIFYING";
		clasificacion_aleatoria = (idioma == 0) ? "PARRILLA ALEATORIA" : "RANDOM GRID";
		// The Spanish texts hold literal accented capitals and the opening ¡, so the source file
		// has to be saved in an encoding that keeps those characters.
		mensaje_final_campeonato_ganado = (idioma == 0) ? "¡CAMPEÓN DEL MUNDO!" : "WORLD CHAMPION!";
		mensaje_final_campeonato_no_ganado = (idioma == 0) ? "CAMPEONATO TERMINADO. ¡INTÉNTALO DE NUEVO!" : "CHAMPIONSHIP OVER. TRY AGAIN!";
		informacion_dinero_insuficiente = (idioma == 0) ? "No tienes dinero suficiente" : "You do not have enough money";

		// Strategy and pre-race setup; the two line titles are prefixes of the chosen value
		titulo_configuracion_seleccionada = (idioma == 0) ? "CONFIGURACIÓN ELEGIDA" : "CHOSEN SETUP";
		titulo_seleccion_neumaticos_proxima_parada = (idioma == 0) ? "NEUMÁTICOS A MONTAR" : "TYRES TO FIT";
		titulo_seleccion_reglajes_transmision = (idioma == 0) ? "REGLAJES DE TRANSMISIÓN" : "GEARBOX SETUP";
		titulo_seleccion_mapa_motor = (idioma == 0) ? "MAPA MOTOR" : "ENGINE MAP";
		// Unlike the capitalised titles above, these two end in ": " including the space, so a
		// value can be joined straight on: "Engine map: " followed by "Aggressive" reads "Engine
		// map: Aggressive".
		titulo_mapa_motor = (idioma == 0) ? "Mapa motor: " : "Engine map: ";
		titulo_reglajes = (idioma == 0) ? "Reglajes: " : "Gearbox: ";
		boton_mapa_motor_conservador = (idioma == 0) ? "CONSERVADOR" : "CONSERVATIVE";
		boton_mapa_motor_equilibrado = (idioma == 0) ? "EQUILIBRADO" : "BALANCED";
		boton_mapa_motor_agresivo = (idioma == 0) ? "AGRESIVO" : "AGGRESSIVE";
		boton_reglajes_transmision_rectas = (idioma == 0) ? "RECTAS" : "STRAIGHTS";
		// Same words as boton_mapa_motor_equilibrado, but a separate field, so either one can be
		// reworded on its own.
		boton_reglajes_transmision_equilibrado = (idioma == 0) ? "EQUILIBRADO" : "BALANCED";
		boton_reglajes_transmision_curvas = (idioma == 0) ? "CURVAS" : "CORNERS";
		boton_neumaticos_super_blandos = (idioma == 0) ? "SUPERBLANDOS" : "SUPER SOFT";
		boton_neumaticos_blandos = (idioma == 0) ? "BLANDOS" : "SOFT";
		boton_neumaticos_medios = (idioma == 0) ? "MEDIOS" : "MEDIUM";
		boton_neumaticos_duros = (idioma == 0) ? "DUROS" : "HARD";
		boton_neumaticos_lluvia_intermedios = (idioma == 0) ? "INTERMEDIOS" : "INTERMEDIATE";
		boton_neumaticos_lluvia_extrema = (idioma == 0) ? "LLUVIA EXTREMA" : "FULL WET";
		info_mapa_motor_conservador = (idioma == 0) ? "Conservador" : "Conservative";
		info_mapa_motor_equilibrado = (idioma == 0) ? "Equilibrado" : "Balanced";
		info_mapa_motor_agresivo = (idioma == 0) ? "Agresivo" : "Aggressive";
		info_reglajes_transmision_rectas = (idioma == 0) ? "Para rectas" : "For straights";
		// "Equilibrados" is plural to agree with reglajes, while the engine map's "Equilibrado" is
		// singular; in English both are "Balanced".
		info_reglajes_transmision_equilibrado = (idioma == 0) ? "Equilibrados" : "Balanced";
		info_reglajes_transmision_curvas = (idioma == 0) ? "Para curvas" : "For corners";
		info_neumaticos_super_blandos = (idioma == 0) ? "Neumáticos superblandos" : "Super soft tyres";
		info_neumaticos_blandos = (idioma == 0) ? "Neumáticos blandos" : "Soft tyres";
		info_neumaticos_medios = (idioma == 0) ? "Neumáticos medios" : "Medium tyres";
		info_neumaticos_duros = (idioma == 0) ? "Neumáticos duros" : "Hard tyres";
		info_neumaticos_lluvia_intermedios = (idioma == 0) ? "Neumáticos intermedios" : "Intermediate tyres";
		info_neumaticos_lluvia_extrema = (idioma == 0) ? "Neumáticos de lluvia extrema" : "Full wet tyres";
		// The current and forecast weather labels are set as a pair, and the second one takes a
		// following value.
		info_condiciones_climaticas_actuales = (idioma == 0) ? "Tiempo actual" : "Current weather";
		// Ends with no space and no colon, unlike the ": " titles, so whatever is joined after it
		// has to add its own spacing.
		info_condiciones_climaticas_futuras = (idioma == 0) ? "Previsión en" : "Forecast in";

		// Scene information lines
		informacion_escena_precarga = (idioma == 0) ? "Elige las opciones antes de salir a pista" : "Choose your options before going out on track";
		// Only the first three lines are general; the other five follow the order of the upgrade
		// blocks below: engine, transmission, tyres, suspension, aerodynamics.
		informacion_escena_resumen_gp = (idioma == 0) ? "Resultado del Gran Premio y dinero ganado" : "Grand Prix result and money earned";
		informacion_escena_listado_clasificacion = (idioma == 0) ? "Puntos de cada piloto en el campeonato del mundo" : "Each driver's points in the world championship";
		informacion_escena_mejoras_motor = (idioma == 0) ? "Compra mejoras para el motor de tu coche" : "Buy upgrades for your car's engine";
		informacion_escena_mejoras_transmision = (idioma == 0) ? "Compra mejoras para la transmisión de tu coche" : "Buy upgrades for your car's transmission";
		informacion_escena_mejoras_neumaticos = (idioma == 0) ? "Compra mejoras para los neumáticos de tu coche" : "Buy upgrades for your car's tyres";
		informacion_escena_mejoras_suspension = (idioma == 0) ? "Compra mejoras para la suspensión de tu coche" : "Buy upgrades for your car's suspension";
		informacion_escena_mejoras_aerodinamica = (idioma == 0) ? "Compra mejoras para la aerodinámica de tu coche" : "Buy upgrades for your car's aerodynamics";

		// Engine upgrades
		titulo_mejora_motor_0 = (idioma == 0) ? "ADMISIÓN" : "AIR INTAKE";
		// Upgrade titles are in capitals and descriptions in sentence case with no closing full
		// stop; a new upgrade should follow the same style to match its neighbours.
		titulo_mejora_motor_1 = (idioma == 0) ? "ESCAPE" : "EXHAUST";
		titulo_mejora_motor_2 = (idioma == 0) ? "INYECCIÓN" : "FUEL INJECTION";
		titulo_mejora_motor_3 = (idioma == 0) ? "ELECTRÓNICA DEL MOTOR" : "ENGINE ELECTRONICS";
		titulo_mejora_motor_4 = (idioma == 0) ? "PISTONES LIGEROS" : "LIGHT PISTONS";
		descripcion_mejora_motor_0 = (idioma == 0) ? "Más aire en los cilindros para ganar potencia" : "More air into the cylinders for more power";
		descripcion_mejora_motor_1 = (idioma == 0) ? "Los gases salen mejor a altas vueltas" : "Freer exhaust flow at high revs";
		descripcion_mejora_motor_2 = (idioma == 0) ? "Mezcla más precisa al acelerar" : "More precise fuelling when you accelerate";
		descripcion_mejora_motor_3 = (idioma == 0) ? "Encendido ajustado en todo el régimen" : "Ignition tuned across the whole rev range";
		descripcion_mejora_motor_4 = (idioma == 0) ? "Menos peso interno, el motor sube antes de vueltas" : "Less internal weight, so the engine revs up faster";

		// Transmission upgrades
		titulo_mejora_transmision_0 = (idioma == 0) ? "EMBRAGUE" : "CLUTCH";
		// Transmission upgrade pairs, indexed 0 to 4 like the engine block; the index of each
		// title has to match its description.
		titulo_mejora_transmision_1 = (idioma == 0) ? "CAJA DE CAMBIOS" : "GEARBOX";
		titulo_mejora_transmision_2 = (idioma == 0) ? "CAMBIO RÁPIDO" : "QUICK SHIFT";
		titulo_mejora_transmision_3 = (idioma == 0) ? "DIFERENCIAL" : "DIFFERENTIAL";
		titulo_mejora_transmision_4 = (idioma == 0) ? "SEMIEJES LIGEROS" : "LIGHT DRIVESHAFTS";
		descripcion_mejora_transmision_0 = (idioma == 0) ? "Salidas más limpias sin perder tracción" : "Cleaner starts without losing traction";
		descripcion_mejora_transmision_1 = (idioma == 0) ? "Relaciones más cerradas para acelerar mejor" : "Closer ratios for better acceleration";
		descripcion_mejora_transmision_2 = (idioma == 0) ? "Cambios de marcha en menos tiempo" : "Gear changes in less time";
		descripcion_mejora_transmision_3 = (idioma == 0) ? "Mejor tracción a la salida de las curvas" : "Better traction out of corners";
		descripcion_mejora_transmision_4 = (idioma == 0) ? "Menos inercia entre el motor y las ruedas" : "Less inertia between the engine and the wheels";

		// Tyre upgrades
		titulo_mejora_neumaticos_0 = (idioma == 0) ? "MANTAS TÉRMICAS" : "TYRE WARMERS";
		// Tyre upgrade pairs; the index suffix is the only link between a title and its
		// description, so renumbering one field means renumbering its partner.
		titulo_mejora_neumaticos_1 = (idioma == 0) ? "NUEVO COMPUESTO" : "NEW COMPOUND";
		titulo_mejora_neumaticos_2 = (idioma == 0) ? "CARCASA REFORZADA" : "STRONGER CARCASS";
		titulo_mejora_neumaticos_3 = (idioma == 0) ? "LLANTAS LIGERAS" : "LIGHT WHEELS";
		titulo_mejora_neumaticos_4 = (idioma == 0) ? "CONTROL DE PRESIÓN" : "PRESSURE CONTROL";
		descripcion_mejora_neumaticos_0 = (idioma == 0) ? "Neumáticos a temperatura desde la primera curva" : "Tyres at working temperature from the first corner";
		descripcion_mejora_neumaticos_1 = (idioma == 0) ? "Una goma con más agarre" : "A grippier rubber";
		descripcion_mejora_neumaticos_2 = (idioma == 0) ? "El neumático se deforma menos en las curvas" : "The tyre deforms less in corners";
		descripcion_mejora_neumaticos_3 = (idioma == 0) ? "Menos peso en las ruedas, mejor respuesta" : "Less weight at the wheels, sharper response";
		descripcion_mejora_neumaticos_4 = (idioma == 0) ? "La presión ideal durante toda la carrera" : "The ideal pressure for the whole race";

		// Suspension upgrades
		titulo_mejora_suspension_0 = (idioma == 0) ? "MUELLES" : "SPRINGS";
		// Suspension upgrade pairs, again one title and one description for each index from 0 to
		// 4.
		titulo_mejora_suspension_1 = (idioma == 0) ? "AMORTIGUADORES" : "DAMPERS";
		titulo_mejora_suspension_2 = (idioma == 0) ? "BARRAS ESTABILIZADORAS" : "ANTI-ROLL BARS";
		titulo_mejora_suspension_3 = (idioma == 0) ? "TRIÁNGULOS DE CARBONO" : "CARBON WISHBONES";
		titulo_mejora_suspension_4 = (idioma == 0) ? "ALTURA AJUSTABLE" : "ADJUSTABLE RIDE HEIGHT";
		descripcion_mejora_suspension_0 = (idioma == 0) ? "El coche apoya mejor en las curvas" : "The car leans less through corners";
		descripcion_mejora_suspension_1 = (idioma == 0) ? "Menos rebotes sobre pianos y baches" : "Less bouncing over kerbs and bumps";
		descripcion_mejora_suspension_2 = (idioma == 0) ? "Menos balanceo al cambiar de dirección" : "Less body roll when changing direction";
		descripcion_mejora_suspension_3 = (idioma == 0) ? "Una suspensión más ligera y más rígida" : "A lighter and stiffer suspension";
		descripcion_mejora_suspension_4 = (idioma == 0) ? "El coche va más pegado al asfalto" : "The car sits closer to the track";

		// Aerodynamic upgrades
		titulo_mejora_aerodinamica_0 = (idioma == 0) ? "ALERÓN DELANTERO" : "FRONT WING";
		// Aerodynamic upgrade pairs, the fifth and last block with the same five-index layout.
		titulo_mejora_aerodinamica_1 = (idioma == 0) ? "ALERÓN TRASERO" : "REAR WING";
		titulo_mejora_aerodinamica_2 = (idioma == 0) ? "FONDO PLANO" : "FLAT FLOOR";
		titulo_mejora_aerodinamica_3 = (idioma == 0) ? "DIFUSOR" : "DIFFUSER";
		titulo_mejora_aerodinamica_4 = (idioma == 0) ? "PONTONES" : "SIDEPODS";
		descripcion_mejora_aerodinamica_0 = (idioma == 0) ? "Más carga delante para girar mejor" : "More front downforce for sharper turning";
		descripcion_mejora_aerodinamica_1 = (idioma == 0) ? "Más estabilidad en las curvas rápidas" : "More stability in fast corners";
		descripcion_mejora_aerodinamica_2 = (idioma == 0) ? "Más carga con menos resistencia al aire" : "More downforce with less drag";
		descripcion_mejora_aerodinamica_3 = (idioma == 0) ? "El aire sale mejor por debajo del coche" : "Better airflow out from under the car";
		descripcion_mejora_aerodinamica_4 = (idioma == 0) ? "Una carrocería más limpia para ganar velocidad" : "Cleaner bodywork for more speed";

		// Shared upgrade labels
		texto_boton_aplicar_mejora = (idioma == 0) ? "COMPRAR MEJORA" : "BUY UPGRADE";
		// The three stat labels are in sentence case, like the result labels, and are used by
		// every upgrade area.
		velocidad_maxima = (idioma == 0) ? "Velocidad máxima" : "Top speed";
		aceleracion = (idioma == 0) ? "Aceleración" : "Acceleration";
		agarre = (idioma == 0) ? "Agarre" : "Grip";

		// Car development screen
		mejoras_motor = (idioma == 0) ? "Mejoras de motor" : "Engine upgrades";
		// The English "Aero upgrades" is shorter than the Spanish text, so a GUI element sized for
		// one language may fit the other differently.
		mejoras_aerodinamicas = (idioma == 0) ? "Mejoras aerodinámicas" : "Aero upgrades";
		resistencia_neumaticos = (idioma == 0) ? "Resistencia de neumáticos" : "Tyre durability";
		// After this last assignment every field is in the new language. The method does not store
		// idioma itself, so which language is current can only be read back from the texts.
		resistencia_impactos = (idioma == 0) ? "Resistencia a impactos" : "Impact resistance";
	}
}
