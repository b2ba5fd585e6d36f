/*
 * Each physics step eases the steering-wheel model toward the front-right wheel's rotation, spun
 * about Z by five times the negative steer angle.
 */
using UnityEngine;

[System.Serializable]
public class Volante3DPlayer : MonoBehaviour
{
	WheelCollider collider_rueda_direccion;
	public GameObject volante;
	string control;
	float smooth = 5.0f;
	ParametrosCoche script_parametros_coche;
	
	public virtual void Start()
	{
		control = PlayerPrefs.GetString("Control", "Botones");
		script_parametros_coche = (ParametrosCoche)GetComponent(typeof(ParametrosCoche));
		// Needs a ParametrosCoche on this same GameObject.
		collider_rueda_direccion = script_parametros_coche.GetWheelColliderDelanteroDerecho();
	}
	
	public virtual void FixedUpdate()
	{
		if (control == "Acelerometro")
		{
			// A 20° steer angle gives a -100° spin; with the default 0.02 s step, the 0.1 blend
			// closes a tenth of the gap.
			volante.transform.rotation = Quaternion.Lerp(volante.transform.rotation, collider_rueda_direccion.transform.rotation * Quaternion.Euler(0, 0, (-collider_rueda_direccion.steerAngle) * 5), smooth * Time.fixedDeltaTime);
		}
		else
		{
			volante.transform.rotation = Quaternion.Lerp(volante.transform.rotation, collider_rueda_direccion.transform.rotation * Quaternion.Euler(0, 0, (-collider_rueda_direccion.steerAngle) * 5), smooth * Time.fixedDeltaTime);
		}
	}
}
