using UnityEngine;

/// <summary>
/// Qualifying: the eleven AI lap times for the current circuit, and the player's grid slot from
/// the player's best lap.
/// </summary>
[System.Serializable]
public class GestionadorClasificacion : MonoBehaviour {


	public virtual float[] GetArrayTiemposIA () {
		return VariablesGlobales.array_tiempos_clasificacion_ia;
	}

	/// <summary>
	/// 0-based grid slot: the number of AI times that beat the player's lap, 0 to 11. An equal
	/// time does not beat the player. With no lap completed the best lap is still 1000 s, which
	/// gives 11.
	/// </summary>
	public virtual int GetPosicionPlayerClasificacion (float tiempo_vuelta_player) {

		int posicion = 0;

		for (int i = 0; i < VariablesGlobales.array_tiempos_clasificacion_ia.Length; i++) {
			if (VariablesGlobales.array_tiempos_clasificacion_ia [i] < tiempo_vuelta_player) {
				posicion ++;
			}
		}

		return posicion;
	}

	/// <summary>
	/// Built in Awake, so the times are ready when GUICarrera.Start lists them.
	/// </summary>
	public virtual void Awake () {

		// The circuit index is the championship's next circuit, the race this qualifying sets the
		// grid for.
		float tiempo_predeterminado = VariablesGlobales.array_tiempos_clasificacion_ia_predeterminados [VariablesGlobales.GetCircuitoActual ()];

		VariablesGlobales.array_tiempos_clasificacion_ia = new float [11];

		// AI 0, the most powerful car, sets the circuit's default time; each next car is 0.2 to
		// 0.6 s slower than the one before, so the array is ascending.
		VariablesGlobales.array_tiempos_clasificacion_ia [0] = tiempo_predeterminado;

		for (int i = 1; i < 11; i++) {
			VariablesGlobales.array_tiempos_clasificacion_ia [i] = VariablesGlobales.array_tiempos_clasificacion_ia [i - 1] + Random.Range (0.2f, 0.6f);
		}
	}

}
