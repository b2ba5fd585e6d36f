/*
 * Holds one car's tuning values and applies them to its four WheelColliders and rigidbody. Awake
 * saves the base torque and loads control sensitivity, brake input and steering assist from
 * PlayerPrefs, using defaults derived from the min and max fields. It then sets the centre-of-mass
 * height, gathers the wheels into an array in front-right, front-left, rear-right, rear-left order
 * and copies the CurvaDeFriccion values onto each wheel. EstablecerParametrosWheelColliders later
 * rescales only the friction stiffness per effect code, always starting from the stored base
 * curve, so successive effects replace rather than compound one another. Setters persist player
 * settings; the getters expose values to other car components.
 */
using UnityEngine;
using System.Collections;
using System;

public enum TipoTraccion { Delantera, Trasera, Total };
public enum TipoReglajes { };

/// <summary>
/// Base friction curve copied into each wheel's forward and sideways WheelFrictionCurve; the
/// stiffness fields are limited to 0 to 1 in the inspector.
/// </summary>
[System.Serializable]
public class CurvaDeFriccion
{
	public float forward_friction_extremum_slip;
	public float forward_friction_extremum_value;
	public float forward_friction_asymptote_slip;
	public float forward_friction_asymptote_value;
	[Range(0.0f, 1.0f)]
	public float forward_friction_stiffness_factor;
	public float sideways_friction_extremum_slip;
	public float sideways_friction_extremum_value;
	public float sideways_friction_asymptote_slip;
	public float sideways_friction_asymptote_value;
	[Range(0.0f, 1.0f)]
	public float sideways_friction_stiffness_factor;
}

[System.Serializable]
public class ParametrosCoche : MonoBehaviour 
{
	public TipoReglajes tipo_reglajes;
	public TipoTraccion tipo_traccion;
	public float engine_torque_base;
	public float engine_torque_salida_drifting;
	/// <summary>
	/// Torque captured in Awake; the torque coroutines always restore to this value, not to
	/// whatever was current when they started.
	/// </summary>
	float engine_torque_original;
	public float max_input_frenos;
	public float min_input_frenos;
	/// <summary>
	/// When no saved value exists, it defaults to (max + min) / 1.5. Example: min 0.5 and max 1
	/// give 1.0.
	/// </summary>
	public float input_frenos;
	public float max_sensibilidad_controles;
	public float min_sensibilidad_controles;
	/// <summary>
	/// When no saved value exists, it defaults to the midpoint of min and max. Example: 1 and 3
	/// give 2.
	/// </summary>
	public float sensibilidad_controles;
	public bool ayuda_direccion;
	public int angulo_giro;
	public int velocidad_comienzo_reduccion_giro;
	public float divisor_drag;
	public float divisor_enderezar_direccion;
	/// <summary>
	/// Only the Y component of the rigidbody's centre of mass is replaced; X and Z keep their
	/// existing values.
	/// </summary>
	public float centro_de_masa;
	public float altura_suspension;
	public float factor_stiffness_friccion_lateral_drifting;
	public float factor_stiffness_friccion_frontal_drifting;
	public float factor_stiffness_friccion_lateral_trompo;
	public float factor_stiffness_friccion_frontal_trompo;
	public float factor_stiffness_friccion_lateral_superficies_deslizantes;
	public float factor_stiffness_friccion_frontal_superficies_deslizantes;
	public float sideways_slip_minimo_drifting;
	public float sideways_slip_minimo_derrape;
	public float sideways_slip_minimo_trompo;
	/// <summary>
	/// Indexed directly by gear number through GetGearRatio, so each gear that can be selected
	/// needs an entry.
	/// </summary>
	public float[] array_gear_ratio;
	public WheelCollider wheel_collider_delantero_derecho;
	public WheelCollider wheel_collider_delantero_izquierdo;	
	public WheelCollider wheel_collider_trasero_derecho;
	public WheelCollider wheel_collider_trasero_izquierdo;
	/// <summary>
	/// Filled in Awake in the order front-right, front-left, rear-right, rear-left; indices 0 and 1
	/// are the front wheels that efecto 1 treats differently.
	/// </summary>
	WheelCollider[] array_wheel_colliders;

