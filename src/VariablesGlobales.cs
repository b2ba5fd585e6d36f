/*
 * Holds game-wide state as static fields and wraps PlayerPrefs keys, so any script can read or
 * change them without a scene instance. Car tuning values are read from PlayerPrefs once, when the
 * class's static fields are first initialized, with built-in defaults when a key is missing; each
 * Set method then writes both the static field and the pref, so the two stay in step. Championship
 * progress lives only in the "CircuitoSiguienteMundial" pref, an index from 0 to 17 that two
 * methods map to a circuit identifier and a display name in the same order. Training mode instead
 * keeps its index in a static field, set by SetCircuitoEntrenamiento and read by
 * GetCircuitoEntrenamientoACargar. The remaining methods are thin get/set pairs over single pref
 * keys.
 */
using UnityEngine;

/// <summary>
/// The static clima field below has no initializer, so it starts as soleado, the first member.
/// </summary>
public enum Clima { soleado, lluvioso };

[System.Serializable]
public class VariablesGlobales : MonoBehaviour {

 
	/// <summary>
	/// Stays empty until SetCircuitoEntrenamiento assigns a name for an index from 0 to 17.
	/// </summary>
	[System.NonSerialized] public static string nombre_circuito_entrenamiento = "";
	/// <summary>
	/// The default of 0 means GetCircuitoEntrenamientoACargar returns the Australia identifier even
	/// before SetCircuitoEntrenamiento runs, while the training name above is still empty.
	/// </summary>
	[System.NonSerialized] public static int indice_circuito_entrenamiento = 0;
	/// <summary>
	/// Written only as a side effect of GetCircuitoSiguienteMundial; it keeps its previous value
	/// when the stored index is outside 0 to 17.
	/// </summary>
	[System.NonSerialized] public static string nombre_circuito_mundial = "";
	// Y direccion de camara en menu de seleccion de piloto
	[System.NonSerialized] public static Quaternion rotacion_camara_menus = Quaternion.Euler(0, 0, 0);
	[System.NonSerialized] public static Vector3 posicion_camara_menus = new Vector3(0f, 11f, -5f);
	// Variables para seleccionar modo de juego
	[System.NonSerialized] public static string modo_juego = "WORLD_CHAMPIONSHIP"; // o "WORLD_CHAMPIONSHIP" o TIME_TRIAL_MODE o FREE_MODE
	[System.NonSerialized] public static int numero_vueltas_seleccionadas=10;
	[System.NonSerialized] public static float multiplicador_vueltas = 1;
	[System.NonSerialized] public static int posicion_salida_player=-1;

	[System.NonSerialized] public static float tiempo_vuelta_rapida;
	[System.NonSerialized] public static int numero_total_vuelta_rapida = 0;
	
