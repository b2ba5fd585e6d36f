/*
 * Drives one race scene in three modes chosen by the VariablesGlobales.modo_juego string: time
 * trial, qualifying and race. Each frame, Update starts and ticks a stopwatch once the start is
 * allowed, then compares the player's progress counter (index 0 of the shared static array) with
 * the next expected value, advancing the lap every ten counter steps. Time trial and qualifying
 * keep the best lap time, and race mode recomputes the player's place. In qualifying and race,
 * Update also launches an end-check coroutine every frame until one of them latches final_carrera.
 * That coroutine writes results to VariablesGlobales and PlayerPrefs and then loads another scene.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class GameLogic : MonoBehaviour {
	
	[System.NonSerialized]
	public static int[] array_variables_contador;
	
	/// <summary>
	/// Finishing place for each car index, 0-based (0 = winner); -1 marks a car not yet placed
	/// while EstablecerPosicionesFinalCarrera runs.
	/// </summary>
	private int[] array_posiciones_finales_players;
	/// <summary>
	/// 1-based race position; it stays 12 until the player's counter first reaches the expected
	/// value in race mode.
	/// </summary>
	private int posicion_carrera_player = 12;
	/// <summary>
	/// Latched true by the end-check coroutines; it stops the qualifying and race branches of
	/// Update and stops further coroutine launches.
	/// </summary>
	private bool final_carrera = false;

	private GUICarrera script_informacion_gui_carrera;
	private MostrarTiempo script_cronometro;
	private GestionarSalida script_gestionar_salida;
	private GestionadorClasificacion script_gestionador_clasificacion;
	private EntradaPitStop script_entrada_pitstop;
	private bool efectuar_paradas = true;
	
	private bool crono_iniciado = false;
	
	/// <summary>
	/// The counter value the player must reach next; it starts at 1 and rises by one each time it
	/// is matched.
	/// </summary>
	private int contador_esperado = 1;
	/// <summary>
	/// 1-based lap; it becomes 2 when contador_esperado hits 11, 3 at 21, and so on.
	/// </summary>
	private int lap = 1;
	
	private GameObject player;
		
	public AudioSource musica_fondo;
 
	
	//Getters
	public int GetLap () {
		return lap;
	}
	public int GetPosicionCarreraPlayer () {
		return posicion_carrera_player;
	}
	public bool GetEfectuarParadas () {
		return efectuar_paradas;
	}
	public bool GetFinalCarrera () {
		return final_carrera;
	}	
	
	public void Awake () {
		
		script_informacion_gui_carrera = GetComponent<GUICarrera> ();
	 	script_cronometro = GetComponent<MostrarTiempo> ();
		script_gestionar_salida = GetComponent<GestionarSalida> ();
		script_gestionador_clasificacion = GetComponent<GestionadorClasificacion> ();
		script_entrada_pitstop = GameObject.Find ("LogicaPitStop").GetComponent<EntradaPitStop> ();		
	
		VariablesGlobales.reproducir_musica_menus = false;
		
		// Static fields survive scene loads, so a fresh array here discards counters left over
		// from a previous race.
		array_variables_contador = new int [12];
		array_posiciones_finales_players = new int [12];
		
		//Se reinicia el array de contadores a 0.
		for (int k = 0; k < 12; k++) {
			array_variables_contador [k] = 0;
		}
			
		//Si es el modo vuelta rápida, hay que reiniciar el tiempo de vuelta rápida en cada arranque.
		if (VariablesGlobales.modo_juego == "VUELTA_RAPIDA" || VariablesGlobales.modo_juego == "CLASIFICACION") {
			// 1000 works as an initial best so that the first finished lap under 1000 replaces it
			// through the greater-than comparison in Update.
			VariablesGlobales.tiempo_vuelta_rapida = 1000f;
			VariablesGlobales.numero_total_vuelta_rapida = 0;
		}
		
		// These static flags would otherwise carry an abandon or crash from the last race into
		// this one and end it at once.
		VariablesGlobales.abandonar_carrera = false;
		VariablesGlobales.impacto_mortal = false;
	}

	/// <summary>
	/// Unity runs Start as a coroutine here, which lets qualifying wait half a second before
	/// showing the banner.
	/// </summary>
	public IEnumerator Start () {
	
		player = GameObject.FindGameObjectWithTag ("Player");
			
		if (VariablesGlobales.modo_juego == "CLASIFICACION") {
			
			yield return new WaitForSeconds (0.5f);
			
			script_informacion_gui_carrera.MostrarMensajeCentral ("RACE\nCLASSIFICATION", 4.0f);
		}
	}
	
	public void Update () {
		
		//Que gestiona los cronos. Dependiendo de la variable booleana para cada modo de juego.
		
		if (VariablesGlobales.modo_juego == "VUELTA_RAPIDA") {
		
			// crono_iniciado makes the stopwatch start only once, on the first frame the start is
			// allowed; after that it is only ticked.
			if (script_gestionar_salida.GetSalidaPermitida () && crono_iniciado == false) {
				crono_iniciado = true;
				script_cronometro.IniciarCronometro ();
			}
					
			if (crono_iniciado == true) {
				script_cronometro.Cronometro();
			}
		
			// The counter must equal contador_esperado exactly. If it ever skips a value between
			// frames, the check stops matching for good.
			if (array_variables_contador[0] == contador_esperado) {
			
				// A lap boundary is a counter of 10*lap+1: with lap 1, the match at 11 ends lap 1.
				// The time is read before IniciarCronometro restarts the stopwatch, so each lap is
				// timed from its own boundary.
				if (contador_esperado == 10 * lap + 1) {
					lap ++;
					
					if (VariablesGlobales.tiempo_vuelta_rapida > script_cronometro.TiempoCronoNumerico()) {
						VariablesGlobales.tiempo_vuelta_rapida = script_cronometro.TiempoCronoNumerico();
						
						script_informacion_gui_carrera.ActualizarHUDMejorTiempoVuelta (script_cronometro.TiempoCronoTextoExacto());
					}
				
					script_cronometro.IniciarCronometro ();
					VariablesGlobales.numero_total_vuelta_rapida ++;
				}
			
				contador_esperado ++;
			}
			
		}
		
		else if (VariablesGlobales.modo_juego == "CLASIFICACION") {
			
			// Same lap and best-time logic as time trial, but gated on final_carrera so it stops
			// once qualifying ends.
			if (final_carrera == false) {
		
				if (script_gestionar_salida.GetSalidaPermitida () && crono_iniciado == false) {
					crono_iniciado = true;
					script_cronometro.IniciarCronometro ();
				}
						
				if (crono_iniciado == true) {
					script_cronometro.Cronometro();
				}
			
				if (array_variables_contador[0] == contador_esperado) {
				
					if (contador_esperado == 10 * lap + 1) {
						lap ++;
						
						if (VariablesGlobales.tiempo_vuelta_rapida > script_cronometro.TiempoCronoNumerico()) {
							VariablesGlobales.tiempo_vuelta_rapida = script_cronometro.TiempoCronoNumerico();
							
							script_informacion_gui_carrera.ActualizarHUDMejorTiempoVuelta (script_cronometro.TiempoCronoTextoExacto());
						}
					
						script_cronometro.IniciarCronometro ();
						VariablesGlobales.numero_total_vuelta_rapida ++;
					}
				
					contador_esperado ++;
				}
				
				// The coroutine runs synchronously up to its first yield, so a met end condition
				// sets final_carrera in this same frame; otherwise it returns at once and is
				// launched again next frame.
				if (final_carrera == false) {
					StartCoroutine (GestionarFinalClasificacion ());
				}
			}
			
		}
		
		else {

			if (final_carrera == false) {
		
				if (script_gestionar_salida.GetSalidaPermitida () && crono_iniciado == false) {
					crono_iniciado = true;
					script_cronometro.IniciarCronometro ();
				}
						
				if (crono_iniciado == true) {
					script_cronometro.Cronometro();
				}
		
				if (array_variables_contador[0] == contador_esperado) {
				
					// Position is 1 plus the number of rivals whose counter is at or beyond the
					// player's, so ties count against the player. Example: player at 15 and rivals
					// at 16 and 15, all others lower, gives 3. It is recomputed only on frames
					// where the player's counter advances.
					posicion_carrera_player = 1;
					
					if (array_variables_contador[1] >= contador_esperado) {posicion_carrera_player ++;}
					if (array_variables_contador[2] >= contador_esperado) {posicion_carrera_player ++;}
					if (array_variables_contador[3] >= contador_esperado) {posicion_carrera_player ++;}
					if (array_variables_contador[4] >= contador_esperado) {posicion_carrera_player ++;}
					if (array_variables_contador[5] >= contador_esperado) {posicion_carrera_player ++;}
					if (array_variables_contador[6] >= contador_esperado) {posicion_carrera_player ++;}
					if (array_variables_contador[7] >= contador_esperado) {posicion_carrera_player ++;}
					if (array_variables_contador[8] >= contador_esperado) {posicion_carrera_player ++;}
					if (array_variables_contador[9] >= contador_esperado) {posicion_carrera_player ++;}
					if (array_variables_contador[10] >= contador_esperado) {posicion_carrera_player ++;}
					if (array_variables_contador[11] >= contador_esperado) {posicion_carrera_player ++;}
				
					// Fires on entering the last lap. With 3 laps, it fires when contador_esperado
					// reaches 21.
					if (contador_esperado == 10 * (VariablesGlobales.numero_vueltas_seleccionadas - 1) + 1) {
						script_informacion_gui_carrera.MostrarMensajeCentral (TextoJuego.ultima_vuelta, 3.0f);
					}
				
					// This increments lap only; race mode keeps no lap times.
					if (contador_esperado == 10 * lap + 1) {
						lap ++;
					}
				
					contador_esperado ++;
				}
				
				if (final_carrera == false) {
					StartCoroutine (GestionarFinalCarrera ());
				}
			}
		}
		
	}
	
	/// <summary>
	/// Qualifying ends when lap reaches 5 (counter 41 ends the fourth lap) or on abandon or
	/// critical collision. The grid slot comes from the best lap time but is forced to 11 if the
	/// run ended early. After 5 seconds the main menu loads.
	/// </summary>
	public IEnumerator GestionarFinalClasificacion () {
		
		if (lap == 5 || (VariablesGlobales.abandonar_carrera == true || VariablesGlobales.impacto_mortal == true)) {
		
			final_carrera = true;
		
			VariablesGlobales.posicion_salida_player = script_gestionador_clasificacion.GetPosicionPlayerClasificacion (VariablesGlobales.tiempo_vuelta_rapida);
			
			if (VariablesGlobales.abandonar_carrera == true || VariablesGlobales.impacto_mortal == true) {
				VariablesGlobales.posicion_salida_player = 11;
			}
		
			script_informacion_gui_carrera.ActivarHUDFinalClasificacion (VariablesGlobales.posicion_salida_player);
			
			if (VariablesGlobales.impacto_mortal == true) {
				script_informacion_gui_carrera.MostrarMensajeCentral ("Critic collision", 10);
			}
		
			yield return new WaitForSeconds (5.0f);
			
			VariablesGlobales.reproducir_musica_menus = true;
			
			Application.LoadLevel ("MENU_PRINCIPAL");
		}
				
	}
	
	public IEnumerator GestionarFinalCarrera () {
		
		// A race with 3 laps ends when lap becomes 4, at counter 31, or on abandon or critical
		// collision.
		if (lap == VariablesGlobales.numero_vueltas_seleccionadas + 1 || (VariablesGlobales.abandonar_carrera == true || VariablesGlobales.impacto_mortal == true)) {
											
			final_carrera = true;
			
			VariablesGlobales.posicion_salida_player = -1;
			
			if (VariablesGlobales.abandonar_carrera == true || VariablesGlobales.impacto_mortal == true) {
				// On an abandon or crash the counters are rewritten before places are computed.
				// The player's counter becomes 0, the lowest possible value, and ties put index 0
				// last, so the computed place agrees with 11.
				VariablesGlobales.posicion_player_ultima_carrera = 11;
			
				ReordenarPosicionesPorAbandonoPlayer ();
			
				EstablecerPosicionesFinalCarrera ();

			}
			else {
			
				EstablecerPosicionesFinalCarrera ();
				// The player's 0-based finishing place is read from index 0 after the places are
				// computed.
				VariablesGlobales.posicion_player_ultima_carrera = array_posiciones_finales_players [0];
			}

			script_informacion_gui_carrera.ActivarHUDFinalCarrera (VariablesGlobales.posicion_player_ultima_carrera);
				
			// Both steps read array_posiciones_finales_players, so they must follow
			// EstablecerPosicionesFinalCarrera.
			EstablecerPuntuaciones ();
			CalcularTresPrimeros ();			
			
			if (VariablesGlobales.impacto_mortal == true) {
				script_informacion_gui_carrera.MostrarMensajeCentral ("Critic collision", 10);
			}
			
			yield return new WaitForSeconds (5.0f);
			
			VariablesGlobales.reproducir_musica_menus = true;
			
			//Gestion del Mundial	
			if (PlayerPrefs.GetInt ("CircuitoSiguienteMundial", 0) == 17) {
				FinalizacionMundial ();
			}
			else {
				PlayerPrefs.SetInt ("Estado_Mundial", 1);
				PlayerPrefs.SetInt ("CircuitoSiguienteMundial", (PlayerPrefs.GetInt ("CircuitoSiguienteMundial", 0) + 1));
			}
			
			// Career totals; GetInt without a default returns 0 for a missing key.
			PlayerPrefs.SetInt ("CarrerasDisputadas", PlayerPrefs.GetInt ("CarrerasDisputadas") + 1);
			
			if (VariablesGlobales.abandonar_carrera == true || VariablesGlobales.impacto_mortal == true) {
				PlayerPrefs.SetInt ("Abandonos", PlayerPrefs.GetInt ("Abandonos") + 1);
			}
			
			// Places are 0-based here, so 0 counts as a win.
			if (VariablesGlobales.posicion_player_ultima_carrera == 0) {
				PlayerPrefs.SetInt ("CarrerasGanadas", PlayerPrefs.GetInt ("CarrerasGanadas") + 1);
			}
			else if (VariablesGlobales.posicion_player_ultima_carrera == 1) {
				PlayerPrefs.SetInt ("SegundosPuestos", PlayerPrefs.GetInt ("SegundosPuestos") + 1);
			}
			else if (VariablesGlobales.posicion_player_ultima_carrera == 2) {
				PlayerPrefs.SetInt ("TercerosPuestos", PlayerPrefs.GetInt ("TercerosPuestos") + 1);
			}
						
			Application.LoadLevel ("ESCENA_RESUMEN_GP");
		}
			
	}

	
	/// <summary>
	/// Sorts a copy of the counters ascending and walks it from the highest value down. The n-th
	/// sorted value gets place 11-n and goes to the first unplaced car with that counter, scanning
	/// car indices from 11 down. Ties therefore favour higher indices: cars 0 and 5 both at the top
	/// value give car 5 place 0 and car 0 place 1.
	/// </summary>
	public void EstablecerPosicionesFinalCarrera () { // Recalculo del array de posiciones finales.
		
		for (int ind = 0; ind < array_posiciones_finales_players.Length; ind ++) {
			// -1 keeps a car from being placed twice when several cars share a counter value.
			array_posiciones_finales_players [ind] = -1;
		}
		
		//Copias auxiliares para no modificar el array de contadores en el proceso de conseguir las posiciones.
		int[] array_auxiliar = (int[]) array_variables_contador.Clone ();
		// This copy stays unsorted, so m in the loops below is the car index.
		int[] array_auxiliar_2 = (int[]) array_variables_contador.Clone ();
	
		System.Array.Sort (array_auxiliar); //Organiza el array de menor a mayor (en los posiciones donde tengo los contadores).
		
		//Para cada clasificación, comprueba qué índice en el array tienen
		//y lo almacena en el array_posiciones_finales_players.

		for (int n = array_auxiliar.Length -1; n >= 0; n --) {
		
			// Each sorted value always has a matching unplaced car, so every car gets exactly one
			// place from 0 to 11.
			for (int m = array_auxiliar.Length -1; m >= 0; m --) {
				if (array_auxiliar[n] == array_auxiliar_2[m]) {
					if (array_posiciones_finales_players [m] == -1) {
						if (n == 11) {
							array_posiciones_finales_players[m] = 0;
							break;
						}
						
						if (n == 10) {
							array_posiciones_finales_players[m] = 1;
							break;
						}
				
						if (n == 9) {
							array_posiciones_finales_players[m] = 2;
							break;
						}
				
						if (n == 8) {
							array_posiciones_finales_players[m] = 3;
							break;
						}
				
						if (n == 7) {
							array_posiciones_finales_players[m] = 4;
							break;
						}
				
						if (n == 6) {
							array_posiciones_finales_players[m] = 5;
							break;
						}
				
						if (n == 5) {
							array_posiciones_finales_players[m] = 6;
							break;
						}
						
						if (n == 4) {
							array_posiciones_finales_players[m] = 7;
							break;
						}
				
						if (n == 3) {
							array_posiciones_finales_players[m] = 8;
							break;
						}
				
						if (n == 2) {
							array_posiciones_finales_players[m] = 9;
							break;
						}
						
						if (n == 1) {
							array_posiciones_finales_players[m] = 10;
							break;
						}
						
						if (n == 0) {
							array_posiciones_finales_players[m] = 11;
							break;
						}
					}
				}
			}
		}
		
	}

	/// <summary>
	/// Random.Range with int arguments excludes the upper bound: cars 1–4 get 5–9 and cars 5–11 get
	/// 0–4, which keeps cars 1–4 ahead of cars 5–11 in the placing that follows.
	/// </summary>
	public void ReordenarPosicionesPorAbandonoPlayer () { // Si el usuario decide abandonar la carrera. 
												// Reordenar los contadores de cada piloto
												// para que éste quede el último, y el resto,
												// primero los que vayan delante y luego los de atrás,
												// a cierta distancia, con cierta variabilidad, para que sea realista.
			
		array_variables_contador[0] = 0;
			
		for (int k = 1; k < array_variables_contador.Length; k ++) {
			
			if (k < 5) {
				array_variables_contador[k] = Random.Range (5, 10);
			}
			else {
				array_variables_contador[k] = Random.Range (0, 5);
			}
			
		}
		
	}
	
	/// <summary>
	/// Writes each car's points for the current circuit under
	/// PUNTUACION_PLAYER_&lt;car&gt;_CIRCUITO_&lt;circuit&gt;: 25, 18, 15, 10, 8, 6, 4, 2 and 1 for
	/// places 0–8, and 0 below that.
	/// </summary>
	public void EstablecerPuntuaciones () {
		
		for (int i = 0; i < 12; i ++) {
			
			if (array_posiciones_finales_players[i] == 0) {
			
				PlayerPrefs.SetInt ("PUNTUACION_PLAYER_" + i + "_CIRCUITO_"
					+ PlayerPrefs.GetInt ("CircuitoSiguienteMundial"), 25);
					
			}
			else if (array_posiciones_finales_players[i] == 1) {
			
				PlayerPrefs.SetInt ("PUNTUACION_PLAYER_" + i + "_CIRCUITO_"
					+ PlayerPrefs.GetInt("CircuitoSiguienteMundial"), 18);
					
			}
			else if (array_posiciones_finales_players[i] == 2) {
			
				PlayerPrefs.SetInt ("PUNTUACION_PLAYER_" + i + "_CIRCUITO_"
					+ PlayerPrefs.GetInt("CircuitoSiguienteMundial"), 15);
					
			}
			else if (array_posiciones_finales_players[i] == 3) {
			
				PlayerPrefs.SetInt ("PUNTUACION_PLAYER_" + i + "_CIRCUITO_"
					+ PlayerPrefs.GetInt("CircuitoSiguienteMundial"), 10);
					
			}
			else if (array_posiciones_finales_players[i] == 4) {
			
				PlayerPrefs.SetInt ("PUNTUACION_PLAYER_" + i + "_CIRCUITO_"
					+ PlayerPrefs.GetInt("CircuitoSiguienteMundial"), 8);
					
			}
			else if (array_posiciones_finales_players[i] == 5) {
			
				PlayerPrefs.SetInt ("PUNTUACION_PLAYER_" + i + "_CIRCUITO_"
					+ PlayerPrefs.GetInt("CircuitoSiguienteMundial"), 6);
					
			}
			else if (array_posiciones_finales_players[i] == 6) {
			
				PlayerPrefs.SetInt ("PUNTUACION_PLAYER_" + i + "_CIRCUITO_"
					+ PlayerPrefs.GetInt("CircuitoSiguienteMundial"), 4);
					
			}
			else if (array_posiciones_finales_players[i] == 7) {
			
				PlayerPrefs.SetInt ("PUNTUACION_PLAYER_" + i + "_CIRCUITO_"
					+ PlayerPrefs.GetInt("CircuitoSiguienteMundial"), 2);
					
			}
			else if (array_posiciones_finales_players[i] == 8) {
			
				PlayerPrefs.SetInt ("PUNTUACION_PLAYER_" + i + "_CIRCUITO_"
					+ PlayerPrefs.GetInt("CircuitoSiguienteMundial"), 1);
					
			}
			else {
			
				PlayerPrefs.SetInt ("PUNTUACION_PLAYER_" + i + "_CIRCUITO_"
					+ PlayerPrefs.GetInt("CircuitoSiguienteMundial"), 0);
					
			}
			
			// If the player abandoned or crashed, their score for this circuit is overwritten with
			// 0.
			if (i == 0) {
			
				if (VariablesGlobales.abandonar_carrera || VariablesGlobales.impacto_mortal) {
				
					PlayerPrefs.SetInt ("PUNTUACION_PLAYER_0_CIRCUITO_"
						+ PlayerPrefs.GetInt("CircuitoSiguienteMundial"), 0);
						
				}
				
			}
			
		}
		
		// Adds the player's points just written for this circuit to the running total.
		PlayerPrefs.SetInt ("PuntosTotalesGlobales", PlayerPrefs.GetInt ("PuntosTotalesGlobales") + PlayerPrefs.GetInt ("PUNTUACION_PLAYER_0_CIRCUITO_" + PlayerPrefs.GetInt("CircuitoSiguienteMundial")));
		
	}
	
	/// <summary>
	/// Records the car index of the top three places in VariablesGlobales; each place 0–2 is held
	/// by exactly one car, so each slot is written once.
	/// </summary>
	public void CalcularTresPrimeros () {
		
		for (int i = 0; i < 12; i ++) {
		
			if (array_posiciones_finales_players [i] == 0) {
			
				VariablesGlobales.array_indice_pilotos_ganadores [0] = i;
			
			}
			else if (array_posiciones_finales_players [i] == 1) {
			
				VariablesGlobales.array_indice_pilotos_ganadores [1] = i;
			
			}
			else if (array_posiciones_finales_players [i] == 2) {
			
				VariablesGlobales.array_indice_pilotos_ganadores [2] = i;
			
			}
			
		}
		
	}
	
	public void CalcularPosicionPlayerClasificacion () {
		
		
	
	}
	
	/// <summary>
	/// Marks the championship state as 2 and points the next championship race back to circuit 0.
	/// </summary>
	public void FinalizacionMundial () {
	
		//Esto es el final del mundial.
	
		PlayerPrefs.SetInt ("Estado_Mundial", 2);
		PlayerPrefs.SetInt ("CircuitoSiguienteMundial", 0);
	
	}
	

}
