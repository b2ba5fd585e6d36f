using UnityEngine;

/// <summary>
/// In-race weather, from what ClimaCarreraPrevia chose before the race. On a rainy race the rain
/// starts after tiempo_inicio_lluvia seconds and lasts duracion_lluvia seconds, and the track
/// stays wet for a while after it stops. The race HUD's forecast and wet-track icon and the
/// player's water spray follow these changes.
/// </summary>
[System.Serializable]
public class ClimaCarrera : MonoBehaviour {

	private Clima clima;
	private bool lloviendo;
	private bool lluvia_finalizada = false;
	private bool pista_seca;

	/// <summary>
	/// Seconds left until the rain starts; 0 once it has started.
	/// </summary>
	private float tiempo_inicio_lluvia;
	/// <summary>
	/// Seconds of rain left.
	/// </summary>
	private float duracion_lluvia;
	private float duracion_no_lluvia;
	/// <summary>
	/// Seconds the track stays wet after the rain stops.
	/// </summary>
	private float tiempo_secado_pista = 30.0f;

	private float tiempo_ejecucion_bloque_codigo;

	private GUICarrera script_informacion_gui_carrera;
	private EfectosCoche script_efectos_coche;


	//Getters
	public virtual Clima GetClima () {
		return clima;
	}
	public virtual bool GetLloviendo () {
		return lloviendo;
	}
	public virtual bool GetLluviaFinalizada () {
		return lluvia_finalizada;
	}
	public virtual bool GetPistaSeca () {
		return pista_seca;
	}
	public virtual float GetTiempoInicioLluvia () {
		return tiempo_inicio_lluvia;
	}

	/// <summary>
	/// The state is read in Awake, because GestorParadasIA picks the AI's starting tyres from it in
	/// Start.
	/// </summary>
	public virtual void Awake () {

		clima = VariablesGlobales.clima;
		lloviendo = VariablesGlobales.lloviendo;
		// Only a race that starts in the rain starts on a wet track.
		pista_seca = !lloviendo;
		tiempo_inicio_lluvia = VariablesGlobales.tiempo_inicio_lluvia;
		duracion_lluvia = VariablesGlobales.duracion_lluvia;
		duracion_no_lluvia = VariablesGlobales.duracion_no_lluvia;
	}

	public virtual void Start () {

		// The player's car is instantiated during the scene's Awake calls, so it is looked up here.
		script_informacion_gui_carrera = GetComponent<GUICarrera> ();
		script_efectos_coche = (EfectosCoche) GameObject.FindGameObjectWithTag ("Player").GetComponent (typeof (EfectosCoche));

		script_informacion_gui_carrera.ActualizarHUDPrevisionTiempoCarrera (clima, lloviendo, lluvia_finalizada, tiempo_inicio_lluvia, duracion_lluvia, duracion_no_lluvia);
		script_informacion_gui_carrera.ActualizarHUDEstadoPista (pista_seca);

		// EfectosCoche switches the spray off from its Awake; this coroutine resumes after that one.
		if (lloviendo) {
			script_efectos_coche.StartCoroutine (script_efectos_coche.ActivarEstelaAgua (0));
		}
	}

	/// <summary>
	/// The clocks run on scaled time, so they stop while the game is paused. They are checked, and
	/// the forecast refreshed, about once a second.
	/// </summary>
	public virtual void Update () {

		tiempo_ejecucion_bloque_codigo += Time.deltaTime;

		if (tiempo_ejecucion_bloque_codigo > 1) {

			float tiempo_transcurrido = tiempo_ejecucion_bloque_codigo;
			tiempo_ejecucion_bloque_codigo = 0;

			//Lluvia prevista que todavía no ha empezado
			if (clima == Clima.lluvioso && !lloviendo && !lluvia_finalizada) {

				tiempo_inicio_lluvia -= tiempo_transcurrido;

				if (tiempo_inicio_lluvia <= 0) {
					tiempo_inicio_lluvia = 0;
					lloviendo = true;
					pista_seca = false;

					script_informacion_gui_carrera.ActualizarHUDEstadoPista (pista_seca);
					script_efectos_coche.StartCoroutine (script_efectos_coche.ActivarEstelaAgua (0));
				}
			}
			//Lloviendo
			else if (lloviendo) {

				duracion_lluvia -= tiempo_transcurrido;

				if (duracion_lluvia <= 0) {
					duracion_lluvia = 0;
					lloviendo = false;
					lluvia_finalizada = true;

					script_efectos_coche.StartCoroutine (script_efectos_coche.DesactivarEstelaAgua (0));
					// The wet-track icon goes off when the track has dried, below.
					script_informacion_gui_carrera.StartCoroutine (script_informacion_gui_carrera.DesactivarHUDEstadoPista (tiempo_secado_pista));
				}
			}
			//Lluvia finalizada: la pista se seca
			else if (!pista_seca) {

				tiempo_secado_pista -= tiempo_transcurrido;

				if (tiempo_secado_pista <= 0) {
					pista_seca = true;
				}
			}

			script_informacion_gui_carrera.ActualizarHUDPrevisionTiempoCarrera (clima, lloviendo, lluvia_finalizada, tiempo_inicio_lluvia, duracion_lluvia, duracion_no_lluvia);
		}
	}

}
