using UnityEngine;
using System.Collections;

/// <summary>
/// Start gate of the race. The cars wait on the grid while a 3-2-1 countdown runs in the central
/// message, then the start is given and stays given for the rest of the scene.
/// </summary>
[System.Serializable]
public class GestionarSalida : MonoBehaviour {

	/// <summary>
	/// False until "GO!", then true for good. Many scripts poll it every frame, so it is a plain field.
	/// </summary>
	private bool salida_permitida = false;

	private GUICarrera script_informacion_gui_carrera;


	public bool GetSalidaPermitida () {
		return salida_permitida;
	}

	public virtual void Awake () {

		script_informacion_gui_carrera = GetComponent<GUICarrera> ();
	}

	/// <summary>
	/// Runs as a coroutine: 2 s on the grid, then one second per count, so the start is given 5 s
	/// after the scene starts.
	/// </summary>
	public virtual IEnumerator Start () {

		yield return new WaitForSeconds (2.0f);

		// Each number is shown for 0.9 s, so its own timer hides it before the next one appears.
		script_informacion_gui_carrera.MostrarMensajeCentral ("3", 0.9f);
		yield return new WaitForSeconds (1.0f);

		script_informacion_gui_carrera.MostrarMensajeCentral ("2", 0.9f);
		yield return new WaitForSeconds (1.0f);

		script_informacion_gui_carrera.MostrarMensajeCentral ("1", 0.9f);
		yield return new WaitForSeconds (1.0f);

		salida_permitida = true;

		script_informacion_gui_carrera.MostrarMensajeCentral ("GO!", 1.5f);
	}

}
