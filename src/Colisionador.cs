/*
 * Reacts to collisions faster than 10 units of relative speed by starting an impact coroutine. A
 * hit on the object named PlayerIA, or on anything tagged Muro, adds damage through Carroceria,
 * plays a sound and flashes impact particles. A PlayerIA hit above 80 instead enables
 * ChoqueIrreparable, sets the global impacto_mortal flag and ignores collisions between layers 8
 * and 9 for 1.5 s. The impactando_con_ia flag blocks further handling for t seconds after a hit.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Colisionador : MonoBehaviour 
{
	//****************************************
	// Efectos de sonido del choque
	//****************************************
	public AudioSource sonido_impacto;

	
	
	
	
	
	private Carroceria script_carroceria;
	public ChoqueIrreparable script_choque_irreparable;
	
	
	
	//*********************************
	// Lógica del script colisionador:
	//*********************************
	private bool impactando_con_ia;
	private string tag_player_ia;
	public GameObject particulas_impacto;
	
	private int colisiones;
	
	
	public virtual bool GetImpactando()
	{
		return impactando_con_ia;
	}
	
	
	public virtual string GetTagPlayerIAImpacto()
	{
		return tag_player_ia;
	}
	
	
	
	
	public virtual void Awake()
	{
		
		sonido_impacto.pitch = 0.5f;
		sonido_impacto.volume = 0.5f;
		sonido_impacto.playOnAwake = false;
		
		
		script_carroceria = GetComponent (typeof (Carroceria)) as Carroceria;
	}
	
	
	
	public virtual void OnCollisionEnter(Collision colision)
	{

		// The coroutine checks this speed again, and a Muro hit also needs more than 20.
		if (colision.relativeVelocity.magnitude > 10)
			StartCoroutine (EstablecerParametrosImpacto (1.0f, colision) );
		
	}
	
	
	
	
	
	
	public virtual IEnumerator EstablecerParametrosImpacto (float t, Collision col)
	{

		if ((col.gameObject.name == "PlayerIA") && (impactando_con_ia == false))
		{
			if (col.relativeVelocity.magnitude > 10)
			{
				// Speeds above 10 and up to 80 count as repairable. For example, 50 adds one
				// impact, while 90 falls through to the fatal branch below.
				if (col.relativeVelocity.magnitude <= 80)
				{
					// Impacto normal. Usar lógica de choques reparables:
				
					// Efecto sonido impacto;
				
					script_carroceria.ModificarEstadoImpactos();
					EfectoSonidoImpacto();
				
					StartCoroutine (ActivarParticulasImpacto (col) );
				
									
					tag_player_ia = col.gameObject.tag;
					impactando_con_ia = true;
					yield return new WaitForSeconds (t);
				
					tag_player_ia = "null";
					impactando_con_ia = false;
				}
			}
			
			
			if (col.relativeVelocity.magnitude > 80)
			{
				// Impacto mortal. Desactivar detección de colisiones entre layers, activar choques irreparables, activar rigid body con contraints none, lanzamiento de explosión y humo.
			
				StartCoroutine (EstablecerLayers (1.5f) );
			
				script_choque_irreparable.enabled = true;
				// This flag is never reset after a fatal hit, so the component ignores all later
				// PlayerIA and Muro collisions.
				impactando_con_ia = true;
				EfectoSonidoImpacto();
				
				ImpactoMortal();
			}
			
		}
		
		else if ((col.gameObject.tag == "Muro") && (impactando_con_ia == false))
		{
			if (col.relativeVelocity.magnitude > 20)
			{
								// Impacto normal. Usar lógica de choques reparables:
				
					// Efecto sonido impacto;
				
				script_carroceria.ModificarEstadoImpactos();
				EfectoSonidoImpacto();
				
				StartCoroutine (ActivarParticulasImpacto (col) );
				
									
				impactando_con_ia = true;
				yield return new WaitForSeconds (t);
				
			
				impactando_con_ia = false;
			}
		}
	}
		
	
	
	
	
	public virtual void ImpactoMortal()
	{
		VariablesGlobales.impacto_mortal = true;
	}
	
	
	
	
	public virtual IEnumerator EstablecerLayers(float t)
	{
		Physics.IgnoreLayerCollision (8, 9, true);
		yield return new WaitForSeconds (t);
		Physics.IgnoreLayerCollision (8, 9, false);
	}
	
	
	
	
	

	
	
	
	public virtual void EfectoSonidoImpacto()
	{
		if (sonido_impacto.gameObject.activeInHierarchy)
		{
			sonido_impacto.PlayOneShot (sonido_impacto.clip, 1.0f);
		}
	}
	
	
	
	
	
	public virtual IEnumerator ActivarParticulasImpacto (Collision col)
	{
		// Moves the single particle object to the first contact point before showing it for 0.5 s,
		// so overlapping hits reuse and move the same object.
		particulas_impacto.transform.position = col.contacts[0].point;	
		particulas_impacto.SetActive (true);
						
		yield return new WaitForSeconds (0.5f);
		particulas_impacto.SetActive (false);
		
	}
}
