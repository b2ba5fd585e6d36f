/*
 * When enabled, removes every constraint on this rigidbody and pushes each rigidbody within
 * radio_explosion of punto_explosion with an explosion force. It can then activate a smoke
 * particle object after a delay.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class ChoqueIrreparable : MonoBehaviour 
{
	public int fuerza_explosion;
	public int radio_explosion;

	
	
	public bool efecto_humo;
	public float tiempo_aparicion_humo;
	public Transform punto_explosion;
	public GameObject particulas_humo;
	
	
	
	

		
	public ChoqueIrreparable()
	{
		fuerza_explosion = 100000;
		radio_explosion = 100;
		
		
		tiempo_aparicion_humo = 0.5f;
	}





	public virtual void OnEnable()
	{
		// Primero liberar los constraints
		rigidbody.constraints = RigidbodyConstraints.None;



		Collider[] hitColliders = Physics.OverlapSphere (punto_explosion.position, radio_explosion);

		
		foreach (Collider hit in hitColliders)
		{
			// An upwards modifier of 3 raises the apparent force point, so hit bodies are thrown
			// upward as well as away.
			if (hit.rigidbody) hit.rigidbody.AddExplosionForce (fuerza_explosion, punto_explosion.position, radio_explosion, 3.0f);
		}
		
		
		
		if (efecto_humo) StartCoroutine (ActivarHumo() );
		
	}
	
	
	
	
	public virtual IEnumerator ActivarHumo()
	{
		yield return new WaitForSeconds (tiempo_aparicion_humo);
		particulas_humo.SetActive (true);
	}
}
