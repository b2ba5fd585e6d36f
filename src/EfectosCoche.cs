/*
 * Drives the car's visual and audio effects and picks the wheel-friction mode each frame from what
 * the four wheels touch. Awake and Start fetch the wheel colliders and sibling scripts. Update
 * then runs a fixed chain: the contact check refreshes the shared WheelHit fields and sobre_suelo,
 * and the surface step reads those hits to set superficie and the friction mode. The skid step
 * uses the same hits for particles and skid sound, and the spin step may override the mode on the
 * off-track surface. While the car counts as airborne, FixedUpdate pushes the body downward.
 */
using UnityEngine;
using System.Collections;



[System.Serializable]
public class EfectosCoche : MonoBehaviour 
{
	
	private WheelCollider rueda_delantera_izquierda;
	private WheelCollider rueda_delantera_derecha;
	private WheelCollider rueda_trasera_izquierda;
	private WheelCollider rueda_trasera_derecha;
	
	/// <summary>
	/// Filled by GetGroundHit in ComprobarContactoSuperficie and EfectosSuperficies and read by the
	/// later steps. Because the contact checks short-circuit, a wheel's hit is refreshed in a frame
	/// only when a check reaches that wheel.
	/// </summary>
	private WheelHit ground_hit_rueda_delantera_izquierda;
	private WheelHit ground_hit_rueda_delantera_derecha;
	private WheelHit ground_hit_rueda_trasera_izquierda;
	private WheelHit ground_hit_rueda_trasera_derecha;

	
	public GameObject sonidos_motor;
	public AudioSource sonido_gravilla;
	public AudioSource sound_derrape;

	private bool activar_estela_humo;
	public GameObject particulas_estela_salida_pista_0;
	public GameObject particulas_estela_salida_pista_1;


	private ParticleSystem estela_agua;
	public GameObject objeto_estela_agua;

	public GameObject objeto_particulas_derrape_tierra_0;
	public GameObject objeto_particulas_derrape_tierra_1;
	
	public GameObject objeto_particulas_derrape_asfalto_0;
	public GameObject objeto_particulas_derrape_asfalto_1;
	public GameObject trail_derrape_asfalto;
	
	/// <summary>
	/// Set only to "Base" or "Asfalto" by EfectosSuperficies. The skid and spin steps compare it
	/// against those same strings.
	/// </summary>
	private string superficie;
	private float stiffness_friccion_lateral_drifting;
	
	
	private bool sobre_suelo;
	private bool haciendo_trompo;
	
	public GameObject shadow;
	private float velocidad_rigidbody;

	private bool aplicamos_fuerza_auxiliar;

	
	private ParametrosCoche script_parametros_coche;
	private ControlCochePlayer script_control_coche_player;
	private ClimaCarrera script_clima_carrera;
	
	public Neumaticos script_neumaticos;
	public Colisionador script_colisionador;	
	
	public GameObject fuego_escape;

	private bool centro_masa_definido;
	

	
	
	public virtual bool GetHaciendoTrompo ()
	{
		return haciendo_trompo;
	}
	
	
	
	
	public virtual string GetSuperficie ()
	{	
		return superficie;
	}
	
	
	
	
	
