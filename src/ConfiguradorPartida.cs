/*
 * Builds the starting grid when the scene wakes. It collects twelve spawn points named Punto_1 to
 * Punto_12 and places the player car on one of them. In WORLD_CHAMPIONSHIP mode it fills the other
 * eleven points with AI cars, then runs the AI setup methods in a fixed order on the arrays filled
 * in Awake: engine torque by difficulty, body colour, driver name and icon, and lane. In any other
 * mode only the player car exists, on the first point, and the tail-light script on this object is
 * disabled.
 */
using System;
using UnityEngine;

[Serializable]
public class ConfiguradorPartida : MonoBehaviour
{
	/// <summary>
	/// Indexed by AI slot, so it needs at least eleven icons.
	/// </summary>
	public Texture2D[] array_iconos_pilotos;

	private GameObject[] array_puntos_instanciar_monoplazas;

	private int indice_posicion_salida_player;

	private GameObject prefab_formula_1_player;

	private GameObject player;

	private ControlCochePlayer script_control_coche_player;

	private int engine_maximo_ia;

	private ControlMonoplazaIA[] array_scripts_control_monoplaza_ia;

	private GameObject[] array_formula_1_ia;

	private Material[] array_materiales_coches_ia;

	private int[] array_colores_seleccionados;

	private ControlLucesTraseras script_control_luces_traseras;

	private ParametrosCoche script_parametros_coche;

	public virtual GameObject[] GetArrayMonoplazasIA()
	{
		return array_formula_1_ia;
	}