	public CurvaDeFriccion curva_de_friccion;
	int resistencia_impactos;
	int resistencia_neumaticos;

	/// <summary>
	/// Swaps in the drift-exit torque for t seconds, then puts back the Awake value; a second run
	/// that overlaps the first is cut short when the first one's restore fires.
	/// </summary>
	IEnumerator SetEngineTorqueSalidaDrifting (float t)
	{
		engine_torque_base = engine_torque_salida_drifting;
		yield return new WaitForSeconds (t);
		engine_torque_base = engine_torque_original;
	}

	IEnumerator SetEngineTorqueSalidaTrompo (float t)
	{
		engine_torque_base = engine_torque_salida_drifting;
		yield return new WaitForSeconds (t);
		engine_torque_base = engine_torque_original;
	}

	public virtual void SetInputFrenos(float input)
	{
		input_frenos = input;
		// Every change is written to PlayerPrefs immediately, so the value survives into the next
		// Awake.
		PlayerPrefs.SetFloat("AjustesInputFrenos", input_frenos);
	}

	public virtual void SetResistenciaImpactos(float resistencia)
	{
		// The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
		resistencia_impactos = (int) resistencia;
	}

	public virtual void SetResistenciaNeumaticos(float resistencia)
	{
		resistencia_neumaticos = (int) resistencia;
	}

	public virtual void SetSensibilidadControles(float sensibilidad)
	{
		sensibilidad_controles = sensibilidad;
		PlayerPrefs.SetFloat("SensibilidadControles", sensibilidad_controles);
	}

	public virtual void SetAyudaDireccion (bool activada)
	{
		ayuda_direccion = activada;
		// PlayerPrefs has no bool type, so the flag is stored as 1 or 0, matching what Awake reads
		// back.
		if (activada)
		{
			PlayerPrefs.SetInt("AyudaDireccion", 1);
			return;
		}
		PlayerPrefs.SetInt("AyudaDireccion", 0);
	}

	public virtual TipoReglajes GetTipoReglajes()
	{
		return tipo_reglajes;
	}

	public virtual TipoTraccion GetTipoTraccion()
	{
		return tipo_traccion;
	}

	public virtual float GetEngineTorque()
	{
		return engine_torque_base;
	}

	public virtual float GetDivisorDrag()
	{
		return divisor_drag;
	}

	public virtual float GetDivisorEnderezarDireccion()
	{
		return divisor_enderezar_direccion;
	}

	/// <summary>
	/// m is the gear number used directly as an array index; a value outside array_gear_ratio
	/// throws.
	/// </summary>
	public virtual float GetGearRatio(int m)
	{
		return array_gear_ratio[m];
	}

	public virtual int GetAnguloGiro()
	{
		return angulo_giro;
	}
	
	public virtual int GetVelocidadComienzoReduccionGiro()
	{
		return velocidad_comienzo_reduccion_giro;
	}

	public virtual float GetSidewaysSlipMinimoDerrape()
	{
		return sideways_slip_minimo_derrape;
	}

	public virtual float GetSidewaysSlipMinimoDrifting()
	{
		return sideways_slip_minimo_drifting;
	}

	public virtual float GetSidewaysSlipMinimoTrompo()
	{
		return sideways_slip_minimo_trompo;
	}

	public virtual bool GetAyudaDireccion()
	{
		return ayuda_direccion;
	}

	public virtual float GetFactorDrifting()
	{
		return factor_stiffness_friccion_lateral_drifting;
	}

	public virtual CurvaDeFriccion GetCurvaDeFriccion()
	{
		return curva_de_friccion;
	}

