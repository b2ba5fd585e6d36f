/*
 * Drives an AI race car by waypoints and raycasts, and sets its engine sound and level of detail.
 * Each physics step, FixedUpdate reads the speed and limits steering by it. Once GestionarSalida
 * allows the start, it calls NavigateTowardsWaypoint, which sets input_giro and input_motor from
 * the active waypoint, the obstacle rays and a reverse-out routine for a stuck car. FixedUpdate
 * then turns input_motor into motor torque on all four wheels. Update sets engine sound from wheel
 * rpm and recalculates gear and drag, and every half second refreshes torque from the tyres and
 * the distance-based detail. While the player's Colisionador reports an impact carrying this car's
 * tag, the engine is silenced and torque is zero.
 */
using UnityEngine;

[System.Serializable]
public class ControlMonoplazaIA : MonoBehaviour 
{
	//Atributos de instancia.

	//Variables que manejan cadenas de texto.
	private string nombre_piloto;
	
	//Variables que manejan objetos Texture2D.
	private Texture2D icono_piloto;
	
	//Variables que manejan objetos WheelCollider.
	public WheelCollider rueda_delantera_izquierda;
	public WheelCollider rueda_delantera_derecha;
	public WheelCollider rueda_trasera_izquierda;
	public WheelCollider rueda_trasera_derecha;
	private WheelHit ground_hit_rueda_delantera_izquierda;
	private WheelHit ground_hit_rueda_delantera_derecha;
	private WheelHit ground_hit_rueda_trasera_izquierda;
	private WheelHit ground_hit_rueda_trasera_derecha;
	
	//Variables que manejan valores float.
	private float revoluciones_rueda_delantera_derecha;
	private float revoluciones_rueda_delantera_izquierda;
	/// <summary>
	/// Per-gear divisor of engine torque, indexed by marcha_actual, which CambioDeMarchas sets from
	/// 0 to 6, so at least seven entries are needed; a larger value gives less thrust.
	/// </summary>
	public float[] array_marchas;
	private int marcha_actual;	
	/// <summary>
	/// Lane 0, 1 or 2 as read by GetCarrilWaypoint; any other value leaves the target at the world
	/// origin.
	/// </summary>
	public int carril;
	/// <summary>
	/// Drag is speed divided by this, with a floor of 0.2; e.g. 60 m/s with a divisor of 100 gives
	/// drag 0.6.
	/// </summary>
	public float divisor_drag;
	public int engine_torque_base;
	/// <summary>
	/// Recomputed every half second in Update from engine_torque_base and the tyre state.
	/// </summary>
	public int engine_torque_resultante;
	private float empuje;
	private float velocidad_rigidbody;
	public float velocidad_rigidbody_km_h;
	private float input_motor;
	private float input_giro;
	/// <summary>
	/// Steering angle limit, reset each FixedUpdate from speed; the final angle is this times
	/// input_giro.
	/// </summary>
	private float input_giro_maximo = 10.0f;
	/// <summary>
	/// Motor input used in braking zones: full reverse torque acts as the brake.
	/// </summary>
	private float input_frenada = -1.0f;
	/// <summary>
	/// Compared against speed in m/s, so 45 here is 162 km/h.
	/// </summary>
	private float velocidad_minima_frenada = 45.0f;
	/// <summary>
	/// Metres from a braking waypoint's lane point within which braking may start.
	/// </summary>
	private float distancia_reduccion_velocidad = 80.0f;
	/// <summary>
	/// Metres from the lane point at which the next waypoint is taken.
	/// </summary>
	private float distancia_minima_punto = 40.0f;
	/// <summary>
	/// True while DesatascarVehiculo is reversing; it stops the stuck timer from being reset by the
	/// motion it causes.
	/// </summary>
	private bool desatascando_vehiculo;
	private float tiempo_parado;
	private float tiempo_desatascar;
	/// <summary>
	/// Accumulates frame time so the heavier work in Update runs about twice a second.
	/// </summary>
	private float tiempo_ejecucion_bloque_codigo;
	
	//Variables que manejan valores booleanos.
	private bool en_pitlane;
	
	//Variables que manejan valores enteros.
	private int numero_paradas;
	
	//Variables que manejan valores RaycastHit.
	private RaycastHit hit;
	
	//Variables que manejan vectores.
	private Vector3 raycast_frontal;
	private Vector3 raycast_lateral;
	