	// Variables para inicializar variables de prefs al entrar por primera vez en la aplicacion
	[System.NonSerialized] public static bool campeonato_ganado=false;	// variable para mostrar que l ohemos ganado
	[System.NonSerialized] public static int posicion_player_ultima_carrera = 0;
	[System.NonSerialized] public static bool reproducir_musica_menus = true;
	[System.NonSerialized] public static int control_seleccionado = 0;
	[System.NonSerialized] public static int coche_seleccionado = 1;
	[System.NonSerialized] public static int color_coche_seleccionado = 0;
	/// <summary>
	/// No initializer, so this is 0 until assigned; GetDinero uses it as the fallback, so a missing
	/// "Money" pref read before assignment gives 0.
	/// </summary>
	[System.NonSerialized] public static int dinero_por_defecto;
	[System.NonSerialized] public static bool abandonar_carrera = false;
	[System.NonSerialized] public static bool impacto_mortal = false;
	// Nombres
	[System.NonSerialized] public static string[] array_nombres_pilotos_predeterminados = new string[11] {"Max", "Nitro", "Tony", "Peter", "Frank", "Fernando", "Carlos", "Paul", "Jason", "XXX", "Marcus"};
	[System.NonSerialized] public static int[] array_indice_pilotos_ganadores = new int[3] {0, 1, 2};
	/// <summary>
	/// No initializer, so this is null until some code assigns an array; indexing it earlier throws
	/// NullReferenceException.
	/// </summary>
	[System.NonSerialized] public static float[] array_tiempos_clasificacion_ia;
	/// <summary>
	/// Holds 18 entries, the same count as the circuit indices 0 to 17 used by the lookup methods
	/// below.
	/// </summary>
	[System.NonSerialized] public static float[] array_tiempos_clasificacion_ia_predeterminados = new float[18] {70f, 99f, 77f, 62f, 84f, 91f, 114f, 71f, 81f, 94f, 84f, 51f, 69f, 73f, 78f, 87f, 87f, 91f};
	[System.NonSerialized] public static string version = "Version_COMPLETA";
	// Variables para inicializar variables de prefs al entrar por primera vez en la aplicacion
	[System.NonSerialized] public static float velocidad_maxima_coche = PlayerPrefs.GetFloat("VelocidadMaximaCoche",50);	// Si no existe Pref con este nombre,la variable toma 50 como valor
	[System.NonSerialized] public static float aceleracion_coche = PlayerPrefs.GetFloat("AceleracionCoche",50);	// Si no existe Pref con este nombre,la variable toma 50 como valor
	[System.NonSerialized] public static float agarre_coche = PlayerPrefs.GetFloat("AgarreCoche",50);	// Si no existe Pref con este nombre,la variable toma 50 como valor
	[System.NonSerialized] public static float frenada_coche = PlayerPrefs.GetFloat("FrenadaCoche",50);	// Si no existe Pref con este nombre,la variable toma 50 como valor
	/// <summary>
	/// The defaults come from ReglajesCoche.array_velocidad_predeterminada, which must have at
	/// least 6 entries; the keys "Velocidad_Marcha_0" to "_5" use the same format that
	/// SetReglajesMarchas writes.
	/// </summary>
	[System.NonSerialized] public static float[] array_reglajes_marchas_actuales = new float[6] {PlayerPrefs.GetFloat("Velocidad_Marcha_0",ReglajesCoche.array_velocidad_predeterminada[0]),PlayerPrefs.GetFloat("Velocidad_Marcha_1",ReglajesCoche.array_velocidad_predeterminada[1]), PlayerPrefs.GetFloat("Velocidad_Marcha_2",ReglajesCoche.array_velocidad_predeterminada[2]), PlayerPrefs.GetFloat("Velocidad_Marcha_3",ReglajesCoche.array_velocidad_predeterminada[3]), PlayerPrefs.GetFloat("Velocidad_Marcha_4",ReglajesCoche.array_velocidad_predeterminada[4]), PlayerPrefs.GetFloat("Velocidad_Marcha_5",ReglajesCoche.array_velocidad_predeterminada[5])};
	/// <summary>
	/// Six entries, keys "AjustesSuspension_0" to "_5", default 50; an index outside 0 to 5 passed
	/// to the suspension Set or Get throws IndexOutOfRangeException.
	/// </summary>
	[System.NonSerialized] public static float[] array_ajustes_suspension = new float[6] {PlayerPrefs.GetFloat("AjustesSuspension_0",50),PlayerPrefs.GetFloat("AjustesSuspension_1",50), PlayerPrefs.GetFloat("AjustesSuspension_2",50), PlayerPrefs.GetFloat("AjustesSuspension_3",50), PlayerPrefs.GetFloat("AjustesSuspension_4",50), PlayerPrefs.GetFloat("AjustesSuspension_5",50)};
	/// <summary>
	/// Three entries, default 50, so the brake Set and Get accept only indices 0 to 2.
	/// </summary>
	[System.NonSerialized] public static float[] array_ajustes_frenos = new float[3] {PlayerPrefs.GetFloat("AjustesFrenos_0",50),PlayerPrefs.GetFloat("AjustesFrenos_1",50), PlayerPrefs.GetFloat("AjustesFrenos_2",50)};
	/// <summary>
	/// Five entries with a default of 100 rather than 50, so valid indices are 0 to 4.
	/// </summary>
	[System.NonSerialized] public static float[] array_estado_mantenimiento = new float[5] {PlayerPrefs.GetFloat("Mantenimiento_0",100),PlayerPrefs.GetFloat("Mantenimiento_1",100),PlayerPrefs.GetFloat("Mantenimiento_2",100),PlayerPrefs.GetFloat("Mantenimiento_3",100),PlayerPrefs.GetFloat("Mantenimiento_4",100)};