	public virtual float GetInputFrenos()
	{
		return input_frenos;
	}

	public virtual float GetMaxInputFrenos()
	{
		return max_input_frenos;
	}

	public virtual float GetMinInputFrenos()
	{
		return min_input_frenos;
	}

	public virtual float GetSensibilidadControles()
	{
		return sensibilidad_controles;
	}

	public virtual float GetMaxSensibilidadControles()
	{
		return max_sensibilidad_controles;
	}

	public virtual float GetMinSensibilidadControles()
	{
		return min_sensibilidad_controles;
	}

	public virtual WheelCollider GetWheelColliderDelanteroDerecho()
	{
		return wheel_collider_delantero_derecho;
	}
	
	public virtual WheelCollider GetWheelColliderDelanteroIzquierdo()
	{
		return wheel_collider_delantero_izquierdo;
	}
	
	public virtual WheelCollider GetWheelColliderTraseroDerecho()
	{
		return wheel_collider_trasero_derecho;
	}
	
	public virtual WheelCollider GetWheelColliderTraseroIzquierdo()
	{
		return wheel_collider_trasero_izquierdo;
	}
	
	public virtual void Awake()
	{
		engine_torque_original = engine_torque_base;
		sensibilidad_controles = PlayerPrefs.GetFloat("SensibilidadControles", ((max_sensibilidad_controles + min_sensibilidad_controles) / 2));
		input_frenos = PlayerPrefs.GetFloat("AjustesInputFrenos", (max_input_frenos + min_input_frenos) / 1.5f);
		// A missing key defaults to 1, so steering assist starts on; a stored value other than 0
		// or 1 keeps the inspector setting.
		if (PlayerPrefs.GetInt("AyudaDireccion", 1) == 0) ayuda_direccion = false;
		else if (PlayerPrefs.GetInt("AyudaDireccion", 1) == 1) ayuda_direccion = true;
		// centerOfMass returns a Vector3 copy, so it is edited and then assigned back; this needs
		// a Rigidbody on the same object.
		Vector3 centro = rigidbody.centerOfMass;
		centro.y = centro_de_masa;
		rigidbody.centerOfMass = centro;
		array_wheel_colliders = new WheelCollider[4];
		array_wheel_colliders[0] = wheel_collider_delantero_derecho;
		array_wheel_colliders[1] = wheel_collider_delantero_izquierdo;
		array_wheel_colliders[2] = wheel_collider_trasero_derecho;
		array_wheel_colliders[3] = wheel_collider_trasero_izquierdo;
		// Must run after the array is filled, because it loops over array_wheel_colliders.
		ParametrosInicialesWheelColliders();
	}

	public virtual void RestaurarParametrosIniciales()
	{
		// Reapplies the same defaults Awake uses, and through the setters also overwrites the
		// saved PlayerPrefs values.
		SetSensibilidadControles((max_sensibilidad_controles + min_sensibilidad_controles) / 2);
		SetInputFrenos((max_input_frenos + min_input_frenos) / 1.5f);
		SetAyudaDireccion(true);
	}

