/*
 * Shows the visual and audio effects of an AI car and adds a downward push when it leaves the
 * ground. Awake finds the water-spray particle system and the player's Colisionador. Start takes
 * the four wheel colliders from ParametrosCocheIA, so those must be ready by then. Every half
 * second, Update toggles the spray, then runs ground contact, surface and skid effects in that
 * order, because the later two read sobre_suelo and superficie. FixedUpdate adds a downward
 * velocity change on each step while aplicamos_fuerza_auxiliar is set.
 */
using UnityEngine;

[System.Serializable]
public class EfectosMonoplazaIA : MonoBehaviour 
{
	//Atributos de instancia.
	
	//Variables que manejan objetos WheelCollider.
	private WheelCollider rueda_delantera_izquierda;
	private WheelCollider rueda_delantera_derecha;
	private WheelCollider rueda_trasera_izquierda;
	private WheelCollider rueda_trasera_derecha;
	private WheelHit ground_hit_rueda_delantera_izquierda;
	private WheelHit ground_hit_rueda_delantera_derecha;
	private WheelHit ground_hit_rueda_trasera_izquierda;
	private WheelHit ground_hit_rueda_trasera_derecha;
	
	//Variables que manejan objetos GameObject.
	public GameObject objeto_particulas_derrape_asfalto_0;
	public GameObject objeto_particulas_derrape_asfalto_1;
	public GameObject trail_derrape_asfalto;
	
	//Variables que manejan valores booleanos.
	private bool activar_estela_humo;
	
	//Variables que manejan objetos GameObject.
	public GameObject particulas_estela_salida_pista_0;
	public GameObject particulas_estela_salida_pista_1;
	
	//Variables que manejan valores float.
	private float tiempo_ejecucion_bloque_codigo;
	
	//Variables que manejan cadenas de texto.
	private string superficie;
	
	//Variables que manejan valores booleanos.
	private bool sobre_suelo;
	/// <summary>
	/// Set in ComprobarContactoSuperficie and read on every FixedUpdate.
	/// </summary>
	private bool aplicamos_fuerza_auxiliar;
	
	//Variables que manjan objetos ParticleSystem.
	private ParticleSystem estela_agua;
	
	//Variables que manejan objetos GameObject.
	public GameObject objeto_estela_agua;
	
	//Variables que manejan valores float.
	private float velocidad_rigidbody;
	
	//Variables que manejan GameObject.
	private GameObject player;
	
	//Variables que manejan GameObject.
	public GameObject shadow;
	
	//Variables que manejan objetos AudioSource.
	public AudioSource sound_derrape;
	public AudioSource sonido_motor;
	
	//Variables que manejan scripts.
	public ControlMonoplazaIA script_control_monoplaza_ia;
	private Colisionador script_colisionador;
	public ParametrosCocheIA script_parametros_ia;
	
	private float tiempo;
	
	void  Awake ()
	{
		estela_agua = (ParticleSystem) objeto_estela_agua.GetComponent (typeof (ParticleSystem));
		
		player = GameObject.FindGameObjectWithTag ("Player");
		
		script_colisionador = (Colisionador) player.GetComponent (typeof (Colisionador));
	}
	
	void  Start ()
	{
		rueda_delantera_derecha = script_parametros_ia.GetWheelColliderDelanteroDerecho ();
		rueda_delantera_izquierda = script_parametros_ia.GetWheelColliderDelanteroIzquierdo ();
		rueda_trasera_derecha = script_parametros_ia.GetWheelColliderTraseroDerecho ();
		rueda_trasera_izquierda = script_parametros_ia.GetWheelColliderTraseroIzquierdo ();
	}
	
	void FixedUpdate()
	{
		velocidad_rigidbody = this.rigidbody.velocity.magnitude;
		
		// VelocityChange ignores mass: 0.5 m/s downward per fixed step, e.g. 25 m/s² at 50 steps
		// per second, while any wheel is off the ground.
		if(aplicamos_fuerza_auxiliar == true) this.rigidbody.AddForce(-Vector3.up * 0.5f, ForceMode.VelocityChange);
	}
	
	void  Update ()
	{
		tiempo_ejecucion_bloque_codigo += Time.deltaTime;
		
		if(tiempo_ejecucion_bloque_codigo > 0.5f)
		{
			tiempo_ejecucion_bloque_codigo = 0;
			
			if (objeto_estela_agua.activeSelf)
			{
				// Spray only above 10 m/s and within 50 m of the player; its start speed follows
				// the car's speed.
				if (velocidad_rigidbody > 10 && Vector3.Distance (this.transform.position,player.transform.position) < 50)
				{
					estela_agua.enableEmission = true;
					estela_agua.startSpeed = velocidad_rigidbody;
				}
				
				else estela_agua.enableEmission = false;
			}
			
			ComprobarContactoSuperficie (); 
			EfectosSuperficies ();
			EfectosParticulasDerrape ();
		}
	}

