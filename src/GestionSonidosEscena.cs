using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Race audio toggles of the pause menu: the race music, and the car sounds (engines and the
/// player's impact sound). They are muted with AudioSource.mute, so the pause, which sets
/// AudioListener.volume, does not undo them. The state lasts for the scene.
/// </summary>
[System.Serializable]
public class GestionSonidosEscena : MonoBehaviour {

	private bool musica_activada = true;
	private bool efectos_activados = true;

	private AudioSource musica_fondo;
	private List<AudioSource> lista_sonidos_fx;


	public virtual bool GetMusicaActivada () {
		return musica_activada;
	}

	public virtual bool GetEfectosActivados () {
		return efectos_activados;
	}

	public virtual void ActivarMusica () {
		musica_activada = true;
		musica_fondo.mute = false;
	}

	public virtual void DesactivarMusica () {
		musica_activada = false;
		musica_fondo.mute = true;
	}

	public virtual void ActivarSonidosFX () {
		efectos_activados = true;
		for (int i = 0; i < lista_sonidos_fx.Count; i++) {
			lista_sonidos_fx [i].mute = false;
		}
	}

	public virtual void DesactivarSonidosFX () {
		efectos_activados = false;
		for (int i = 0; i < lista_sonidos_fx.Count; i++) {
			lista_sonidos_fx [i].mute = true;
		}
	}

	/// <summary>
	/// The music is needed in Awake: MenuAjustes_Y_Pausa mutes it from its Start.
	/// </summary>
	public virtual void Awake () {

		musica_fondo = ((GameLogic) GameObject.Find ("GameLogic").GetComponent (typeof (GameLogic))).musica_fondo;
	}

	/// <summary>
	/// The cars are made during the scene's Awake calls, so their sounds are gathered here. The
	/// skid and gravel sounds are left out: EfectosCoche and EfectosMonoplazaIA switch their mute
	/// on and off as they go.
	/// </summary>
	public virtual void Start () {

		lista_sonidos_fx = new List<AudioSource> ();

		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		lista_sonidos_fx.Add (((EfectosCoche) player.GetComponent (typeof (EfectosCoche))).sonidos_motor.GetComponent<AudioSource> ());
		lista_sonidos_fx.Add (((Colisionador) player.GetComponent (typeof (Colisionador))).sonido_impacto);

		// Only the championship has AI cars; in the other modes the array is null.
		GameObject[] array_monoplazas_ia = ((ConfiguradorPartida) GameObject.Find ("GameLogic").GetComponent (typeof (ConfiguradorPartida))).GetArrayMonoplazasIA ();

		if (array_monoplazas_ia != null) {
			for (int j = 0; j < array_monoplazas_ia.Length; j++) {
				lista_sonidos_fx.Add (((ControlMonoplazaIA) array_monoplazas_ia [j].GetComponent (typeof (ControlMonoplazaIA))).sonido_motor);
			}
		}
	}

}
