/*
 * Tracks the tyre compound fitted to a car and wears its condition down from 100 while the car is
 * racing. Each Update picks a wear rate and a texture index from the compound, adjusts the rate by
 * the player's engine map, then subtracts rate × deltaTime × 0.1 ×
 * VariablesGlobales.multiplicador_vueltas. Wet compounds also ask ClimaCarrera whether the track
 * is dry. For the player car it swaps the tyre material to an off-track texture while spinning and
 * restores the original 1.5 s later through a coroutine. Scene components are looked up by object
 * name in Awake.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Declaration order matches the indices 0 to 5 used by SetNeumaticosMontados,
/// indice_neumatico_montado and every texture array.
/// </summary>
public enum TipoNeumatico { super_blandos, blandos, medios, duros, lluvia_intermedios, lluvia_extrema };

[System.Serializable]
public class Neumaticos : MonoBehaviour
{
	public TipoNeumatico neumaticos_montados = TipoNeumatico.medios;
	/// <summary>
	/// Condition in percent; the subtraction is unclamped, so one frame can take it a little below
	/// 0, which GetEstadoNeumaticos hides by clamping.
	/// </summary>
	public float estado_neumaticos = 100;
	/// <summary>
	/// Recomputed from scratch every Update, so the engine-map adjustment never accumulates across
	/// frames.
	/// </summary>
	float coeficiente_desgaste_neumaticos = 1f;

	GameLogic script_gamelogic;
	GestionarSalida script_gestionar_salida;
	EntradaPitStop script_entrada_pitstop;
	GUICarrera script_gui_carrera;
	public ControlMonoplazaIA script_coche_ia;
	public ControlCochePlayer script_coche_player;
	public EfectosCoche script_efectos_coche;
	ClimaCarrera script_clima_carrera;
	/// <summary>
	/// Indexed 0 to 5 in enum order, so it needs at least six entries.
	/// </summary>
	public Texture2D[] array_texturas_neumaticos_hud_ia;
	float velocidad_rigidbody;
	public Material material_neumatico;
	float tiempo_cambio_material = 1;
	/// <summary>
	/// True while the off-track texture is applied; it stops the texture being reassigned every
	/// frame and gates the restore.
	/// </summary>
	bool textura_cambiada = false;
	/// <summary>
	/// Indexed by indice_neumatico_montado, so these arrays also need six entries in enum order.
	/// </summary>
	public Texture2D[] array_texturas_originales;
	public Texture2D[] array_texturas_fuera_de_pista;
	int indice_neumatico_montado = 0;

	public virtual float GetEstadoNeumaticos()
	{
		return Mathf.Clamp(estado_neumaticos, 0, 100);
	}

	public virtual TipoNeumatico GetNeumaticosMontados()
	{
		return neumaticos_montados;
	}

	public virtual void RestaurarEstadoNeumaticos()
	{
		estado_neumaticos = 100;
	}

	public virtual void Awake()
	{
		// Needs scene objects named "GameLogic" and "LogicaPitStop"; if either is missing, Find
		// returns null and the GetComponent call throws.
		GameObject game_logic = GameObject.Find("GameLogic");
		script_gui_carrera = (GUICarrera) game_logic.GetComponent(typeof(GUICarrera));
		script_gamelogic = (GameLogic) game_logic.GetComponent(typeof(GameLogic));
		script_gestionar_salida = (GestionarSalida) game_logic.GetComponent(typeof(GestionarSalida));
		script_entrada_pitstop = (EntradaPitStop) GameObject.Find("LogicaPitStop").GetComponent(typeof(EntradaPitStop));
		script_clima_carrera = (ClimaCarrera) game_logic.GetComponent(typeof(ClimaCarrera));
	}

	public virtual void Start()
	{
		script_efectos_coche = (EfectosCoche) GetComponent(typeof(EfectosCoche));
		// Only a car with a player controller has its material texture set at start.
		if (script_coche_player) EstablecerTexturaNeumaticos();
	}

	public virtual void Update()
	{
		if (neumaticos_montados == TipoNeumatico.super_blandos)
		{
			coeficiente_desgaste_neumaticos = 4.5f;
			indice_neumatico_montado = 0;
		}
		else if (neumaticos_montados == TipoNeumatico.blandos)
		{
			coeficiente_desgaste_neumaticos = 4;
			indice_neumatico_montado = 1;
		}

		else if (neumaticos_montados == TipoNeumatico.medios)
		{
			coeficiente_desgaste_neumaticos = 3.6f;
			indice_neumatico_montado = 2;
		}
		else if (neumaticos_montados == TipoNeumatico.duros)
		{
			coeficiente_desgaste_neumaticos = 2.8f;
			indice_neumatico_montado = 3;
		}
		else if (neumaticos_montados == TipoNeumatico.lluvia_intermedios)
		{
			indice_neumatico_montado = 4;
			// Intermediate tyres wear at 1.4 on a wet track but 5 on a dry one; extreme wets below
			// use 6 on dry.
			if (!script_clima_carrera.GetPistaSeca()) coeficiente_desgaste_neumaticos = 1.4f;
			else coeficiente_desgaste_neumaticos = 5f;
		}
		else if (neumaticos_montados == TipoNeumatico.lluvia_extrema)
		{
			indice_neumatico_montado = 5;
			if (!script_clima_carrera.GetPistaSeca()) coeficiente_desgaste_neumaticos = 1.4f;
			else coeficiente_desgaste_neumaticos = 6f;
		}

		if (script_coche_player)
		{
			// Example: mediums at 3.6 become 3.1 with the conservative map and 4.1 with apretar.
			if (script_coche_player.GetTipoMapaMotor() == TipoMapaMotor.conservador) coeficiente_desgaste_neumaticos -= 0.5f;
			else if (script_coche_player.GetTipoMapaMotor() == TipoMapaMotor.equilibrado) coeficiente_desgaste_neumaticos -= 0;
			else if (script_coche_player.GetTipoMapaMotor() == TipoMapaMotor.apretar) coeficiente_desgaste_neumaticos += 0.5f;
			// The off-track texture is applied once when a spin begins.
			if (script_efectos_coche.GetHaciendoTrompo() && !textura_cambiada)
			{
				material_neumatico.mainTexture = array_texturas_fuera_de_pista[indice_neumatico_montado];
				textura_cambiada = true;
			}
			else if (script_efectos_coche.GetSuperficie() != "Base" && textura_cambiada)
			{
				// Once the surface is anything other than "Base", the original texture comes back
				// after the coroutine's delay.
				StartCoroutine(CambiarTexturaOriginal());
			}
		}


		// If both controllers are assigned, the AI speed is used.
		if (script_coche_ia) velocidad_rigidbody = script_coche_ia.GetVelocidadRigidbody();
		else if (script_coche_player) velocidad_rigidbody = script_coche_player.GetVelocidadRigidbody();

		if (!script_entrada_pitstop.GetEnParada() && script_gestionar_salida.GetSalidaPermitida() && velocidad_rigidbody > 30 && estado_neumaticos > 0)
		{
			// Example: mediums (3.6) with multiplier 1 lose 0.36 per second regardless of frame
			// rate, so 100 reaches 0 after about 278 s above speed 30.
			estado_neumaticos -= coeficiente_desgaste_neumaticos * Time.deltaTime * 0.1f * VariablesGlobales.multiplicador_vueltas;
		}
	}

	public virtual Texture2D GetTexturaNeumaticosMontadosIA()
	{
		// Null only for an enum value outside the six declared compounds.
		if (neumaticos_montados == TipoNeumatico.super_blandos) return array_texturas_neumaticos_hud_ia[0];
		else if (neumaticos_montados == TipoNeumatico.blandos) return array_texturas_neumaticos_hud_ia[1];
		else if (neumaticos_montados == TipoNeumatico.medios) return array_texturas_neumaticos_hud_ia[2];
		else if (neumaticos_montados == TipoNeumatico.duros) return array_texturas_neumaticos_hud_ia[3];
		else if (neumaticos_montados == TipoNeumatico.lluvia_intermedios) return array_texturas_neumaticos_hud_ia[4];
		else if (neumaticos_montados == TipoNeumatico.lluvia_extrema) return array_texturas_neumaticos_hud_ia[5];
		else return null;
	}

	public virtual IEnumerator CambiarTexturaOriginal()
	{
		// The restored texture uses the index current when the wait ends, so a compound change
		// during the delay is picked up.
		yield return new WaitForSeconds(1.5f);
		textura_cambiada = false;
		material_neumatico.mainTexture = array_texturas_originales[indice_neumatico_montado];
	}

	public virtual void EstablecerTexturaNeumaticos()
	{
		if (neumaticos_montados == TipoNeumatico.super_blandos) material_neumatico.mainTexture = array_texturas_originales[0];
		else if (neumaticos_montados == TipoNeumatico.blandos) material_neumatico.mainTexture = array_texturas_originales[1];
		else if (neumaticos_montados == TipoNeumatico.medios) material_neumatico.mainTexture = array_texturas_originales[2];
		else if (neumaticos_montados == TipoNeumatico.duros) material_neumatico.mainTexture = array_texturas_originales[3];
		else if (neumaticos_montados == TipoNeumatico.lluvia_intermedios) material_neumatico.mainTexture = array_texturas_originales[4];
		else if (neumaticos_montados == TipoNeumatico.lluvia_extrema) material_neumatico.mainTexture = array_texturas_originales[5];
	}

	public virtual void SetNeumaticosMontados(int indice_neumatico)
	{
		// Any index outside 0 to 5 leaves the fitted compound unchanged.
		if (indice_neumatico == 0) neumaticos_montados = TipoNeumatico.super_blandos;
		else if (indice_neumatico == 1) neumaticos_montados = TipoNeumatico.blandos;
		else if (indice_neumatico == 2) neumaticos_montados = TipoNeumatico.medios;
		else if (indice_neumatico == 3) neumaticos_montados = TipoNeumatico.duros;
		else if (indice_neumatico == 4) neumaticos_montados = TipoNeumatico.lluvia_intermedios;
		else if (indice_neumatico == 5) neumaticos_montados = TipoNeumatico.lluvia_extrema;
	}
}
