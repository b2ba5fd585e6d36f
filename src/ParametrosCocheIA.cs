using UnityEngine;

/// <summary>
/// The AI car's four wheel colliders and their grip. The grip set on the wheels in the prefab is
/// the base; EfectosMonoplazaIA takes it away while the player is hitting this car and restores
/// it afterwards.
/// </summary>
[System.Serializable]
public class ParametrosCocheIA : MonoBehaviour 
{
	public WheelCollider wheel_collider_delantero_derecho;
	public WheelCollider wheel_collider_delantero_izquierdo;	
	public WheelCollider wheel_collider_trasero_derecho;
	public WheelCollider wheel_collider_trasero_izquierdo;
	WheelCollider[] array_wheel_colliders;

	// Base stiffness of each wheel, in the order of array_wheel_colliders.
	float[] array_stiffness_friccion_frontal;
	float[] array_stiffness_friccion_lateral;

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
		array_wheel_colliders = new WheelCollider[4];
		array_wheel_colliders[0] = wheel_collider_delantero_derecho;
		array_wheel_colliders[1] = wheel_collider_delantero_izquierdo;
		array_wheel_colliders[2] = wheel_collider_trasero_derecho;
		array_wheel_colliders[3] = wheel_collider_trasero_izquierdo;

		array_stiffness_friccion_frontal = new float[4];
		array_stiffness_friccion_lateral = new float[4];
		for (int i = 0; i < array_wheel_colliders.Length; i++)
		{
			array_stiffness_friccion_frontal[i] = array_wheel_colliders[i].forwardFriction.stiffness;
			array_stiffness_friccion_lateral[i] = array_wheel_colliders[i].sidewaysFriction.stiffness;
		}
	}

	/// <summary>
	/// Same codes as ParametrosCoche: 0 normal driving, the base stiffness; 5 impact, no grip on
	/// either axis. Only the stiffness changes, and any other efecto leaves the wheels unchanged.
	/// </summary>
	public virtual void EstablecerParametrosWheelColliders (int efecto)
	{
		for (int i = 0; i < array_wheel_colliders.Length; i++)
		{
			if (efecto == 0)
			{
				WheelFrictionCurve wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
				wheel_friction_curve.stiffness = array_stiffness_friccion_frontal[i];
				array_wheel_colliders[i].forwardFriction = wheel_friction_curve;

				wheel_friction_curve = array_wheel_colliders[i].sidewaysFriction;
				wheel_friction_curve.stiffness = array_stiffness_friccion_lateral[i];
				array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve;
			}
			else if (efecto == 5) //CHOQUE
			{
				WheelFrictionCurve wheel_friction_curve = array_wheel_colliders[i].forwardFriction;
				wheel_friction_curve.stiffness = 0;
				array_wheel_colliders[i].forwardFriction = wheel_friction_curve;

				wheel_friction_curve = array_wheel_colliders[i].sidewaysFriction;
				wheel_friction_curve.stiffness = 0;
				array_wheel_colliders[i].sidewaysFriction = wheel_friction_curve;
			}
		}
	}
}