	public virtual void Awake()
	{
		script_control_luces_traseras = ((ControlLucesTraseras)GetComponent(typeof(ControlLucesTraseras)));
		// Difficulty 0 caps AI torque at 220 and any other difficulty at 250. AjustarParametrosIA
		// uses this cap as the top of its ladder.
		if (VariablesGlobales.GetDificultad() == 0)
		{
			engine_maximo_ia = 220;
		}
		else
		{
			engine_maximo_ia = 250;
		}
		prefab_formula_1_player = ((GameObject)Resources.Load("Coches_Player/Formula1_Player", typeof(GameObject)));
		// Eight body materials. The colour numbers read in CambiarMaterialesIA index this array,
		// so they must stay between 0 and 7.
		array_materiales_coches_ia = new Material[8];
		array_materiales_coches_ia[0] = ((Material)Resources.Load("MaterialesIA/Rojo", typeof(Material)));
		array_materiales_coches_ia[1] = ((Material)Resources.Load("MaterialesIA/Azul", typeof(Material)));
		array_materiales_coches_ia[2] = ((Material)Resources.Load("MaterialesIA/Gris", typeof(Material)));
		array_materiales_coches_ia[3] = ((Material)Resources.Load("MaterialesIA/Negro", typeof(Material)));
		array_materiales_coches_ia[4] = ((Material)Resources.Load("MaterialesIA/Morado", typeof(Material)));
		array_materiales_coches_ia[5] = ((Material)Resources.Load("MaterialesIA/Blanco", typeof(Material)));
		array_materiales_coches_ia[6] = ((Material)Resources.Load("MaterialesIA/Amarillo", typeof(Material)));
		array_materiales_coches_ia[7] = ((Material)Resources.Load("MaterialesIA/Verde", typeof(Material)));
		array_puntos_instanciar_monoplazas = new GameObject[12];
		array_puntos_instanciar_monoplazas[0] = GameObject.Find("Punto_1");
		array_puntos_instanciar_monoplazas[1] = GameObject.Find("Punto_2");
		array_puntos_instanciar_monoplazas[2] = GameObject.Find("Punto_3");
		array_puntos_instanciar_monoplazas[3] = GameObject.Find("Punto_4");
		array_puntos_instanciar_monoplazas[4] = GameObject.Find("Punto_5");
		array_puntos_instanciar_monoplazas[5] = GameObject.Find("Punto_6");
		array_puntos_instanciar_monoplazas[6] = GameObject.Find("Punto_7");
		array_puntos_instanciar_monoplazas[7] = GameObject.Find("Punto_8");
		array_puntos_instanciar_monoplazas[8] = GameObject.Find("Punto_9");
		array_puntos_instanciar_monoplazas[9] = GameObject.Find("Punto_10");
		array_puntos_instanciar_monoplazas[10] = GameObject.Find("Punto_11");
		array_puntos_instanciar_monoplazas[11] = GameObject.Find("Punto_12");
		if (VariablesGlobales.modo_juego == "WORLD_CHAMPIONSHIP")
		{
			// A negative stored grid position means none was chosen, so a random slot from 0 to 11
			// is used.
			if (VariablesGlobales.posicion_salida_player < 0)
			{
				indice_posicion_salida_player = UnityEngine.Random.Range(0, 12);
			}
			else
			{
				indice_posicion_salida_player = VariablesGlobales.posicion_salida_player;
			}
			player = ((GameObject)UnityEngine.Object.Instantiate(prefab_formula_1_player, array_puntos_instanciar_monoplazas[indice_posicion_salida_player].transform.position, array_puntos_instanciar_monoplazas[indice_posicion_salida_player].transform.rotation));
			array_formula_1_ia = new GameObject[11];
			array_scripts_control_monoplaza_ia = new ControlMonoplazaIA[11];
			int indice_ia = 0;
			// Walks the twelve points and gives each one, except the player's, to the next AI
			// slot. On the player's point indice_ia is decremented and then incremented, so it
			// stays the same and the eleven AI cars fill slots 0 to 10 with no gap. Example: with
			// the player at index 3, AI 0 to 2 go on points 0 to 2 and AI 3 to 10 go on points 4
			// to 11.
			for (int i = 0; i < array_puntos_instanciar_monoplazas.Length; i++)
			{
				if (i != indice_posicion_salida_player && indice_ia <= array_formula_1_ia.Length)
				{
					array_formula_1_ia[indice_ia] = ((GameObject)UnityEngine.Object.Instantiate(((GameObject)Resources.Load("Coches_IA/Formula1_IA", typeof(GameObject))), array_puntos_instanciar_monoplazas[i].transform.position, array_puntos_instanciar_monoplazas[i].transform.rotation));
				}
				else
				{
					indice_ia--;
				}
				indice_ia++;
			}
			for (int j = 0; j < array_formula_1_ia.Length; j++)
			{
				// Each AI car gets its own tag, Player_IA_0 to Player_IA_10, and Unity only
				// accepts these if the tags exist in the project. All AI cars share the name
				// PlayerIA.
				array_formula_1_ia[j].gameObject.tag = "Player_IA_" + j;
				array_formula_1_ia[j].gameObject.name = "PlayerIA";
				array_scripts_control_monoplaza_ia[j] = ((ControlMonoplazaIA)array_formula_1_ia[j].GetComponent("ControlMonoplazaIA"));
			}
			// These calls depend on array_scripts_control_monoplaza_ia, which the loop above
			// fills.
			AjustarParametrosIA();
			CambiarMaterialesIA();
			EstablecerNombresPilotosIA();
			EstablecerCarriles();
		}
		else
		{
			player = ((GameObject)UnityEngine.Object.Instantiate(prefab_formula_1_player, array_puntos_instanciar_monoplazas[0].transform.position, array_puntos_instanciar_monoplazas[0].transform.rotation));
			script_control_luces_traseras.enabled = false;
		}
		// Runs in both modes, after the player car exists.
		script_parametros_coche = ((ParametrosCoche)player.GetComponent(typeof(ParametrosCoche)));
	}