	//Variables que manejan valores float.
	private float distancia_detectar_colision;

	//Variables que manejan arrays de objetos Transform.
	public Transform[] array_puntos_raycast_frontales;
	public Transform[] array_puntos_raycast_laterales;
	
	//Variables que manejan objetos GameObject.
	private GameObject objeto_waypoint;
	
	//Variables que manejan objetos Waypoint.
	public Waypoint active_waypoint;
	
	//Variables que manejan cadenas de texto.
	public string waypoint_string;
	
	//Variables que manejan vectores.
	private Vector3 posicion_relativa_a_waypoint;
	private Vector3 posicion_relativa_a_player;
	
	//Variables que manejan GameObject's.
	private GameObject player;
	
	//Variables que manejan valores float.
	private float distancia_al_player;
	
	//Variables que manejan objetos GameObject.
	public GameObject mesh_car;
	public GameObject ruedas_alta_calidad;
	public GameObject ruedas_baja_calidad;
	
	//Variables que manejan objetos AudioSource.
	public AudioSource sonido_motor;
	
	//Variables que manejan Scripts.
	private GestionarSalida script_gestionar_salida;
	public GestorParadasIA script_gestor_paradas_ia;
	public ModificadorEngineTorqueIA script_modificador_engine_torque_ia;
	public Neumaticos script_neumatico;
	private Colisionador script_colisionador;
	
	public float tiempo;
	public int cont;

//CŪdigo de Algoritmos de IA*

	
	public string  GetNombrePiloto ()
	{
		return this.nombre_piloto;
	}

	
	public Texture2D  GetIconoPiloto ()
	{
		return this.icono_piloto;
	}
	
	public float  GetDistanciaAlPlayer ()
	{
		return this.distancia_al_player;
	}
	
	public bool  GetEnPitLane ()
	{
		return this.en_pitlane;
	}
	
	public int  GetNumeroParadas ()
	{
		return this.numero_paradas;
	}
	
	public float  GetVelocidadRigidbody ()
	{
		return this.velocidad_rigidbody;
	}
	
	public void  SetEngineTorqueBase ( int eng   )
	{
		this.engine_torque_base = eng;
	}
	
	public void  SetNombrePiloto ( string nombre   )
	{
		this.nombre_piloto = nombre;
	}

	public void  SetIconoPiloto ( Texture2D icono   )
	{
		this.icono_piloto = icono;
	}
	
	public void  SetEnPitLane ( bool esta_en_pitlane   )
	{
		this.en_pitlane = esta_en_pitlane;
	}
	
	public void  SetNumeroParadas ( int numero   )
	{
		this.numero_paradas = numero;
	}
	
	public void  SetEnPitlane ( bool esta_en_pitlane   )
	{
		this.en_pitlane = esta_en_pitlane;
	}

	public void  SetCarril ( int numero_carril   )
	{
		this.carril = numero_carril;
	}

	void  Awake ()
	{
		// waypoint_string must name a scene object with a Waypoint component; GameObject.Find
		// returns null otherwise and the next call would fail.
		objeto_waypoint = GameObject.Find (waypoint_string);
		active_waypoint = (Waypoint) objeto_waypoint.GetComponent ("Waypoint");
		script_gestionar_salida = (GestionarSalida) GameObject.Find ("GameLogic").GetComponent (typeof (GestionarSalida));
	}
	
	void  Start ()
	{
		// Needs a Player-tagged object carrying Colisionador; its impact state is polled in Update
		// and FixedUpdate.
		player = GameObject.FindGameObjectWithTag ("Player");
		script_colisionador = (Colisionador) player.GetComponent (typeof (Colisionador));
		var centro_de_masas_coche = this.rigidbody.centerOfMass;
		// Lowers the local centre of mass to y = -0.52, which makes the car harder to roll.
		centro_de_masas_coche.y = -0.52f;
		this.rigidbody.centerOfMass = centro_de_masas_coche;
	}
	