	[System.NonSerialized] public static string[] array_nombres_pilotos_ia = new string[] {"A. Briand","D. Caruso","A. Moulian","R. Jimenez","L. Alessandri","E. Lasserre","E. Gutierrez","A. Carlini","S. Capra"};
	[System.NonSerialized] public static string[] array_nombres_pilotos = new string[] {"J. Smith","V. Brown","F. Martinez","J. Thomas","A. Vien","D. Rodriguez","W. Cecereu","E. Cantoni","F. Carletti"};
	[System.NonSerialized] public static string[] array_nombres_copilotos = new string[] {"A. Adamo","S. Belleti","D. Battista","J. Solberg","F. Bachmann","D. Gutierrez","W. Kuegler","T. Garcia","F. Schweitzer"};
	[System.NonSerialized] public static string[] array_nombres_ingenieros = new string[] {"W. Lenz","S. Vasiliev","A. Moulian","F. Le Brun","D. Manini","M. Gonzalez","G. Lerner","F. Bogdanov","P. Alonso"};
	// Variable a usar para el algoritmo de conduccion con el que iniciaremos verciones del juego
	// actualmente 3 algoritmos diferentes
	// El controlador de conduccion por defecto es el de carreras 2 (conduccion_seleccionada = 1)
	[System.NonSerialized] public static int conduccion_seleccionada = 1;
	/// <summary>
	/// No initializer, so this starts at 0, unlike the transmission setting next to it, which
	/// starts at 1.
	/// </summary>
	[System.NonSerialized] public static int neumaticos_seleccionados;
	[System.NonSerialized] public static int reglajes_transmision_seleccionados=1;
	
	
	[System.NonSerialized] public static Clima clima;
	[System.NonSerialized] public static float tiempo_inicio_lluvia;
	/// <summary>
	/// Both durations start at 0 and, in this class, are only ever set by other code.
	/// </summary>
	[System.NonSerialized] public static float duracion_lluvia = 0;
	[System.NonSerialized] public static float duracion_no_lluvia = 0;
	[System.NonSerialized] public static float temperatura_pista;
	[System.NonSerialized] public static bool lloviendo = false;
	