	/// <summary>
	/// Sets each AI car's base torque on a descending ladder from engine_maximo_ia, so slot 0 is
	/// strongest. Example: at difficulty 0, slot 10 gets 220 - 40 = 180. At other difficulties it
	/// gets 250 - 48 = 202, and the gaps between cars are wider.
	/// </summary>
	public virtual void AjustarParametrosIA()
	{
		if (VariablesGlobales.GetDificultad() == 0)
		{
			array_scripts_control_monoplaza_ia[0].SetEngineTorqueBase(engine_maximo_ia);
			array_scripts_control_monoplaza_ia[1].SetEngineTorqueBase(engine_maximo_ia - 8);
			array_scripts_control_monoplaza_ia[2].SetEngineTorqueBase(engine_maximo_ia - 16);
			array_scripts_control_monoplaza_ia[3].SetEngineTorqueBase(engine_maximo_ia - 21);
			array_scripts_control_monoplaza_ia[4].SetEngineTorqueBase(engine_maximo_ia - 24);
			array_scripts_control_monoplaza_ia[5].SetEngineTorqueBase(engine_maximo_ia - 27);
			array_scripts_control_monoplaza_ia[6].SetEngineTorqueBase(engine_maximo_ia - 30);
			array_scripts_control_monoplaza_ia[7].SetEngineTorqueBase(engine_maximo_ia - 33);
			array_scripts_control_monoplaza_ia[8].SetEngineTorqueBase(engine_maximo_ia - 36);
			array_scripts_control_monoplaza_ia[9].SetEngineTorqueBase(engine_maximo_ia - 39);
			array_scripts_control_monoplaza_ia[10].SetEngineTorqueBase(engine_maximo_ia - 40);
		}
		else
		{
			array_scripts_control_monoplaza_ia[0].SetEngineTorqueBase(engine_maximo_ia);
			array_scripts_control_monoplaza_ia[1].SetEngineTorqueBase(engine_maximo_ia - 8);
			array_scripts_control_monoplaza_ia[2].SetEngineTorqueBase(engine_maximo_ia - 16);
			array_scripts_control_monoplaza_ia[3].SetEngineTorqueBase(engine_maximo_ia - 21);
			array_scripts_control_monoplaza_ia[4].SetEngineTorqueBase(engine_maximo_ia - 26);
			array_scripts_control_monoplaza_ia[5].SetEngineTorqueBase(engine_maximo_ia - 30);
			array_scripts_control_monoplaza_ia[6].SetEngineTorqueBase(engine_maximo_ia - 34);
			array_scripts_control_monoplaza_ia[7].SetEngineTorqueBase(engine_maximo_ia - 38);
			array_scripts_control_monoplaza_ia[8].SetEngineTorqueBase(engine_maximo_ia - 42);
			array_scripts_control_monoplaza_ia[9].SetEngineTorqueBase(engine_maximo_ia - 46);
			array_scripts_control_monoplaza_ia[10].SetEngineTorqueBase(engine_maximo_ia - 48);
		}
	}

	public virtual void EstablecerNombresPilotosIA()
	{
		for (int i = 0; i < array_formula_1_ia.Length; i++)
		{
			// Reads a stored name under the keys NombrePilotoIA_1 to NombrePilotoIA_11. If none is
			// stored, it uses the default name list at the same index.
			array_scripts_control_monoplaza_ia[i].SetNombrePiloto(PlayerPrefs.GetString("NombrePilotoIA_" + (i + 1), VariablesGlobales.array_nombres_pilotos_predeterminados[i]));
			array_scripts_control_monoplaza_ia[i].SetIconoPiloto(array_iconos_pilotos[i]);
		}
	}

	public virtual void CambiarMaterialesIA()
	{
		// Default colours run 0 to 7 for slots 0 to 7, then restart at 0, giving 0, 1 and 2 for
		// slots 8 to 10. A stored ColorCocheIA_n value overrides the default.
		array_colores_seleccionados = new int[11];
		int color_predeterminado = 0;
		for (int i = 0; i < 11; i++)
		{
			if (i == 8)
			{
				color_predeterminado = 0;
			}
			array_colores_seleccionados[i] = PlayerPrefs.GetInt("ColorCocheIA_" + (i + 1), color_predeterminado);
			color_predeterminado++;
			// Only the child at Mesh/Carroceria is recoloured.
			array_formula_1_ia[i].transform.Find("Mesh/Carroceria").renderer.material = array_materiales_coches_ia[array_colores_seleccionados[i]];
		}
	}

	public virtual void EstablecerCarriles()
	{
		for (int i = 0; i < array_formula_1_ia.Length; i++)
		{
			// Every AI car starts in lane 1.
			array_scripts_control_monoplaza_ia[i].SetCarril(1);
		}
	}

	public virtual void Main()
	{
	}
}