	void  Update ()
	{
	    if (script_colisionador.GetImpactando () == true && script_colisionador.GetTagPlayerIAImpacto () == this.gameObject.tag)
	    {       
	        sonido_motor.volume = 0;
	    }
	    
	    else
	    {
		    // Pitch is |rpm| / 1000 and volume is 0.15 times the unclamped pitch. E.g. 1500 rpm
		    // gives pitch 1.5 and volume 0.225; 3000 rpm gives 3 and 0.45, which the clamps then
		    // cut to pitch 2 and volume 0.3.
		    sonido_motor.pitch = Mathf.Abs (revoluciones_rueda_delantera_derecha / 1000);
		    sonido_motor.volume = sonido_motor.pitch * 0.15f;
		    sonido_motor.volume = Mathf.Clamp (sonido_motor.volume, 0.0f, 0.3f);
		    sonido_motor.pitch = Mathf.Clamp (sonido_motor.pitch, 0.5f, 2.0f);
		}	    
	    
		tiempo_ejecucion_bloque_codigo += Time.deltaTime;
		
		if(tiempo_ejecucion_bloque_codigo > 0.5f)
		{
			tiempo_ejecucion_bloque_codigo = 0;
			// The cast to int truncates any fractional torque.
			engine_torque_resultante = (int) script_modificador_engine_torque_ia.EstablecerEngineTorque (engine_torque_base, script_neumatico.GetNeumaticosMontados (),script_neumatico.GetEstadoNeumaticos ());
			MejorarRendimientoJuego ();
		}
		
		CambioDeMarchas ();
		// velocidad_rigidbody was last written in FixedUpdate, so the drag follows the latest
		// physics speed.
		this.rigidbody.drag = velocidad_rigidbody / divisor_drag;
		if (this.rigidbody.drag < 0.2f) this.rigidbody.drag = 0.2f;
    }

	void  FixedUpdate ()
	{
		velocidad_rigidbody = this.rigidbody.velocity.magnitude;
		
		revoluciones_rueda_delantera_derecha = rueda_delantera_derecha.rpm;
		
		// Above 70 m/s the limit is 5, above 60 it is 7, above 50 it is 8, and otherwise 10. E.g.
		// at 20 m/s with input_giro 2 (waypoint behind), the steer angle is 20.
		if (velocidad_rigidbody > 70) input_giro_maximo = 5.0f;
		else if (velocidad_rigidbody > 60) input_giro_maximo = 7.0f;
		else if (velocidad_rigidbody > 50) input_giro_maximo = 8.0f;
		else input_giro_maximo = 10.0f;
		
		rueda_delantera_izquierda.steerAngle = input_giro_maximo * input_giro;
		rueda_delantera_derecha.steerAngle = rueda_delantera_izquierda.steerAngle;
		// Before the start is allowed, the inputs keep their values, which are zero at first, so
		// no torque is applied.
		if (script_gestionar_salida.GetSalidaPermitida ()) NavigateTowardsWaypoint ();

		if (en_pitlane == true)
		{	
			// In the pit lane the gear is ignored: torque is halved by integer division, e.g. 301
			// becomes 150, then scaled by input_motor.
			empuje = (engine_torque_resultante / 2) * input_motor;
			
			if (script_colisionador.GetImpactando () == true && script_colisionador.GetTagPlayerIAImpacto () == this.gameObject.tag)
			{
				empuje = 0;
				
			}
			
				rueda_delantera_izquierda.motorTorque = empuje;
				rueda_delantera_derecha.motorTorque = empuje;
				rueda_trasera_izquierda.motorTorque = empuje;
				rueda_trasera_derecha.motorTorque = empuje;
		}
		
		else
		{
			// Outside the pit lane, torque is divided by the current gear's divisor; e.g. 2000 /
			// 4.0 × 1 gives 500, and a negative input_motor gives reverse torque.
			empuje = (engine_torque_resultante / array_marchas[marcha_actual]) * input_motor;
			
			if (script_colisionador.GetImpactando () == true && script_colisionador.GetTagPlayerIAImpacto () == this.gameObject.tag)
			{
				empuje = 0;
				
			}
			
			rueda_delantera_izquierda.motorTorque = empuje;
			rueda_delantera_derecha.motorTorque = empuje;
			rueda_trasera_izquierda.motorTorque = empuje;
			rueda_trasera_derecha.motorTorque = empuje;
		}
	}
	