	// TEMPORADA DE CAMPEONATO - RESTABLECER
	public static void ReiniciarCampeonato(){
		
		PlayerPrefs.SetInt("Estado_Mundial", 0); // 0 estado primer circuito
		PlayerPrefs.SetInt("CircuitoSiguienteMundial", 0); // 0 estado primer circuito
		string nombre_pref=null;
		// 12 by 18 gives 216 keys; for example, j = 3 and i = 17 writes
		// "PUNTUACION_PLAYER_3_CIRCUITO_17" to 0.
		for(var j=0; j<12; j++){	// 12 pilotos
			for(var i=0; i<18; i++){	// 18 circuitos
				nombre_pref = "PUNTUACION_PLAYER_" + j + "_CIRCUITO_" + i;
				PlayerPrefs.SetInt(nombre_pref, 0);
			}
		}
	// Only the static flag is cleared; this class does not store it in PlayerPrefs.
	VariablesGlobales.campeonato_ganado = false;
	}
	/// <summary>
	/// Returns the raw index that CircuitoACargar and GetCircuitoSiguienteMundial translate.
	/// </summary>
	public static int GetCircuitoActual(){
		return PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0);
	}
	/// <summary>
	/// Each branch reads the pref again and compares it; a stored index of 5 yields
	/// "CIRCUITO_MONACO", and any value outside 0 to 17 falls through, returning an empty string.
	/// </summary>
	public static string CircuitoACargar(){
		string circuito_a_cargar = "";
		if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 0){
			circuito_a_cargar = "CIRCUITO_AUSTRALIA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 1){
			circuito_a_cargar = "CIRCUITO_MALASIA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 2){
			circuito_a_cargar = "CIRCUITO_CHINA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 3){
			circuito_a_cargar = "CIRCUITO_CANADA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 4){
			circuito_a_cargar = "CIRCUITO_SPAIN";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 5){
			circuito_a_cargar = "CIRCUITO_MONACO";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 6){
			circuito_a_cargar = "CIRCUITO_BAHRAIN";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 7){
			circuito_a_cargar = "CIRCUITO_TURQUIA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 8){
			circuito_a_cargar = "CIRCUITO_GRAN_BRETANA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 9){
			circuito_a_cargar = "CIRCUITO_HUNGRIA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 10){
			circuito_a_cargar = "CIRCUITO_BELGICA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 11){
			circuito_a_cargar = "CIRCUITO_ITALIA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 12){
			circuito_a_cargar = "CIRCUITO_SINGAPUR";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 13){
			circuito_a_cargar = "CIRCUITO_COREA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 14){
			circuito_a_cargar = "CIRCUITO_INDIA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 15){
			circuito_a_cargar = "CIRCUITO_ABU_DHABI";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 16){
			circuito_a_cargar = "CIRCUITO_USA";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 17){
			circuito_a_cargar = "CIRCUITO_BRASIL";
		}
		return circuito_a_cargar;
	}
	/// <summary>
	/// Uses the same index order as CircuitoACargar, so index 8 gives "Gran Bretana" here and
	/// "CIRCUITO_GRAN_BRETANA" there; the result is also cached in nombre_circuito_mundial.
	/// </summary>
	public static string GetCircuitoSiguienteMundial(){
		if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 0){
			nombre_circuito_mundial = "Australia";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 1){
			nombre_circuito_mundial = "Malasia";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 2){
			nombre_circuito_mundial = "China";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 3){
			nombre_circuito_mundial = "Canada";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 4){
			nombre_circuito_mundial = "Spain";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 5){
			nombre_circuito_mundial = "Monaco";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 6){
			nombre_circuito_mundial = "Bahrain";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 7){
			nombre_circuito_mundial = "Turquia";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 8){
			nombre_circuito_mundial = "Gran Bretana";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 9){
			nombre_circuito_mundial = "Hungria";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 10){
			nombre_circuito_mundial = "Belgica";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 11){
			nombre_circuito_mundial = "Italia";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 12){
			nombre_circuito_mundial = "Singapur";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 13){
			nombre_circuito_mundial = "Corea";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 14){
			nombre_circuito_mundial = "India";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 15){
			nombre_circuito_mundial = "Abu Dhabi";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 16){
			nombre_circuito_mundial = "Usa";
		}else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0) == 17){
			nombre_circuito_mundial = "Brasil";
		}
		return nombre_circuito_mundial;
	}
	/// <summary>
	/// The index is stored even when it is outside 0 to 17; the name then keeps its old value,
	/// while GetCircuitoEntrenamientoACargar returns an empty string for that index.
	/// </summary>
	public static void SetCircuitoEntrenamiento(int indice){
		indice_circuito_entrenamiento = indice;
		if(indice==0){
			nombre_circuito_entrenamiento = "Australia";
		}else if(indice==1){
			nombre_circuito_entrenamiento = "Malasia";
		}else if(indice==2){
			nombre_circuito_entrenamiento = "China";
		}else if(indice==3){
			nombre_circuito_entrenamiento = "Canada";
		}else if(indice==4){
			nombre_circuito_entrenamiento = "Spain";
		}else if(indice==5){
			nombre_circuito_entrenamiento = "Monaco";
		}else if(indice==6){
			nombre_circuito_entrenamiento = "Bahrain";
		}else if(indice==7){
			nombre_circuito_entrenamiento = "Turquia";
		}else if(indice==8){
			nombre_circuito_entrenamiento = "Gran Bretana";
		}else if(indice==9){
			nombre_circuito_entrenamiento = "Hungria";
		}else if(indice==10){
			nombre_circuito_entrenamiento = "Belgica";
		}else if(indice==11){
			nombre_circuito_entrenamiento = "Italia";
		}else if(indice==12){
			nombre_circuito_entrenamiento = "Singapur";
		}else if(indice==13){
			nombre_circuito_entrenamiento = "Corea";
		}else if(indice==14){
			nombre_circuito_entrenamiento = "India";
		}else if(indice==15){
			nombre_circuito_entrenamiento = "Abu Dhabi";
		}else if(indice==16){
			nombre_circuito_entrenamiento = "Usa";
		}else if(indice==17){
			nombre_circuito_entrenamiento = "Brasil";
		}
	}
	/// <summary>
	/// Reads the static index rather than a pref, so the training choice lasts only for the current
	/// run of the application.
	/// </summary>
	public static string GetCircuitoEntrenamientoACargar(){
		string circuito_a_cargar = "";
		if(indice_circuito_entrenamiento == 0){
			circuito_a_cargar = "CIRCUITO_AUSTRALIA";
		}else if(indice_circuito_entrenamiento == 1){
			circuito_a_cargar = "CIRCUITO_MALASIA";
		}else if(indice_circuito_entrenamiento == 2){
			circuito_a_cargar = "CIRCUITO_CHINA";
		}else if(indice_circuito_entrenamiento == 3){
			circuito_a_cargar = "CIRCUITO_CANADA";
		}else if(indice_circuito_entrenamiento == 4){
			circuito_a_cargar = "CIRCUITO_SPAIN";
		}else if(indice_circuito_entrenamiento == 5){
			circuito_a_cargar = "CIRCUITO_MONACO";
		}else if(indice_circuito_entrenamiento == 6){
			circuito_a_cargar = "CIRCUITO_BAHRAIN";
		}else if(indice_circuito_entrenamiento == 7){
			circuito_a_cargar = "CIRCUITO_TURQUIA";
		}else if(indice_circuito_entrenamiento == 8){
			circuito_a_cargar = "CIRCUITO_GRAN_BRETANA";
		}else if(indice_circuito_entrenamiento == 9){
			circuito_a_cargar = "CIRCUITO_HUNGRIA";
		}else if(indice_circuito_entrenamiento == 10){
			circuito_a_cargar = "CIRCUITO_BELGICA";
		}else if(indice_circuito_entrenamiento == 11){
			circuito_a_cargar = "CIRCUITO_ITALIA";
		}else if(indice_circuito_entrenamiento == 12){
			circuito_a_cargar = "CIRCUITO_SINGAPUR";
		}else if(indice_circuito_entrenamiento == 13){
			circuito_a_cargar = "CIRCUITO_COREA";
		}else if(indice_circuito_entrenamiento == 14){
			circuito_a_cargar = "CIRCUITO_INDIA";
		}else if(indice_circuito_entrenamiento == 15){
			circuito_a_cargar = "CIRCUITO_ABU_DHABI";
		}else if(indice_circuito_entrenamiento == 16){
			circuito_a_cargar = "CIRCUITO_USA";
		}else if(indice_circuito_entrenamiento == 17){
			circuito_a_cargar = "CIRCUITO_BRASIL";
		}
		return circuito_a_cargar;
	}
	/// <summary>
	/// Each of these four setters updates the cached field used by the getters and persists the
	/// value under the same key that the field initializers read at startup.
	/// </summary>
	public static void SetVelocidadMaximaCoche(float velocidad){
		velocidad_maxima_coche = velocidad; // velocidad maxima del coche
		PlayerPrefs.SetFloat("VelocidadMaximaCoche", velocidad);
	}
	public static void SetAceleracionCoche(float aceleracion){
		aceleracion_coche = aceleracion; // aceleracion del coche
		PlayerPrefs.SetFloat("AceleracionCoche", aceleracion);
	}
	public static void SetAgarreCoche(float agarre){
		agarre_coche = agarre; // agarre del coche
		PlayerPrefs.SetFloat("AgarreCoche", agarre);
	}
	public static void SetFrenadaCoche(float frenada){
		frenada_coche = frenada; // frenada del coche
		PlayerPrefs.SetFloat("FrenadaCoche", frenada);
	}
	/// <summary>
	/// The getters return the cached field without touching PlayerPrefs.
	/// </summary>
	public static float GetVelocidadMaximaCoche(){
		return velocidad_maxima_coche; // retornar velocidad maxima del coche
	}
	public static float GetAceleracionCoche(){
		return aceleracion_coche; // retornar aceleracion del coche
	}
	public static float GetAgarreCoche(){
		return agarre_coche; // retornar agarre del coche
	}
	public static float GetFrenadaCoche(){
		return frenada_coche; // retornar frenada del coche
	}
	/// <summary>
	/// The value is an int but is stored in a float array and as a float pref, so whole numbers
	/// round-trip exactly; i must be 0 to 5 or the array write throws before the pref is saved.
	/// </summary>
	public static void SetReglajesMarchas(int i, int valor){
		// guardar en variable glb
		array_reglajes_marchas_actuales[i] = valor;
		PlayerPrefs.SetFloat("Velocidad_Marcha_"+i, valor);
	}
	/// <summary>
	/// Valid indices are 0 to 5; an index outside that range throws before the pref is written.
	/// </summary>
	public static void SetAjustesSuspension(int i, int valor){
		// guardar en variable glb
		array_ajustes_suspension[i] = valor;
		PlayerPrefs.SetFloat("AjustesSuspension_"+i, valor);
	}
	/// <summary>
	/// Only indices 0 to 2 exist here.
	/// </summary>
	public static void SetAjustesFrenos(int i, int valor){
		// guardar en variable glb
		array_ajustes_frenos[i] = valor;
		PlayerPrefs.SetFloat("AjustesFrenos_"+i, valor);
	}
	/// <summary>
	/// Only indices 0 to 4 exist here; the stored default is 100.
	/// </summary>
	public static void SetEstadoMantenimiento(int i, int valor){
		// guardar en variable glb
		array_estado_mantenimiento[i] = valor;
		PlayerPrefs.SetFloat("Mantenimiento_"+i, valor);
	}
	/// <summary>
	/// FloorToInt matters only for fractional values, such as a default taken from ReglajesCoche:
	/// 37.8 returns 37, and -0.5 returns -1.
	/// </summary>
	public static int GetReglajesMarchas(int i){
		return Mathf.FloorToInt(array_reglajes_marchas_actuales[i]);
	}
	public static int GetAjustesSuspension(int i){
		return Mathf.FloorToInt(array_ajustes_suspension[i]);
	}
	public static int GetAjustesFrenos(int i){
		return Mathf.FloorToInt(array_ajustes_frenos[i]);
	}
	public static int GetEstadoMantenimiento(int i){
		return Mathf.FloorToInt(array_estado_mantenimiento[i]);
	}
	/// <summary>
	/// Writes 1 under the category name plus the index, for example "MejorasMotorDesbloqueada2"; no
	/// method in this class sets these keys back to 0.
	/// </summary>
	public static void SetMejorasMotorDesbloqueadas(int indice){
		PlayerPrefs.SetInt("MejorasMotorDesbloqueada"+indice, 1);
	}
	public static void SetMejorasTransmisionDesbloqueadas(int indice){
		PlayerPrefs.SetInt("MejorasTransmisionDesbloqueada"+indice, 1);
	}
	public static void SetMejorasNeumaticosDesbloqueadas(int indice){
		PlayerPrefs.SetInt("MejorasNeumaticosDesbloqueada"+indice, 1);
	}
	public static void SetMejorasSuspensionDesbloqueadas(int indice){
		PlayerPrefs.SetInt("MejorasSuspensionDesbloqueada"+indice, 1);
	}
	public static void SetMejorasAerodinamicaDesbloqueadas(int indice){
		PlayerPrefs.SetInt("MejorasAerodinamicaDesbloqueada"+indice, 1);
	}
	/// <summary>
	/// A missing key reads as 0, which means locked; any nonzero stored value counts as unlocked,
	/// not only 1.
	/// </summary>
	public static bool GetMejorasMotorDesbloqueadas(int indice){
		int comprobar;
		if(PlayerPrefs.GetInt("MejorasMotorDesbloqueada"+indice, 0) == 0)
			comprobar = 0;
		else
			comprobar = 1;
		return comprobar==1;
	}
	public static bool GetMejorasTransmisionDesbloqueadas(int indice){
		int comprobar;
		if(PlayerPrefs.GetInt("MejorasTransmisionDesbloqueada"+indice, 0) == 0)
			comprobar = 0;
		else
			comprobar = 1;
		return comprobar==1;
	}
	public static bool GetMejorasNeumaticosDesbloqueadas(int indice){
		int comprobar;
		if(PlayerPrefs.GetInt("MejorasNeumaticosDesbloqueada"+indice, 0) == 0)
			comprobar = 0;
		else
			comprobar = 1;
		return comprobar==1;
	}
	public static bool GetMejorasSuspensionDesbloqueadas(int indice){
		int comprobar;
		if(PlayerPrefs.GetInt("MejorasSuspensionDesbloqueada"+indice, 0) == 0)
			comprobar = 0;
		else
			comprobar = 1;
		return comprobar==1;
	}
	public static bool GetMejorasAerodinamicaDesbloqueadas(int indice){
		int comprobar;
		if(PlayerPrefs.GetInt("MejorasAerodinamicaDesbloqueada"+indice, 0) == 0)
			comprobar = 0;
		else
			comprobar = 1;
		return comprobar==1;
	}
	/// <summary>
	/// Stored only in PlayerPrefs, with no static copy; a missing key reads back as 0.
	/// </summary>
	public static void SetTexturaCarroceriaSeleccionado(int indice){
		PlayerPrefs.SetInt("TexturaCarroceriaPlayer", indice);
	}
	public static int GetTexturaCarroceriaSeleccionado(){
		return PlayerPrefs.GetInt("TexturaCarroceriaPlayer", 0);
	}

	
	// OBTENER Y GUARDAR CAMPEONATOS GANADOs
	public static int GetCampeonatosGanados(){
		// Without a default argument, GetInt returns 0 when the key does not exist.
		return PlayerPrefs.GetInt("CampeonatosGanados");
	}
	/// <summary>
	/// The return value is always 0 and carries no information.
	/// </summary>
	public static int SetCampeonatosGanados(int campeonatos){
		PlayerPrefs.SetInt("CampeonatosGanados", campeonatos);
		return 0;
	}
	
	
	
	// TEMPORADA
	// DINERO RESTABLECER
	public static int GetDinero(){
		// The fallback is read at call time, so assigning dinero_por_defecto before the first call
		// changes what a new player starts with.
		return PlayerPrefs.GetInt("Money", dinero_por_defecto); // Si el valor no existe devolver dinero por defecto
	}
	public static void SetDinero(int dinero){
		PlayerPrefs.SetInt("Money", dinero); // guardar dinero
	}
	
	public static int GetDificultad(){
		return PlayerPrefs.GetInt("Dificultad", 0);
	}
	public static void SetDificultad(int dificultad){
		PlayerPrefs.SetInt("Dificultad", dificultad);
	}
	
	/// <summary>
	/// Only a stored value of exactly 1 counts as true, unlike the upgrade getters, which accept
	/// any nonzero value.
	/// </summary>
	public static bool GetDerrapeFueraPista(){
		return PlayerPrefs.GetInt("DerrapeFueraPista", 0)==1;
	}
	public static void SetDerrapeFueraPista(bool activado){
		if(activado)
			PlayerPrefs.SetInt("DerrapeFueraPista", 1);
		else
			PlayerPrefs.SetInt("DerrapeFueraPista", 0);
	}
	/// <summary>
	/// Reads the pref only; control_seleccionado starts at 0 and is not loaded from this pref, so
	/// the two can differ until SetControlSeleccionadoGuardado runs.
	/// </summary>
	public static int GetControlSeleccionadoGuardado(){
		return PlayerPrefs.GetInt("Control", 0);
	}
	/// <summary>
	/// Keeps the pref and the static field in step.
	/// </summary>
	public static void SetControlSeleccionadoGuardado(int control){
		PlayerPrefs.SetInt("Control", control);
		control_seleccionado = control;
	}
	public static int GetIdiomaSeleccionadoGuardado(){
		return PlayerPrefs.GetInt("Idioma", 0);
	}
	public static void SetIdiomaSeleccionadoGuardado(int idioma){
		PlayerPrefs.SetInt("Idioma", idioma);
	}
	/// <summary>
	/// Sets the flag only; no method here clears it.
	/// </summary>
	public static void SetIdiomaEstablecido(){
		PlayerPrefs.SetInt("IdiomaEstablecido", 1);
	}
	public static bool GetIdiomaEstablecido(){
		// A missing key reads as 0, so this returns false until SetIdiomaEstablecido has been
		// called once.
		return PlayerPrefs.GetInt("IdiomaEstablecido") != 0;
	}
	public static int GetIndiceIconoPlayer(){
		return PlayerPrefs.GetInt("IndiceIconoPlayer", 0);
	}
	public static void SetIndiceIconoPlayer(int indice){
		PlayerPrefs.SetInt("IndiceIconoPlayer", indice);
	}
	
}
