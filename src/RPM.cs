/*
 * Computes a car's engine RPM each frame in one of two modes chosen by public flags. Mode 0 revs
 * freely before the start is allowed, oscillates around 7000 ± 500 while spinning, and otherwise
 * eases toward front-right wheel rpm × gear ratio × an acceleration factor. The result is clamped
 * to 1000 to 8000. Mode 1 uses the raw wheel rpm × gear ratio with no smoothing or clamp. The
 * wheels are fetched in Start, after ParametrosCoche has set them up in Awake.
 */
using UnityEngine;

[System.Serializable]
public class RPM : MonoBehaviour 
{
	WheelCollider rueda_delantera_izquierda;
	WheelCollider rueda_delantera_derecha;
	WheelCollider rueda_trasera_izquierda;
	WheelCollider rueda_trasera_derecha;
	float velocidad = 40;
	float rango = 500;
	float revoluciones_iniciales = 7000;
	float factor_aceleracion_rpm;
	float smooth_rpm;
	int marcha_actual;

	ParametrosCoche script_parametros_coche;
	ControlCochePlayer script_control_coche_player;
	GestionarSalida script_gestionar_salida;
	EfectosCoche script_efectos_coche;

	float rpm;
	public bool rpm_modo_0 = false;
	public bool rpm_modo_1 = false;

	public virtual float GetRpm()
	{
		return rpm;
	}

	public virtual void Awake()
	{
		script_parametros_coche = (ParametrosCoche) GetComponent(typeof(ParametrosCoche));
		script_control_coche_player = (ControlCochePlayer) GetComponent(typeof(ControlCochePlayer));
		script_gestionar_salida = (GestionarSalida) GameObject.Find("GameLogic").GetComponent(typeof(GestionarSalida));
		script_efectos_coche = (EfectosCoche) GetComponent(typeof(EfectosCoche));
	}

	public virtual void Start()
	{
		rueda_delantera_derecha = script_parametros_coche.GetWheelColliderDelanteroDerecho();
		rueda_delantera_izquierda = script_parametros_coche.GetWheelColliderDelanteroIzquierdo();
		rueda_trasera_derecha = script_parametros_coche.GetWheelColliderTraseroDerecho();
		rueda_trasera_izquierda = script_parametros_coche.GetWheelColliderTraseroIzquierdo();
	}

	public virtual void Update()
	{
		if (rpm_modo_0)
		{
			if (!script_gestionar_salida.GetSalidaPermitida())
			{
				// With throttle, it climbs 20000 per second; without, it eases a tenth of the way
				// toward 1000 each frame.
				if (script_control_coche_player.GetInputMotor() > 0) rpm += 20000 * Time.deltaTime;
				else rpm = Mathf.Lerp(rpm, 1000, 0.1f);
			}
			else if (script_efectos_coche.GetHaciendoTrompo())
			{
				// Sine of time × 40, scaled by 500, makes the needle swing between 6500 and 7500.
				rpm = Mathf.Lerp(rpm, Mathf.Sin(Time.time * velocidad) * rango + revoluciones_iniciales, 0.1f);
			}
			else
			{
				EstablecerFactorAceleracionRPM();
				rpm = Mathf.Lerp(rpm, factor_aceleracion_rpm * Mathf.Abs(rueda_delantera_derecha.rpm) * script_parametros_coche.GetGearRatio(script_control_coche_player.GetMarchaActual()), smooth_rpm); 
			}
			rpm = Mathf.Clamp(rpm, 1000, 8000);
		}
		else if (rpm_modo_1) rpm = rueda_delantera_derecha.rpm * script_parametros_coche.GetGearRatio(script_control_coche_player.GetMarchaActual());
	}

	public virtual void EstablecerFactorAceleracionRPM()
	{
		factor_aceleracion_rpm += 0.8f * Time.deltaTime;
		factor_aceleracion_rpm = Mathf.Clamp(factor_aceleracion_rpm, 2, 3);
		
		// On a downshift, rpm jumps to 8000 and eases with 0.2; on an upshift, the factor drops to
		// 2, so the target rpm falls.
		if (marcha_actual > script_control_coche_player.GetMarchaActual())
		{
			marcha_actual = script_control_coche_player.GetMarchaActual();
			rpm = 8000;
			smooth_rpm = 0.2f;
		}
		else if (marcha_actual < script_control_coche_player.GetMarchaActual())
		{
			marcha_actual = script_control_coche_player.GetMarchaActual();
			factor_aceleracion_rpm = 2;
			smooth_rpm = 0.3f;
		}
		else
		{
			factor_aceleracion_rpm = 3;
			smooth_rpm = 0.3f;
		}
		
		// Gear 6 uses faster smoothing (0.5), whichever branch ran above.
		if (marcha_actual == 6) smooth_rpm = 0.5f;
	}
}