	public virtual void  CambioDeMarchas ()
	{		
		// Converts m/s to km/h. The gear is the count of thresholds in
		// ReglajesCoche.array_velocidad_predeterminada that the speed reaches: below the first
		// gives 0, at or above the sixth gives 6.
		velocidad_rigidbody_km_h = velocidad_rigidbody * 3.6f;
		
		if (velocidad_rigidbody_km_h < ReglajesCoche.array_velocidad_predeterminada[0]) marcha_actual = 0;
		else if (velocidad_rigidbody_km_h >= ReglajesCoche.array_velocidad_predeterminada[0] && velocidad_rigidbody_km_h < ReglajesCoche.array_velocidad_predeterminada[1]) marcha_actual = 1;
		else if (velocidad_rigidbody_km_h >= ReglajesCoche.array_velocidad_predeterminada[1] && velocidad_rigidbody_km_h < ReglajesCoche.array_velocidad_predeterminada[2]) marcha_actual = 2;
		else if (velocidad_rigidbody_km_h >= ReglajesCoche.array_velocidad_predeterminada[2] && velocidad_rigidbody_km_h < ReglajesCoche.array_velocidad_predeterminada[3]) marcha_actual = 3;
		else if (velocidad_rigidbody_km_h >= ReglajesCoche.array_velocidad_predeterminada[3] && velocidad_rigidbody_km_h < ReglajesCoche.array_velocidad_predeterminada[4]) marcha_actual = 4;
		else if (velocidad_rigidbody_km_h >= ReglajesCoche.array_velocidad_predeterminada[4] && velocidad_rigidbody_km_h < ReglajesCoche.array_velocidad_predeterminada[5]) marcha_actual = 5;
		else if (velocidad_rigidbody_km_h >= ReglajesCoche.array_velocidad_predeterminada[5]) marcha_actual = 6;
	}
	
	public virtual void  NavigateTowardsWaypoint ()
	{
		var coordenadas_punto = GetCarrilWaypoint (carril);
		// The target's height is replaced by the car's own, so the local point lies level with the
		// car. Its z is ahead/behind and its x is right/left.
		posicion_relativa_a_waypoint = this.transform.InverseTransformPoint (new Vector3 (coordenadas_punto.x, this.transform.position.y, coordenadas_punto.z));//CoordenadasReales
		
		// Counts still time only while under 1 m/s and not frozen, since a pit stop freezes all
		// constraints. Any motion resets the count, except during a reverse-out.
		if(Mathf.Abs (velocidad_rigidbody) < 1 && this.rigidbody.constraints != RigidbodyConstraints.FreezeAll) tiempo_parado += Time.fixedDeltaTime;
		else if (!desatascando_vehiculo) tiempo_parado = 0;
		
		// After 2 s stopped, DesatascarVehiculo replaces normal driving on every step until it
		// finishes.
		if (tiempo_parado > 2.0f) DesatascarVehiculo ();
		
		else
		{
			// With the target behind, the car turns right at twice the current limit and keeps
			// full throttle.
			if (posicion_relativa_a_waypoint.z < 0)
			{
				input_giro = 2;
				input_motor = 1;
			}
			
			else
			{
				// x / magnitude is the sine of the bearing, in -1..1. E.g. a local point (3, 0, 4)
				// gives 0.6, which is 6 degrees at limit 10.
				input_giro = posicion_relativa_a_waypoint.x / posicion_relativa_a_waypoint.magnitude;
				
				// In a braking waypoint's zone, above 45 m/s the motor brakes with -1; below that
				// it accelerates, so speed hovers around the threshold.
				if (active_waypoint.GetWaypointPuntoFrenada () == true && Vector3.Distance (coordenadas_punto, this.transform.position) < distancia_reduccion_velocidad)
				{
					if (velocidad_rigidbody < velocidad_minima_frenada) input_motor = 1;
					else input_motor = input_frenada;
				}
			
				else input_motor = 1;
				
				// Runs last so that its raycast results can override the steering and throttle
				// just set.
				EvitarColision ();
			}
			
			// Reaching within 40 m advances the waypoint even when the point is behind. The
			// waypoint picks the next one, given whether a pit stop is pending.
			if (Vector3.Distance (coordenadas_punto, this.transform.position) < distancia_minima_punto) active_waypoint = active_waypoint.CalcularSiguienteWaypoint (this.gameObject, script_gestor_paradas_ia.GetEfectuarParada ());		
		}
	}