	/// <summary>
	/// A GameLogic object with a ClimaCarrera component must exist in the scene, or this lookup
	/// throws. The water-trail object starts hidden through the coroutine.
	/// </summary>
	public virtual void  Awake (){
		script_parametros_coche = (ParametrosCoche) GetComponent(typeof(ParametrosCoche));
		script_control_coche_player= (ControlCochePlayer) GetComponent(typeof(ControlCochePlayer));
		
		GameObject g_logic = GameObject.Find("GameLogic");
		script_clima_carrera= (ClimaCarrera) g_logic.GetComponent(typeof(ClimaCarrera));		

		estela_agua = (ParticleSystem) objeto_estela_agua.GetComponent(typeof(ParticleSystem));
		StartCoroutine( DesactivarEstelaAgua(0) );
	}





		
	public virtual void  Start (){
		rueda_delantera_derecha = script_parametros_coche.GetWheelColliderDelanteroDerecho ();
		rueda_delantera_izquierda = script_parametros_coche.GetWheelColliderDelanteroIzquierdo ();
		rueda_trasera_derecha = script_parametros_coche.GetWheelColliderTraseroDerecho ();
		rueda_trasera_izquierda = script_parametros_coche.GetWheelColliderTraseroIzquierdo ();

		stiffness_friccion_lateral_drifting = rueda_trasera_izquierda.sidewaysFriction.stiffness * script_parametros_coche.GetFactorDrifting();
	}
	



	
	
	
	public virtual void  FixedUpdate (){
		velocidad_rigidbody = rigidbody.velocity.magnitude;

		// VelocityChange ignores mass. Each physics step while airborne adds 0.5 units/s of
		// downward speed, which is about 25 units/s² at a 0.02 s fixed step.
		if(aplicamos_fuerza_auxiliar) rigidbody.AddForce(-Vector3.up*0.5f, ForceMode.VelocityChange);
	}
	
	
	
	
	
	
	public virtual void  Update (){
		
		// Emission is steered only while the water-trail object is active. Its particles start at
		// the car's current speed, so 30 units/s gives a startSpeed of 30, and emission stops at
		// 10 or below.
		if (objeto_estela_agua.activeSelf) 
		{			
			if (velocidad_rigidbody > 10) 
			{
				estela_agua.enableEmission = true;
				estela_agua.startSpeed = velocidad_rigidbody;			
			} 
			else 
			{
				estela_agua.enableEmission = false;			
			}
		}

		// Order matters here. The contact check must refresh the hits and sobre_suelo before the
		// surface and skid steps read them. The spin step runs last, so its friction mode wins,
		// and the earlier steps see last frame's haciendo_trompo.
		ComprobarContactoSuperficie();
		EfectosSuperficies();
		EfectosParticulasDerrape();
		
		EfectoTrompo();
	}
	
	
	
	
	public virtual void  ComprobarContactoSuperficie (){
		
		// Both branches do the same thing, so the car counts as airborne unless all four wheels
		// report a hit. The && chain stops at the first grounded wheel and the || chain at the
		// first wheel without contact, so all four hits are fresh only when the car is on the
		// ground.
		if (!rueda_delantera_derecha.GetGroundHit(out ground_hit_rueda_delantera_derecha) && 
		    !rueda_delantera_izquierda.GetGroundHit(out ground_hit_rueda_delantera_izquierda) && 
		    !rueda_trasera_derecha.GetGroundHit(out ground_hit_rueda_trasera_derecha) && 
		    !rueda_trasera_izquierda.GetGroundHit(out ground_hit_rueda_trasera_izquierda)) 
		{
			sonidos_motor.SetActive(false);												
			aplicamos_fuerza_auxiliar=true;
			shadow.SetActive(false);
			sobre_suelo=false;
		} 
		else if (!rueda_delantera_derecha.GetGroundHit(out ground_hit_rueda_delantera_derecha) || 
		         !rueda_delantera_izquierda.GetGroundHit(out ground_hit_rueda_delantera_izquierda) || 
		         !rueda_trasera_derecha.GetGroundHit(out ground_hit_rueda_trasera_derecha) || 
		         !rueda_trasera_izquierda.GetGroundHit(out ground_hit_rueda_trasera_izquierda)) 
		{
			sonidos_motor.SetActive(false);
			aplicamos_fuerza_auxiliar=true;
			shadow.SetActive(false);
			sobre_suelo=false;
		} 
		else {
			sonidos_motor.SetActive(true);
			aplicamos_fuerza_auxiliar=false;
			shadow.SetActive(true);
			sobre_suelo=true;
		}
		
	}
	
	
	
	
	public virtual void  EfectosSuperficies (){
		// The right front wheel alone decides whether the surface is re-evaluated this frame.
		// While it is in the air, the smoke trail is switched off and no friction mode is set.
		if (rueda_delantera_derecha.GetGroundHit(out ground_hit_rueda_delantera_derecha)) 
		{
			// The left hit comes from the previous contact check; with that wheel in the air it has
			// no collider, and the surface keeps its previous value.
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
			
			
			// Friction modes by priority: impact 5, spin 1, wet track on dry-weather tyres that
			// still have wear left 3, tyres at 0 or below 4, otherwise 0. A wet track with tyres
			// at 0 or below therefore falls through to 4.
			if(script_colisionador.GetImpactando())
			{
				script_parametros_coche.EstablecerParametrosWheelColliders(superficie, 5);
			}
			else if (haciendo_trompo)
			{
				script_parametros_coche.EstablecerParametrosWheelColliders(superficie, 1);
			}			
			else if(script_clima_carrera.GetPistaSeca()==false && script_neumaticos.GetNeumaticosMontados() != TipoNeumatico.lluvia_intermedios && 
			        script_neumaticos.GetNeumaticosMontados() != TipoNeumatico.lluvia_extrema && script_neumaticos.GetEstadoNeumaticos() > 0)
			{
				script_parametros_coche.EstablecerParametrosWheelColliders(superficie, 3);  //3 -> lluvia ligera	
			}
			else if(script_neumaticos.GetEstadoNeumaticos() <= 0)
			{
				script_parametros_coche.EstablecerParametrosWheelColliders(superficie, 4);  //4 -> sin neumaticos
			}
			else
			{
				script_parametros_coche.EstablecerParametrosWheelColliders(superficie, 0);  //0 -> conduccion normal
			}
			
		} 
		else 
		{
			activar_estela_humo = false;
		}


		// The off-track smoke shows only on Base and only above 5 units/s.
		if(activar_estela_humo && velocidad_rigidbody > 5)
		{		
			particulas_estela_salida_pista_0.SetActive(true);
			particulas_estela_salida_pista_1.SetActive(true);
		}
		else
		{
			particulas_estela_salida_pista_0.SetActive(false);
			particulas_estela_salida_pista_1.SetActive(false);
		}

		
	}
	
	
	
	
	
	
	public virtual void  EfectosParticulasDerrape (){
		if (sobre_suelo) 
		{			
			// A spin turns on the dirt particles. The slip and impact branches leave them as they
			// were, and only the final two branches switch them off.
			if (haciendo_trompo) 
			{	
				objeto_particulas_derrape_tierra_0.SetActive(true);
				objeto_particulas_derrape_tierra_1.SetActive(true);
			} 
			else if ((Mathf.Abs(ground_hit_rueda_trasera_derecha.sidewaysSlip) >= script_parametros_coche.GetSidewaysSlipMinimoDerrape()) || 
			         (Mathf.Abs(ground_hit_rueda_trasera_izquierda.sidewaysSlip) >= script_parametros_coche.GetSidewaysSlipMinimoDerrape())) 
			{	
				sound_derrape.mute = false;
				sound_derrape.volume = 0.6f;
				
				if (superficie == "Asfalto") 
				{					
					objeto_particulas_derrape_asfalto_0.SetActive(true);
					objeto_particulas_derrape_asfalto_1.SetActive(true);
					trail_derrape_asfalto.SetActive(true);
				} 
				else 
				{
					objeto_particulas_derrape_asfalto_0.SetActive(false);
					objeto_particulas_derrape_asfalto_1.SetActive(false);					
					trail_derrape_asfalto.SetActive(false);
					
					sound_derrape.mute = true;
				}				
			} 
			else if (script_colisionador.GetImpactando()) 
			{
				sound_derrape.mute = false;
				sound_derrape.volume = 0.6f;
				
				if (superficie == "Asfalto" && velocidad_rigidbody > 1) 
				{					
					objeto_particulas_derrape_asfalto_0.SetActive(true);
					objeto_particulas_derrape_asfalto_1.SetActive(true);
					trail_derrape_asfalto.SetActive(true);
				} 
				else 
				{
					objeto_particulas_derrape_asfalto_0.SetActive(false);
					objeto_particulas_derrape_asfalto_1.SetActive(false);					
					trail_derrape_asfalto.SetActive(false);
					
					sound_derrape.mute = true;
				}
			} 
			else 
			{
				objeto_particulas_derrape_tierra_0.SetActive(false);
				objeto_particulas_derrape_tierra_1.SetActive(false);
				
				objeto_particulas_derrape_asfalto_0.SetActive(false);
				objeto_particulas_derrape_asfalto_1.SetActive(false);
				trail_derrape_asfalto.SetActive(false);
				
				sound_derrape.mute = true;
			}
		} 
		else 
		{			
			sound_derrape.mute = true;
			
			objeto_particulas_derrape_tierra_0.SetActive(false);
			objeto_particulas_derrape_tierra_1.SetActive(false);
			
			objeto_particulas_derrape_asfalto_0.SetActive(false);
			objeto_particulas_derrape_asfalto_1.SetActive(false);
			trail_derrape_asfalto.SetActive(false);
		}
		
	}
	
	
	
	
	