	public virtual void ParametrosInicialesWheelColliders()
	{
		for(int i = 0; i < array_wheel_colliders.Length; i++)
		{
			// WheelFrictionCurve is a struct returned by value, so each edit has to be written
			// back to the collider to take effect.
			WheelFrictionCurve wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
			wheel_friction_curve.extremumSlip = curva_de_friccion.forward_friction_extremum_slip;
			array_wheel_colliders[i].forwardFriction = wheel_friction_curve;
			
			wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
			wheel_friction_curve.extremumValue = curva_de_friccion.forward_friction_extremum_value;
			array_wheel_colliders[i].forwardFriction = wheel_friction_curve;
			
			wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
			wheel_friction_curve.asymptoteSlip = curva_de_friccion.forward_friction_asymptote_slip;
			array_wheel_colliders[i].forwardFriction = wheel_friction_curve;
			
			wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
			wheel_friction_curve.asymptoteValue = curva_de_friccion.forward_friction_asymptote_value;
			array_wheel_colliders[i].forwardFriction = wheel_friction_curve;
			
			wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
			wheel_friction_curve.stiffness = curva_de_friccion.forward_friction_stiffness_factor;
			array_wheel_colliders[i].forwardFriction = wheel_friction_curve;
			
			WheelFrictionCurve wheel_friction_curve_lateral = array_wheel_colliders[i].sidewaysFriction;
			wheel_friction_curve_lateral.extremumSlip = curva_de_friccion.sideways_friction_extremum_slip;
			array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve_lateral;
			
			wheel_friction_curve_lateral = array_wheel_colliders[i].sidewaysFriction;
			wheel_friction_curve_lateral.extremumValue = curva_de_friccion.sideways_friction_extremum_value;
			array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve_lateral;
			
			wheel_friction_curve_lateral = array_wheel_colliders[i].sidewaysFriction;
			wheel_friction_curve_lateral.asymptoteSlip = curva_de_friccion.sideways_friction_asymptote_slip;
			array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve_lateral;
			
			wheel_friction_curve_lateral = array_wheel_colliders[i].sidewaysFriction;
			wheel_friction_curve_lateral.asymptoteValue = curva_de_friccion.sideways_friction_asymptote_value;
			array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve_lateral;
			
			wheel_friction_curve_lateral = array_wheel_colliders[i].sidewaysFriction;
			wheel_friction_curve_lateral.stiffness = curva_de_friccion.sideways_friction_stiffness_factor;
			array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve_lateral;
		}

		// Every wheel gets the same suspension travel.
		array_wheel_colliders[0].suspensionDistance = altura_suspension;
		array_wheel_colliders[1].suspensionDistance = altura_suspension;
		array_wheel_colliders[2].suspensionDistance = altura_suspension;
		array_wheel_colliders[3].suspensionDistance = altura_suspension;
	}

