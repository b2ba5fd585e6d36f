/*
 * Rolls the race weather once when the object wakes and shows it on the HUD. Awake writes track
 * temperature, weather kind, rain flag and rain timings into the shared VariablesGlobales fields.
 * It then passes those same fields to ActualizarHUDPrevisionTiempoCarrera, which picks the current
 * and forecast icons and text. Last, it shows the temperature through
 * ActualizarHUDTemperaturaPista.
 */
using System;
using UnityEngine;

[Serializable]
public class ClimaCarreraPrevia : MonoBehaviour
{
	private bool lluvia_finalizada;

	public GUIText guitext_temperatura_pista;

	public GUIText guitext_tiempo_actual;

	public GUIText guitext_tiempo_previsto;

	public GUITexture hud_tiempo_actual;

	public GUITexture hud_tiempo_previsto;

	public Texture2D[] array_texturas_tiempo_meteorologico;

	public virtual void Awake()
	{
		int tipo_clima = default(int);
		// Integer Random.Range excludes its upper bound, so qualifying draws only 0 or 1 and is
		// always dry. Other modes draw 0 to 2, and only the value 2 means rain, one chance in
		// three.
		if (VariablesGlobales.modo_juego == "CLASIFICACION")
		{
			tipo_clima = UnityEngine.Random.Range(0, 2);
		}
		else
		{
			tipo_clima = UnityEngine.Random.Range(0, 3);
		}
		if (tipo_clima != 2)
		{
			// A dry race gets 25 to 39 degrees, while a rainy one gets 20 to 29.
			VariablesGlobales.temperatura_pista = UnityEngine.Random.Range(25, 40);
			VariablesGlobales.clima = Clima.soleado;
			VariablesGlobales.lloviendo = false;
			VariablesGlobales.duracion_no_lluvia = UnityEngine.Random.Range(200, 300);
			ActualizarHUDPrevisionTiempoCarrera(VariablesGlobales.clima, VariablesGlobales.lloviendo, lluvia_finalizada, VariablesGlobales.tiempo_inicio_lluvia, VariablesGlobales.duracion_lluvia, VariablesGlobales.duracion_no_lluvia);
		}
		else
		{
			// Half of rainy races start already raining at time 0. The rest start dry, with rain
			// due 60 to 239 units later.
			int lluvia_inicial = UnityEngine.Random.Range(0, 2);
			if (lluvia_inicial > 0)
			{
				VariablesGlobales.lloviendo = true;
				VariablesGlobales.tiempo_inicio_lluvia = 0;
			}
			else
			{
				VariablesGlobales.lloviendo = false;
				VariablesGlobales.tiempo_inicio_lluvia = UnityEngine.Random.Range(60, 240);
			}
			VariablesGlobales.clima = Clima.lluvioso;
			VariablesGlobales.duracion_lluvia = UnityEngine.Random.Range(240, 480);
			VariablesGlobales.temperatura_pista = UnityEngine.Random.Range(20, 30);
			VariablesGlobales.duracion_no_lluvia = UnityEngine.Random.Range(180, 240);
			ActualizarHUDPrevisionTiempoCarrera(VariablesGlobales.clima, VariablesGlobales.lloviendo, lluvia_finalizada, VariablesGlobales.tiempo_inicio_lluvia, VariablesGlobales.duracion_lluvia, VariablesGlobales.duracion_no_lluvia);
		}
		ActualizarHUDTemperaturaPista((int)VariablesGlobales.temperatura_pista);
	}

	/// <summary>
	/// Picks icons by array index: 2 while raining, 1 for a rainy day that is dry at the moment, 0
	/// for sunny, so the texture array needs at least three entries. The forecast text gives the
	/// time of the next change, taken from the start, rain duration or dry duration that fits the
	/// case.
	/// </summary>
	public virtual void ActualizarHUDPrevisionTiempoCarrera(Clima clima, bool lloviendo, bool lluvia_finalizada, float tiempo_inicio, float duracion, float duracion_no_lluvia)
	{
		float minutos;
		if (clima == Clima.lluvioso && !lloviendo && !lluvia_finalizada)
		{
			hud_tiempo_actual.texture = array_texturas_tiempo_meteorologico[1];
			hud_tiempo_previsto.texture = array_texturas_tiempo_meteorologico[2];
			// Worked example: tiempo_inicio 120 gives 120 / 60 * 5 = 10, shown as 10 min. A value
			// of 100 gives 8.33, which is floored and shown as 8 min.
			minutos = tiempo_inicio / 60 * 5;
			minutos = Mathf.FloorToInt(minutos);
			guitext_tiempo_previsto.text = TextoJuego.info_condiciones_climaticas_futuras + " " + minutos + " min";
		}
		else if (clima == Clima.lluvioso && lloviendo)
		{
			hud_tiempo_actual.texture = array_texturas_tiempo_meteorologico[2];
			hud_tiempo_previsto.texture = array_texturas_tiempo_meteorologico[1];
			minutos = duracion / 60 * 5;
			minutos = Mathf.FloorToInt(minutos);
			guitext_tiempo_previsto.text = TextoJuego.info_condiciones_climaticas_futuras + " " + minutos + " min";
		}
		else if (clima == Clima.lluvioso && !lloviendo && lluvia_finalizada)
		{
			hud_tiempo_actual.texture = array_texturas_tiempo_meteorologico[1];
			hud_tiempo_previsto.texture = array_texturas_tiempo_meteorologico[1];
			minutos = duracion_no_lluvia / 60 * 5;
			minutos = Mathf.FloorToInt(minutos);
			guitext_tiempo_previsto.text = TextoJuego.info_condiciones_climaticas_futuras + " " + minutos + " min";
		}
		else if (clima == Clima.soleado)
		{
			hud_tiempo_actual.texture = array_texturas_tiempo_meteorologico[0];
			hud_tiempo_previsto.texture = array_texturas_tiempo_meteorologico[0];
			minutos = duracion_no_lluvia / 60 * 5;
			minutos = Mathf.FloorToInt(minutos);
			guitext_tiempo_previsto.text = TextoJuego.info_condiciones_climaticas_futuras + " " + minutos + " min";
		}
	}

	public virtual void ActualizarHUDTemperaturaPista(int temperatura_pista)
	{
		// Takes whole degrees, which is why Awake casts the global temperature to int before
		// calling.
		guitext_temperatura_pista.text = "Track Temp " + temperatura_pista + "º C";
	}

	public virtual void Main()
	{
	}
}
