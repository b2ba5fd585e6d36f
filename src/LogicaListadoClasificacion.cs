/*
 * Builds a standings table for twelve drivers over eighteen circuits. Awake reads every
 * per-circuit score and every driver name from PlayerPrefs, sums each driver's scores into a
 * total, then sizes the two GUI skins from the screen width. OnGUI then draws, on each GUI event,
 * a header row of circuit codes followed by one row per driver with its eighteen scores and its
 * total. Row 0 is the local player and rows 1 to 11 are the AI drivers, and the score matrix,
 * totals and name array all share that index.
 */
using System;
using UnityEngine;

[Serializable]
public class LogicaListadoClasificacion : MonoBehaviour
{
	public GUISkin mi_skin_tabla;
	
	public GUISkin mi_skin_tabla_cabecera;
	
	private float ancho_fila;
	
	/// <summary>
	/// Indexed [driver, circuit]; the 12 and 18 bounds are repeated in Awake,
	/// CalcularPuntuacionTotal and the fixed label calls in OnGUI, so all must change together.
	/// </summary>
	private int[,] matriz_puntuaciones;
	
	private int[] array_puntuaciones_totales;
	
	private UnityScript.Lang.Array array_puntos_totales;
	
	private string[] array_pilotos;
	
	public Texture2D casilla_player;
	
	public Texture2D casilla_ia;
	
	public virtual void Awake()
	{
		// Only when the version string matches is the interstitial requested, before any table
		// data is loaded.
		if (VariablesGlobales.version == "Version_LITE")
		{
			Publicidad.MostrarIntersticialAdmob();
		}
		this.matriz_puntuaciones = new int[12, 18];
		string clave = string.Empty;
		for (int i = 0; i < 12; i++)
		{
			for (int j = 0; j < 18; j++)
			{
				// For driver 3 on circuit 7 the key is "PUNTUACION_PLAYER_3_CIRCUITO_7"; GetInt
				// returns 0 for a key never saved, so unplayed circuits show 0.
				clave = "PUNTUACION_PLAYER_" + i + "_CIRCUITO_" + j;
				this.matriz_puntuaciones[i, j] = PlayerPrefs.GetInt(clave);
			}
		}
		// New arrays start at zero. CalcularPuntuacionTotal adds onto these values,
		// so a second call would count every circuit twice.
		this.array_puntuaciones_totales = new int[12];
		this.array_puntos_totales = new UnityScript.Lang.Array(12);
		this.array_pilotos = new string[12];
		this.array_pilotos[0] = PlayerPrefs.GetString("NombrePiloto", string.Empty);
		// Fills slots 1 to 11 from keys "NombrePilotoIA_1" to "NombrePilotoIA_11", falling back to
		// default names 0 to 10, so that default array needs at least eleven entries.
		for (int i = 0; i < (12 - 1); i++)
		{
			this.array_pilotos[i + 1] = PlayerPrefs.GetString("NombrePilotoIA_" + (i + 1), VariablesGlobales.array_nombres_pilotos_predeterminados[i]);
		}
		this.CalcularPuntuacionTotal();
		this.EstablecerParametrosOnGUI();
	}
	
	public virtual void CalcularPuntuacionTotal()
	{
		for (int i = 0; i < 12; i++)
		{
			for (int j = 0; j < 18; j++)
			{
				// Example: scores 25, 18 and 0 on the first three circuits and 0 elsewhere give a
				// total of 43.
				this.array_puntuaciones_totales[i] = this.array_puntuaciones_totales[i] + this.matriz_puntuaciones[i, j];
			}
		}
	}
	
	public virtual void OnGUI()
	{
		GUILayout.BeginArea(new Rect(Screen.width * 0.04f, Screen.height * 0.15f, Screen.width * 0.92f, Screen.height * 0.8f));
		GUILayout.BeginHorizontal();
		// The header skin applies only to the header labels. The table skin is set back after the
		// header row, for the rows.
		GUI.skin = this.mi_skin_tabla_cabecera;
		GUILayout.Label("PILOT", GUILayout.Width(this.ancho_fila * 3));
		GUILayout.Label("AUS", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("MAL", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("CHI", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("CAN", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("ESP", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("MON", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("BAH", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("TUR", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("GBR", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("HUN", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("BEL", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("ITA", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("SIN", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("COR", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("IND", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("ABU", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("USA", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("BRA", GUILayout.Width(this.ancho_fila));
		GUILayout.Label("Total", GUILayout.Width(this.ancho_fila));
		GUILayout.EndHorizontal();
		GUI.skin = this.mi_skin_tabla;
		for (int i = 0; i < 12; i++)
		{
			GUILayout.BeginHorizontal();
			if (i == 0)
			{
				// Setting the shared label background before the row makes every cell in that row,
				// not just the name, use the player texture; rows 1 to 11 switch it to the AI
				// texture.
				this.mi_skin_tabla.label.normal.background = this.casilla_player;
				GUILayout.Label(this.array_pilotos[i], GUILayout.Width(this.ancho_fila * 3));
			}
			else
			{
				this.mi_skin_tabla.label.normal.background = this.casilla_ia;
				GUILayout.Label(this.array_pilotos[i], GUILayout.Width(this.ancho_fila * 3));
			}
			// Column j here must stay in the same order as the header codes above, since only
			// position links a score to its circuit.
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 0]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 1]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 2]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 3]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 4]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 5]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 6]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 7]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 8]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 9]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 10]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 11]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 12]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 13]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 14]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 15]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 16]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.matriz_puntuaciones[i, 17]), GUILayout.Width(this.ancho_fila));
			GUILayout.Label(System.Convert.ToString(this.array_puntuaciones_totales[i]), GUILayout.Width(this.ancho_fila));
			GUILayout.EndHorizontal();
		}
		GUILayout.EndArea();
	}
	
	public virtual void EstablecerParametrosOnGUI()
	{
		// Integer division runs before the float conversion: with a width of 1280 this gives 49,
		// not 49.23. The name column is three widths, so a row spans 22 widths plus margins.
		this.ancho_fila = Screen.width / 26;
		// Sizes are read once from Screen.width during Awake, so a later resolution change is not
		// reflected; at 1280 the font is 16, top margin 4 and right margin 2.
		this.mi_skin_tabla.label.fontSize = Screen.width / 80;
		this.mi_skin_tabla.label.margin.top = Screen.width / 300;
		this.mi_skin_tabla.label.margin.right = Screen.width / 600;
		this.mi_skin_tabla_cabecera.label.fontSize = Screen.width / 80;
		this.mi_skin_tabla_cabecera.label.margin.right = Screen.width / 600;
	}
	
	public virtual void Main()
	{
	}
}