	public virtual void EstablecerParametrosWheelColliders (string superficie, int efecto) //Metodo para variar la friccion lateral en norma a que tipo de superficie se termina de deslizar
	{
		// Effect codes: 0 depends on the surface, 1 is a spin, 2 drifting, 3 and 4 stopping on
		// good or bad ground, 5 a crash; any other code leaves the wheels untouched.
		for (int i = 0; i < array_wheel_colliders.Length; i++)
		{
			if (efecto == 0)
			{
				// Only "Asfalto" and "Tierra" restore base stiffness; any other surface string,
				// including an empty one, gets the slippery-surface factors.
				if (superficie == "Asfalto" || superficie == "Tierra")
				{
					float stiffness = curva_de_friccion.forward_friction_stiffness_factor;
					WheelFrictionCurve wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
					wheel_friction_curve.stiffness = stiffness;
					array_wheel_colliders[i].forwardFriction = wheel_friction_curve;

					stiffness = curva_de_friccion.sideways_friction_stiffness_factor;
					wheel_friction_curve = array_wheel_colliders[i].sidewaysFriction;
					wheel_friction_curve.stiffness = stiffness;
					array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve;
				}
				else
				{
					float stiffness = curva_de_friccion.forward_friction_stiffness_factor * factor_stiffness_friccion_frontal_superficies_deslizantes;
					WheelFrictionCurve wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
					wheel_friction_curve.stiffness = stiffness;
					array_wheel_colliders[i].forwardFriction = wheel_friction_curve;
					
					stiffness = curva_de_friccion.sideways_friction_stiffness_factor * factor_stiffness_friccion_lateral_superficies_deslizantes;
					wheel_friction_curve = array_wheel_colliders[i].sidewaysFriction;
					wheel_friction_curve.stiffness = stiffness;
					array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve;
				}
			}
			else if (efecto == 1) //TROMPO DERECHA
			{
				// Forward stiffness is scaled the same way on all four wheels during a spin.
				float stiffness = curva_de_friccion.forward_friction_stiffness_factor * factor_stiffness_friccion_frontal_trompo;
				WheelFrictionCurve wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
				wheel_friction_curve.stiffness = stiffness;
				array_wheel_colliders[i].forwardFriction = wheel_friction_curve;


				// Front wheels keep the full spin factor; the rears get half. Example: base 0.8
				// and factor 0.5 give 0.4 at the front and 0.2 at the rear.
				if (i < 2)
				{
					stiffness = curva_de_friccion.sideways_friction_stiffness_factor * factor_stiffness_friccion_lateral_trompo;
					wheel_friction_curve = array_wheel_colliders[i].sidewaysFriction;
					wheel_friction_curve.stiffness = stiffness;
					array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve;
				}
				else
				{
					stiffness = curva_de_friccion.sideways_friction_stiffness_factor * factor_stiffness_friccion_lateral_trompo * 0.5f;
					wheel_friction_curve = array_wheel_colliders[i].sidewaysFriction;
					wheel_friction_curve.stiffness = stiffness;
					array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve;
				}
			}
			else if (efecto == 2) //DRIFTING
			{
				float stiffness = curva_de_friccion.forward_friction_stiffness_factor;
				WheelFrictionCurve wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
				wheel_friction_curve.stiffness = stiffness;
				array_wheel_colliders[i].forwardFriction = wheel_friction_curve;

				// Drifting keeps base forward grip and scales only the sideways stiffness.
				stiffness = curva_de_friccion.sideways_friction_stiffness_factor * factor_stiffness_friccion_lateral_drifting;
				wheel_friction_curve = array_wheel_colliders[i].sidewaysFriction;
				wheel_friction_curve.stiffness = stiffness;
				array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve;
			}
			else if (efecto == 3) //PARADA TERRENO BUENO
			{
				float stiffness = curva_de_friccion.forward_friction_stiffness_factor;
				WheelFrictionCurve wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
				wheel_friction_curve.stiffness = stiffness;
				array_wheel_colliders[i].forwardFriction = wheel_friction_curve;
				
				stiffness = curva_de_friccion.sideways_friction_stiffness_factor * factor_stiffness_friccion_lateral_superficies_deslizantes;
				wheel_friction_curve = array_wheel_colliders[i].sidewaysFriction;
				wheel_friction_curve.stiffness = stiffness;
				array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve;
			}
			else if (efecto == 4) //PARADA TERRENO MALO
			{
				// Example: base forward 1 becomes 0.8; base sideways 0.8 with factor 0.5 becomes
				// 0.8 × 0.5 × 0.7 = 0.28.
				float stiffness = curva_de_friccion.forward_friction_stiffness_factor * 0.8f;
				WheelFrictionCurve wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
				wheel_friction_curve.stiffness = stiffness;
				array_wheel_colliders[i].forwardFriction = wheel_friction_curve;
				
				stiffness = curva_de_friccion.sideways_friction_stiffness_factor * factor_stiffness_friccion_lateral_superficies_deslizantes * 0.7f;
				wheel_friction_curve = array_wheel_colliders[i].sidewaysFriction;
				wheel_friction_curve.stiffness = stiffness;
				array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve;
			}
			else if (efecto == 5) //CHOQUE
			{
				// The int 0 converts to a float stiffness of 0, which removes all grip on both
				// axes until another effect code is applied.
				int stiffness = 0;
				WheelFrictionCurve wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
				wheel_friction_curve.stiffness = stiffness;
				array_wheel_colliders[i].forwardFriction = wheel_friction_curve;
				
				stiffness = 0;
				wheel_friction_curve = array_wheel_colliders[i].sidewaysFriction;
				wheel_friction_curve.stiffness = stiffness;
				array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve;
			}
		}
	}
}