	public virtual void  EfectoTrompo (){		
		// Spins happen only on Base with the global off-track flag on. Only the rear right wheel's
		// slip is tested, using the hit last stored by the contact check.
		if (superficie == "Base" && VariablesGlobales.GetDerrapeFueraPista()) 
		{
			if (Mathf.Abs(ground_hit_rueda_trasera_derecha.sidewaysSlip) >= script_parametros_coche.GetSidewaysSlipMinimoTrompo()) 
			{				
				haciendo_trompo = true;
				
				sonido_gravilla.mute = false;

				// On Base this runs after EfectosSuperficies, so the 1 or 0 set here replaces the
				// mode chosen there, including an impact or rain mode.
				script_parametros_coche.EstablecerParametrosWheelColliders(superficie, 1);
			} 
			else 
			{				
				haciendo_trompo = false;
				
				sonido_gravilla.mute = true;

				script_parametros_coche.EstablecerParametrosWheelColliders(superficie, 0);
			}
			
			
			// Throttle input of 0 or below ends a spin in the same frame it was detected and
			// restores mode 0.
			if (script_control_coche_player.GetInputMotor () <= 0 && haciendo_trompo) 
			{
				haciendo_trompo = false;
				
				sonido_gravilla.mute = true;

				script_parametros_coche.EstablecerParametrosWheelColliders(superficie, 0);
			}			
		} 
		else 
		{
			haciendo_trompo = false;			
			sonido_gravilla.mute = true;
		}
		
	}





	/// <summary>
	/// Shows the trail again with emission off. Update turns emission on once speed passes 10.
	/// </summary>
	public virtual IEnumerator ActivarEstelaAgua ( float segundos   )
	{
		yield return new WaitForSeconds (segundos);
		
		estela_agua.enableEmission = false;
		objeto_estela_agua.SetActive(true);
	}



	
	public virtual IEnumerator DesactivarEstelaAgua ( float segundos   )
	{
		yield return new WaitForSeconds (segundos);
		
		estela_agua.enableEmission = false;
		objeto_estela_agua.SetActive(false);
	}





	/// <summary>
	/// Each call starts its own 0.2 s timer. With overlapping calls, the earliest pending timer
	/// hides the flame even if a later call has just shown it.
	/// </summary>
	public virtual void FuegoEscape()
	{		
		fuego_escape.SetActive(true);
		StartCoroutine( DesactivarFuegoEscape(0.2f) );
	}
	
	

	
	public virtual IEnumerator DesactivarFuegoEscape ( float segundos   )
	{
		yield return new WaitForSeconds (segundos);
		
		fuego_escape.SetActive(false);
	}

	
}