	public virtual void  ComprobarContactoSuperficie ()
	{
		// All four wheels must touch the ground. && stops at the first miss, so later hits keep
		// older values; EfectosSuperficies reads the left front hit stored here.
		if (rueda_delantera_derecha.GetGroundHit (out ground_hit_rueda_delantera_derecha) && rueda_delantera_izquierda.GetGroundHit (out ground_hit_rueda_delantera_izquierda) && rueda_trasera_derecha.GetGroundHit (out ground_hit_rueda_trasera_derecha) && rueda_trasera_izquierda.GetGroundHit (out ground_hit_rueda_trasera_izquierda))
		{
			sobre_suelo = true;
			aplicamos_fuerza_auxiliar = false;
			this.shadow.SetActive (true);
		}
		
		else
		{
			sobre_suelo = false;
			aplicamos_fuerza_auxiliar = true;
			this.shadow.SetActive (false);
		}
	}

	public virtual void  EfectosSuperficies ()
	{		
		// Both front wheels must agree on the tag. Base turns on the smoke trail; Carretera sets
		// Asfalto with no smoke; a mixed result keeps the previous surface and smoke flag.
		if (rueda_delantera_derecha.GetGroundHit (out ground_hit_rueda_delantera_derecha))
		{
			if (ground_hit_rueda_delantera_derecha.collider.tag == "Base" && ground_hit_rueda_delantera_izquierda.collider != null && ground_hit_rueda_delantera_izquierda.collider.tag == "Base")
			{
				superficie = "Base";
				activar_estela_humo = true;
			}
			
			else if (ground_hit_rueda_delantera_derecha.collider.tag == "Carretera" && ground_hit_rueda_delantera_izquierda.collider != null && ground_hit_rueda_delantera_izquierda.collider.tag == "Carretera")
			{
				superficie = "Asfalto";
				activar_estela_humo = false;
			}
			
			// Wheel parameters switch to set 5 during an impact carrying this car's tag, and
			// otherwise to 0; this happens only while the front right wheel touches the ground.
			if(script_colisionador.GetImpactando () == true && script_colisionador.GetTagPlayerIAImpacto () == this.gameObject.tag)
			{
				script_parametros_ia.EstablecerParametrosWheelColliders (5);
			}
			
			else
			{
				script_parametros_ia.EstablecerParametrosWheelColliders (0);
			}
		}
		
		else
		{
			activar_estela_humo = false;
		}
		
		// Smoke shows only above 5 m/s, so a car stopped on Base shows none.
		if (activar_estela_humo && velocidad_rigidbody > 5)
		{
			particulas_estela_salida_pista_0.SetActive (true);
			particulas_estela_salida_pista_1.SetActive (true);
		}
		
		else
		{
			particulas_estela_salida_pista_0.SetActive (false);
			particulas_estela_salida_pista_1.SetActive (false);
		}
	}
	
	public virtual void  EfectosParticulasDerrape ()
	{
		if (sobre_suelo)
		{
			// Skid sound and marks appear only while grounded and in an impact carrying this car's
			// tag. Particles and trail also need asphalt and more than 1 m/s; otherwise the sound,
			// unmuted just above, is muted again.
			if(script_colisionador.GetImpactando () == true && script_colisionador.GetTagPlayerIAImpacto () == this.gameObject.tag)
			{
				sound_derrape.mute = false;
				sound_derrape.volume = 0.6f;				

				if (superficie == "Asfalto" && velocidad_rigidbody > 1)				{
					objeto_particulas_derrape_asfalto_0.SetActive (true);
					objeto_particulas_derrape_asfalto_1.SetActive (true);
					trail_derrape_asfalto.SetActive (true);
				}
					
				else
				{
					objeto_particulas_derrape_asfalto_0.SetActive (false);
					objeto_particulas_derrape_asfalto_1.SetActive (false);
					trail_derrape_asfalto.SetActive (false);
					sound_derrape.mute = true;
				}
			}
			
			else
			{
				sound_derrape.mute = true;
				objeto_particulas_derrape_asfalto_0.SetActive (false);
				objeto_particulas_derrape_asfalto_1.SetActive (false);
				trail_derrape_asfalto.SetActive (false);
			}
		}
		
		else
		{
			objeto_particulas_derrape_asfalto_0.SetActive (false);
			objeto_particulas_derrape_asfalto_1.SetActive (false);
			trail_derrape_asfalto.SetActive (false);
			sound_derrape.mute = true;
		}
	}
	//TERMINA EfectosMonoplazaIA
}