	/// <summary>
	/// Forward rays reach speed + 20 m, e.g. 50 m at 30 m/s, and skip layer 9. A Player ahead gives
	/// motor -0.05 × speed, e.g. -1.5 at 30 m/s, and steer 2. The side rays reach 3 m on the
	/// default layers, and the left side is checked only if no right ray hits. With ||, the second
	/// ray is cast only when the first misses, so hit holds the ray that struck.
	/// </summary>
	public virtual void  EvitarColision ()
	{
		raycast_frontal = this.transform.TransformDirection (Vector3.forward);
		raycast_lateral = this.transform.TransformDirection (Vector3.right);
		
		distancia_detectar_colision = velocidad_rigidbody + 20;
		
		int layer = 1 << 9;
		
		layer = ~layer;
		
		if (Physics.Raycast (array_puntos_raycast_frontales [0].position, raycast_frontal, out hit, distancia_detectar_colision, layer) || Physics.Raycast (array_puntos_raycast_frontales [1].position, raycast_frontal, out hit, distancia_detectar_colision, layer))
		{
			if (hit.collider.gameObject.tag == "Player")
			{
				input_motor = -velocidad_rigidbody * 0.05f;
				input_giro = 2;
			}
		}

		if (Physics.Raycast (array_puntos_raycast_laterales [0].position, raycast_lateral, out hit, 3.0f) || Physics.Raycast (array_puntos_raycast_laterales [1].position, raycast_lateral, out hit, 3.0f))
		{
			if (hit.collider.gameObject.tag == "Player") input_giro = -0.2f;
		}
		
		else if (Physics.Raycast (array_puntos_raycast_laterales [0].position, -raycast_lateral, out hit, 3.0f) || Physics.Raycast (array_puntos_raycast_laterales [1].position, -raycast_lateral, out hit, 3.0f))
		{
			if (hit.collider.gameObject.tag == "Player") input_giro = 0.2f;
		}
	}
	
	/// <summary>
	/// Runs each fixed step while the stuck timer is above 2 s. It reverses straight until 2 s of
	/// fixed time have gone by, then clears both timers and the flag.
	/// </summary>
	public virtual void  DesatascarVehiculo ()
	{
		desatascando_vehiculo = true;
		
		if (tiempo_desatascar < 2)
		{
			tiempo_desatascar += Time.fixedDeltaTime;
			input_motor = -1;
			input_giro = 0;
			
			if (tiempo_desatascar >= 2)
			{
				tiempo_parado = 0;
				tiempo_desatascar = 0;
				desatascando_vehiculo = false;
			}
		}
	}

	/// <summary>
	/// Called every half second from Update. Beyond 200 m from the player the body is hidden; from
	/// 50 to 200 m the low-detail wheels show; within 50 m the high-detail ones do.
	/// </summary>
	public virtual void  MejorarRendimientoJuego ()
	{	
		distancia_al_player = Vector3.Distance (player.transform.position,this.transform.position);
		
		if (distancia_al_player > 200) mesh_car.SetActive (false);
		
		else 
		{
			mesh_car.SetActive (true);
			
			if (distancia_al_player > 50)
			{
				ruedas_alta_calidad.SetActive (false);
				ruedas_baja_calidad.SetActive (true);
			}
			
			else
			{
				ruedas_alta_calidad.SetActive (true);
				ruedas_baja_calidad.SetActive (false);
			}
		}
	}
	
	/// <summary>
	/// Only for the car tagged Player_IA_0: adds frame time and prints it once, when the GameLogic
	/// counter at index 1 equals 11; cont latches to 1 so it prints only once.
	/// </summary>
	public virtual void  CalcularTiempoVuelta ()
	{
		if (this.gameObject.tag == "Player_IA_0")
		{		
			tiempo += Time.deltaTime;
			
			if (GameLogic.array_variables_contador [1] == 11 && cont == 0)
			{
				cont = 1;
				
				print (tiempo);
			}			
		}		
	}
	
	/// <summary>
	/// Points are in the waypoint's local space, so its scale and rotation apply: lane 0 is 2 units
	/// to its right, lane 1 its origin, lane 2 2 units to its left.
	/// </summary>
	public virtual Vector3  GetCarrilWaypoint ( int numero_carril   )
	{
		var coordenadas_carril = new Vector3 ();
		
		if (numero_carril == 0) coordenadas_carril = active_waypoint.gameObject.transform.TransformPoint (Vector3.right * 2);
		else if (numero_carril == 1) coordenadas_carril = active_waypoint.gameObject.transform.TransformPoint (0, 0, 0);
		else if (numero_carril == 2) coordenadas_carril = active_waypoint.gameObject.transform.TransformPoint (Vector3.left * 2);

		return coordenadas_carril;
	}

	
	//*
	
	//TERMINA ControlMonoplazaIA
}
