/*
 * Drives the player's car: each frame it turns touch, tilt or on-screen wheel input into a
 * throttle value (input_motor) and a steering fraction (input_giro), and FixedUpdate applies them
 * as steer angles and motor torque on four WheelColliders. Update also recomputes engine torque
 * from bodywork, tyres, fuel, upgrades and the chosen engine map and transmission setup, picks the
 * gear from speed and sets drag, all from the speed FixedUpdate samples. Awake gathers GUI buttons
 * and sibling scripts, and Start must finish before Update, since it fills array_mejoras, the
 * wheels and the base torque that later steps read.
 */
using System.Collections;
using UnityEngine;

public enum TipoMapaMotor { conservador, equilibrado, apretar };
public enum TipoReglajesTransmision { recta, equilibrado, curvas };

public class ControlCochePlayer : MonoBehaviour {
  private TipoMapaMotor mapa_motor_seleccionado = TipoMapaMotor.equilibrado;
  /// <summary>
  /// Stays at the enum default, recta, until EstablecerConfiguracionSeleccionada maps a global
  /// index of 0, 1 or 2 onto it.
  /// </summary>
  private TipoReglajesTransmision reglajes_transmision_seleccionados;
  /// <summary>
  /// Unlocked upgrade count per category, index 0 motor to 4 aerodynamics, each from 0 to 5; filled
  /// in Start and read every Update.
  /// </summary>
  private int[] array_mejoras;

  private WheelCollider rueda_delantera_izquierda;
  private WheelCollider rueda_delantera_derecha;
  private WheelCollider rueda_trasera_izquierda;
  private WheelCollider rueda_trasera_derecha;

  private float empuje; //Dicta la "fuerza" del motor en la rueda y establece la velocidad del coche
  /// <summary>
  /// Gear 0 to 6, chosen only from speed in CambioDeMarchas; it picks the gear ratio that divides
  /// engine torque.
  /// </summary>
  private int marcha_actual;
  private float revoluciones_actuales;

  /// <summary>
  /// Velocity magnitude sampled once per physics step and treated as m/s, so it is multiplied by
  /// 3.6 for km/h.
  /// </summary>
  private float velocidad_rigidbody;
  public float velocidad_rigidbody_km_h;

  /// <summary>
  /// 1 for throttle, 0 when no pedal is held, negative for braking or reverse from GetInputFrenos;
  /// forced to 0 during a pit stop.
  /// </summary>
  private int input_motor;
  /// <summary>
  /// Steering fraction kept within plus or minus CalcularInputGiroMaximo and multiplied by
  /// GetAnguloGiro to give the front steer angle.
  /// </summary>
  private float input_giro;
  private float input_giro_maximo;
  /// <summary>
  /// Last steer angle while steering; EnderezarVehiculo replays it inverted when input returns to
  /// zero, and a coroutine clears it 0.15 s later.
  /// </summary>
  private float giro_actual;

  private bool pit_stop;

  private float giro_maximo;

  private int engine_torque_base;
  public int engine_torque_resultante;

  private GUITexture boton_acelerador;
  private GUITexture boton_frenar;
  private GUITexture boton_derecha;
  private GUITexture boton_izquierda;

  private GUITexture boton_mitad_izquierda;
  private GUITexture boton_mitad_derecha; 

  private GUITexture boton_mitad_izquierda_volante;
  private GUITexture boton_mitad_derecha_volante;
  private GUITexture boton_mitad_inferior;

  private GUITexture boton_volante_joystick;

  /// <summary>
  /// Per-frame flags: each control method sets them from this frame's input and clears them at its
  /// end, so a button counts only while it is held.
  /// </summary>
  private bool boton_derecha_pulsado;
  private bool boton_izquierda_pulsado;
  private bool boton_acelerador_pulsado;
  private bool boton_freno_pulsado;

  //Se utiliza para evitar que cuando se cambie de "híper-dimensión izquierda" le salga 
  //una "híper-dimensión derecha"
  private int direccion_actual;
  private bool cambio_direccion;

  /// <summary>
  /// Pixel x of the on-screen wheel's centre and the width of one half, recomputed every frame in
  /// ControlVolanteJoystickTouch.
  /// </summary>
  private float centro_volante;
  private float ancho_mitad_volante;
  private float distancia_touch_al_centro_volante;

  private bool freno_de_mano_activado;

  private GestionarSalida script_gestionar_salida;
  private EfectosCoche script_efectos_coche;
  private ParametrosCoche script_parametros_coche;
  private RPM script_rpm;

  public ModificadorEngineTorquePlayer script_modificador_engine_torque_player;
  public Neumaticos script_neumatico;
  public Carroceria script_carroceria;
  public DepositoGasolina script_deposito_gasolina;
  public Colisionador script_colisionador;

  private GUICarrera script_gui_carrera;

  private bool mostrar_prueba_velocidad = true;

  public virtual void SetPitStop(bool en_pit_stop) {
    pit_stop = en_pit_stop;
  }

  public virtual int GetMarchaActual() {
    return marcha_actual;
  }

  public virtual float GetInputMotor() {
    return input_motor;
  }

  public virtual float GetInputGiro() {
    return input_giro;
  }

  public virtual bool GetBotonAceleradorPulsado() {
    return boton_acelerador_pulsado;
  }

  public virtual bool GetFrenoDeManoActivado() {
    return freno_de_mano_activado;
  }

  public virtual float GetVelocidadRigidbody() {
    return velocidad_rigidbody;
  }

  public virtual void SetTipoMapaMotor(TipoMapaMotor m_m) {
    mapa_motor_seleccionado = m_m;
  }

  public virtual void SetTipoReglajesTransmisionSeleccionados(TipoReglajesTransmision r_t) {
    reglajes_transmision_seleccionados = r_t;
  }

  public virtual TipoMapaMotor GetTipoMapaMotor() {
    return mapa_motor_seleccionado;
  }

  public virtual TipoReglajesTransmision GetTipoReglajesTransmisionSeleccionados() {
    return reglajes_transmision_seleccionados;
  }

  public virtual void Awake () {
	  // Each named object must exist in the scene, since GameObject.Find returns null for a
	  // missing name and the GetComponent call on it then throws.
	  boton_acelerador = (GUITexture) GameObject.Find ("ControlACELERADOR").GetComponent(typeof(GUITexture));
	  boton_frenar = (GUITexture) GameObject.Find ("ControlFRENAR").GetComponent(typeof(GUITexture));
	  boton_derecha = (GUITexture) GameObject.Find ("ControlDERECHA").GetComponent(typeof(GUITexture));
	  boton_izquierda = (GUITexture) GameObject.Find ("ControlIZQUIERDA").GetComponent(typeof(GUITexture));
	  
	  boton_mitad_inferior = (GUITexture) GameObject.Find ("ControlMITAD_INFERIOR").GetComponent(typeof(GUITexture));
	  boton_mitad_izquierda = (GUITexture) GameObject.Find ("ControlMITAD_IZQUIERDA").GetComponent(typeof(GUITexture));
	  boton_mitad_derecha = (GUITexture) GameObject.Find ("ControlMITAD_DERECHA").GetComponent(typeof(GUITexture));
	  
	  boton_mitad_izquierda_volante = (GUITexture) GameObject.Find ("ControlMITAD_IZQUIERDA_VOLANTE").GetComponent(typeof(GUITexture));
	  boton_mitad_derecha_volante = (GUITexture) GameObject.Find ("ControlMITAD_DERECHA_VOLANTE").GetComponent(typeof(GUITexture));



	  // GameLogic carries both the start permission and the race HUD used below.
	  GameObject game_logic = GameObject.Find ("GameLogic");
	  script_gestionar_salida = (GestionarSalida) game_logic.GetComponent(typeof(GestionarSalida));

	  script_efectos_coche = (EfectosCoche) GetComponent(typeof(EfectosCoche));

	  script_parametros_coche = (ParametrosCoche) GetComponent(typeof(ParametrosCoche));
	  
	  script_gui_carrera = (GUICarrera) game_logic.GetComponent(typeof(GUICarrera));
  }
  
  public virtual void Start () {
    // Must run before Update, which reads array_mejoras[0] to [4] every frame.
    EstablecerMejorasCoche();

	  rueda_delantera_derecha = script_parametros_coche.GetWheelColliderDelanteroDerecho();
	  rueda_delantera_izquierda = script_parametros_coche.GetWheelColliderDelanteroIzquierdo();
	  rueda_trasera_derecha = script_parametros_coche.GetWheelColliderTraseroDerecho();
	  rueda_trasera_izquierda = script_parametros_coche.GetWheelColliderTraseroIzquierdo();

	  // The cast truncates to a whole number; this base is what ModificadorEngineTorquePlayer
	  // scales every frame.
	  engine_torque_base = (int) script_parametros_coche.GetEngineTorque();

    EstablecerConfiguracionSeleccionada();
  }

  /// <summary>
  /// Engine torque is recomputed each frame before input, so damage, tyre wear or fuel loss takes
  /// effect at once; then input is read for the selected scheme, the gear updated and drag set.
  /// </summary>
  public virtual void Update () {
     //Inputs
    
    engine_torque_resultante = (int)script_modificador_engine_torque_player.EstablecerEngineTorque( engine_torque_base, script_carroceria.GetEstadoCarroceria(), mapa_motor_seleccionado, reglajes_transmision_seleccionados, script_neumatico.GetNeumaticosMontados(), array_mejoras[0], array_mejoras[1], array_mejoras[2], array_mejoras[3], array_mejoras[4], script_neumatico.GetEstadoNeumaticos(), script_deposito_gasolina.GetEstadoDepositoGasolina() );
    // 0 and 1 are both button layouts (1 brakes with the lower half and otherwise accelerates by
    // itself), 2 steers by tilt, 3 by an on-screen wheel; any other value leaves the inputs as
    // they were.
    if(VariablesGlobales.control_seleccionado == 0)	this.ControlBotonesTouch(0);
    else if(VariablesGlobales.control_seleccionado == 1)	this.ControlBotonesTouch(1);
    else if(VariablesGlobales.control_seleccionado == 2)	this.ControlAcelerometroTouch();
    else if(VariablesGlobales.control_seleccionado == 3)	this.ControlVolanteJoystickTouch();
	
	  // The gear follows the speed last sampled in FixedUpdate, not this frame's input.
	  this.CambioDeMarchas();

    // Drag grows with speed: at 40 m/s with a divisor of 100 drag is 0.4; below 20 m/s with that
    // divisor the 0.2 floor applies.
    rigidbody.drag = velocidad_rigidbody / script_parametros_coche.GetDivisorDrag();
    
    if(rigidbody.drag < 0.2) rigidbody.drag = 0.2f;
	}
  
  public virtual void FixedUpdate () {
    // Sampled here so steering limits, gears, drag and fuel use all share one value per physics
    // step.
    velocidad_rigidbody = rigidbody.velocity.magnitude;

    // Both front wheels share one angle: with a maximum of 30 degrees and input_giro 0.5 they turn
    // 15 degrees.
    rueda_delantera_izquierda.steerAngle = script_parametros_coche.GetAnguloGiro() * input_giro;
	  rueda_delantera_derecha.steerAngle = rueda_delantera_izquierda.steerAngle;

    // Steering assist is skipped in tilt mode. With no input it overwrites the angle just set with
    // a small counter-steer and starts a coroutine to clear giro_actual; a new coroutine starts on
    // each such step.
    if( script_parametros_coche.GetAyudaDireccion() && VariablesGlobales.control_seleccionado != 2) {
      if(input_giro == 0) {
        EnderezarVehiculo(giro_actual);
        StartCoroutine(DetenerEnderezarVehiculo());
      }
      else {
        giro_actual = rueda_delantera_izquierda.steerAngle;
      }
    }

    if(script_gestionar_salida.GetSalidaPermitida() ) {
      // Zeroing the input here, before empuje is computed, removes drive in the pit lane whatever
      // the player presses.
      if(pit_stop) {
        input_motor = 0;
      }
	    //Dicta la fuerza que tendra la rueda
      //y por lo tanto la velocidad del coche
	    if(rueda_delantera_derecha.rpm < 0 && input_motor < 0) {
		    empuje = -100;
	    }
	    else {
		    // Higher gear ratios divide torque more: torque 400 at ratio 2 with throttle 1 gives
		    // 200; a negative input_motor makes the push negative.
		    empuje= engine_torque_resultante / script_parametros_coche.GetGearRatio(marcha_actual) * input_motor;
	    }
	
	    // While impacto_mortal is set, no wheel torque is written in this step.
	    if( VariablesGlobales.impacto_mortal == false ) {
		    // Each layout drives its own axle, zeroes the other axle's torque and clears rear
		    // brake torque.
		    if(script_parametros_coche.GetTipoTraccion() == TipoTraccion.Delantera) {
          rueda_delantera_izquierda.motorTorque = empuje;
          rueda_delantera_derecha.motorTorque = empuje;
          rueda_trasera_izquierda.motorTorque = 0;
          rueda_trasera_derecha.motorTorque = 0;

          rueda_trasera_izquierda.brakeTorque = 0;
          rueda_trasera_derecha.brakeTorque = 0;
        }
        else if(script_parametros_coche.GetTipoTraccion() == TipoTraccion.Trasera) {
          rueda_delantera_izquierda.motorTorque = 0;
          rueda_delantera_derecha.motorTorque = 0;
          rueda_trasera_izquierda.motorTorque = empuje;
          rueda_trasera_derecha.motorTorque = empuje;

          rueda_trasera_izquierda.brakeTorque = 0;
          rueda_trasera_derecha.brakeTorque = 0;
        }
        else if(script_parametros_coche.GetTipoTraccion() == TipoTraccion.Total) {
          rueda_delantera_izquierda.motorTorque = empuje;
          rueda_delantera_derecha.motorTorque = empuje;
          rueda_trasera_izquierda.motorTorque = empuje;
          rueda_trasera_derecha.motorTorque = empuje;

          rueda_trasera_izquierda.brakeTorque = 0;
          rueda_trasera_derecha.brakeTorque = 0;
        }
	    }
    }	
  }
  
  //CONTROL BOTONES PC --------------------------------------
  //----------------------------------------------------------
  public virtual void ControlBotonesPC() {
	// Right mouse accelerates and left mouse brakes; because of the else, throttle wins when both
	// are held.
	if(Input.GetKey (KeyCode.Mouse1)) {
		input_motor = 1;
      boton_acelerador_pulsado = true;
    }
    else if(Input.GetKey (KeyCode.Mouse0)) {
		// The cast truncates toward zero, so a brake input of 2.7 gives -2.
		input_motor = (int) (script_parametros_coche.GetInputFrenos() * (-1) );
      boton_freno_pulsado = true;
    }

    // Negative Horizontal is left and stores direccion_actual 1; positive is right and stores -1.
    // Pressing the side opposite the stored one sets cambio_direccion, which later resets steering
    // to centre for that frame.
    if(Input.GetAxis("Horizontal") < 0) {
      boton_izquierda_pulsado = true;
      if(direccion_actual == -1) cambio_direccion = true;
      else cambio_direccion = false;
      direccion_actual = 1;
    }
    else if(Input.GetAxis("Horizontal") > 0) {
      boton_derecha_pulsado = true;
      if(direccion_actual == 1) cambio_direccion = true;
      else cambio_direccion = false;
      direccion_actual = -1;
    }

    // Runs before the reset lines, so an increment it makes can still be discarded by them.
    this.GiroGradual();	
	
	// The handbrake stays on from key down until key up, not only on frames the key is read as
	// held.
	if(Input.GetKeyDown(KeyCode.Space) )	freno_de_mano_activado = true;
	else if (Input.GetKeyUp(KeyCode.Space)) freno_de_mano_activado = false;

	if(cambio_direccion)			input_giro = 0;
	if(boton_derecha_pulsado == false && boton_izquierda_pulsado == false)	input_giro = 0;
    if(boton_acelerador_pulsado == false && boton_freno_pulsado == false) input_motor = 0;

    // Flags are cleared so the next frame starts from nothing pressed.
    boton_derecha_pulsado = false;
    boton_izquierda_pulsado = false;
    boton_acelerador_pulsado = false;
    boton_freno_pulsado = false;
  }
  //----------------------------------------------------------
  //CONTROL BOTONES TOUCH   -----------------------------------
  public virtual void ControlBotonesTouch (int seleccion) {
    for(var cont = 0; cont < Input.touchCount; cont++) {
      if( boton_acelerador.HitTest( Input.GetTouch(cont).position ) ) {
		    input_motor = 1;
        boton_acelerador_pulsado = true;
        boton_freno_pulsado = false;
      }
      else if(seleccion == 0 && boton_frenar.HitTest( Input.GetTouch(cont).position ) ) {
		    input_motor = (int) (script_parametros_coche.GetInputFrenos() *(-1) );
        boton_acelerador_pulsado = false;
        boton_freno_pulsado = true;
      }
      else if(seleccion == 1 && boton_mitad_inferior.HitTest( Input.GetTouch(cont).position ) ) {
        input_motor = (int) (script_parametros_coche.GetInputFrenos() *(-1) );
        boton_acelerador_pulsado = false;
        boton_freno_pulsado = true;
      }

      // Steering is tested apart from the pedals, so one touch can work a pedal while another
      // steers.
      if(boton_izquierda.HitTest( Input.GetTouch(cont).position ) ) {
        boton_izquierda_pulsado = true;
        boton_derecha_pulsado = false;
        
        // Left held last frame stored 1; touching right now finds 1, flags a change, and
        // input_giro is reset to 0 so steering starts from centre instead of sweeping back from
        // full left.
        if(direccion_actual == -1)  cambio_direccion = true;
        else        cambio_direccion = false;
        
        direccion_actual = 1;
      }
      else if(boton_derecha.HitTest( Input.GetTouch(cont).position ) ) {
        boton_derecha_pulsado = true;
        boton_izquierda_pulsado = false;

        if(direccion_actual == 1)  cambio_direccion = true;
        else        cambio_direccion = false;

        direccion_actual = -1;
      }
    }

    this.GiroGradual();
    
    if(cambio_direccion)		input_giro = 0;
    if(boton_derecha_pulsado == false && boton_izquierda_pulsado == false)	input_giro = 0;

    if(seleccion == 0) {
      if(boton_acelerador_pulsado == false && boton_freno_pulsado == false) input_motor = 0;
    }
    else if(seleccion == 1 && boton_freno_pulsado == false) input_motor = 1;

    boton_derecha_pulsado = false;
    boton_izquierda_pulsado = false;
    boton_acelerador_pulsado = false;
    boton_freno_pulsado = false;
  }
  //----------------------------------------------------------
  //CONTROL ACELEROMETRO TOUCH   -----------------------------------
  public virtual void ControlAcelerometroTouch () {
    // Tilt steering does not depend on touches, so it is computed before them; right half
    // accelerates, left half brakes.
    this.GiroGradual();
    
    for(var cont = 0; cont < Input.touchCount; cont++) {
      if( boton_mitad_derecha.HitTest( Input.GetTouch(cont).position ) ) {
		    input_motor = 1;
        boton_acelerador_pulsado = true;
        boton_freno_pulsado = false;
      }
      else if( boton_mitad_izquierda.HitTest( Input.GetTouch(cont).position ) ) {
		    input_motor = (int) (script_parametros_coche.GetInputFrenos() * (-1));
        boton_acelerador_pulsado = false;
        boton_freno_pulsado = true;
      }
    }
    
    if(boton_acelerador_pulsado == false && boton_freno_pulsado == false) {
      input_motor = 0;
    }

    boton_acelerador_pulsado = false;
    boton_freno_pulsado = false;
  }
  //----------------------------------------------------------
  //CONTROL VOLANTE JOYSTICK TOUCH   -----------------------------------
  public virtual void ControlVolanteJoystickTouch() {
    // The centre is the right edge of the left-half image. Distance is measured outward from it on
    // both sides, so it is positive either way and GiroGradual adds the sign.
    centro_volante = boton_mitad_izquierda_volante.guiTexture.pixelInset.x + boton_mitad_izquierda_volante.guiTexture.pixelInset.width;
    ancho_mitad_volante = boton_mitad_izquierda_volante.guiTexture.pixelInset.width;
    var cont = 0;
    for(cont = 0; cont < Input.touchCount; cont++) {
      if( boton_mitad_derecha_volante.HitTest( Input.GetTouch(cont).position ) ) {
        distancia_touch_al_centro_volante = Input.GetTouch(cont).position.x - centro_volante;
        boton_derecha_pulsado = true;
        boton_izquierda_pulsado = false;
      }
      else if( boton_mitad_izquierda_volante.HitTest( Input.GetTouch(cont).position ) ) {
        distancia_touch_al_centro_volante = centro_volante - Input.GetTouch(cont).position.x;  
        boton_derecha_pulsado = false;
        boton_izquierda_pulsado = true;
      }

      if( boton_acelerador.HitTest( Input.GetTouch(cont).position ) ) {
        input_motor = 1;
        boton_acelerador_pulsado = true;
        boton_freno_pulsado = false;
      }
      else if(boton_frenar.HitTest( Input.GetTouch(cont).position ) ) {
        input_motor = (int) (script_parametros_coche.GetInputFrenos() *(-1) );
        boton_acelerador_pulsado = false;
        boton_freno_pulsado = true;
      }
    }

    this.GiroGradual();

    // No direction-change reset here, because the touch position sets the angle directly rather
    // than accumulating it.
    if(boton_derecha_pulsado == false && boton_izquierda_pulsado == false) input_giro = 0;
    if(boton_acelerador_pulsado == false && boton_freno_pulsado == false) input_motor = 0;

    boton_derecha_pulsado = false;
    boton_izquierda_pulsado = false;
    boton_acelerador_pulsado = false;
    boton_freno_pulsado = false;
  }
  //----------------------------------------------------------

  public virtual float EntradaAcelerometro() {
    // Squares the sideways tilt, doubles it and keeps its sign: x 0.5 gives 0.5, x -0.3 gives
    // -0.18, so small tilts steer little.
    return Input.acceleration.x <= 0 ? ( Input.acceleration.x >= 0 ? 0 : -(Input.acceleration.x * Input.acceleration.x * 2) ) : 
                                       ( Input.acceleration.x * Input.acceleration.x * 2 );
  }

  public virtual float CalcularInputGiroMaximo() {
    // Full lock is allowed up to 0.1 above the reduction speed and shrinks beyond it: with a start
    // of 10 m/s, 30 m/s gives 10/20 = 0.5; from 110 m/s on it stays at 0.1.
    giro_maximo = velocidad_rigidbody - script_parametros_coche.GetVelocidadComienzoReduccionGiro();
    giro_maximo = Mathf.Clamp(giro_maximo, 0.1f, 300);
    giro_maximo = 10 / giro_maximo;
    giro_maximo = Mathf.Clamp(giro_maximo, 0.1f, 1);
    return giro_maximo;
  }

  public virtual void EnderezarVehiculo(float giro) {
	  // Counter-steers against the last angle: giro 20 with a divisor of 4 sets both front wheels
	  // to -5 degrees.
	  rueda_delantera_izquierda.steerAngle = -giro / script_parametros_coche.GetDivisorEnderezarDireccion();
	  rueda_delantera_derecha.steerAngle = rueda_delantera_izquierda.steerAngle;
  }
  
  public virtual IEnumerator DetenerEnderezarVehiculo() {
    yield return new WaitForSeconds(0.15f);
    giro_actual = 0;
  }

  public virtual void GiroGradual() {
    // Tilt sets the angle directly, buttons accumulate it over time, and the on-screen wheel maps
    // touch distance to it.
    if(VariablesGlobales.control_seleccionado == 2) {
      input_giro_maximo = CalcularInputGiroMaximo();

      input_giro = EntradaAcelerometro() * script_parametros_coche.GetSensibilidadControles();
      input_giro = Mathf.Clamp(input_giro, -Mathf.Abs(input_giro_maximo), Mathf.Abs(input_giro_maximo));
    }
    else if(VariablesGlobales.control_seleccionado == 0 || VariablesGlobales.control_seleccionado == 1) {
      if(boton_derecha_pulsado) {
        input_giro_maximo = CalcularInputGiroMaximo();
      
        // With sensitivity 2 and a 0.02 s frame each frame adds 0.04, reaching a 0.5 limit in
        // about 13 frames.
        input_giro += script_parametros_coche.GetSensibilidadControles() * Time.deltaTime;
        input_giro = Mathf.Clamp(input_giro, -Mathf.Abs(input_giro_maximo), Mathf.Abs(input_giro_maximo));
      }
      else if(boton_izquierda_pulsado) {
	      // The sign is dropped by Mathf.Abs in the clamp, so both directions share the same
	      // limit.
	      input_giro_maximo = -CalcularInputGiroMaximo();
        
        input_giro -= script_parametros_coche.GetSensibilidadControles() * Time.deltaTime;
        input_giro = Mathf.Clamp(input_giro, -Mathf.Abs(input_giro_maximo), Mathf.Abs(input_giro_maximo));
      }
    }
    else if(VariablesGlobales.control_seleccionado == 3) {
      if(boton_derecha_pulsado) {
        input_giro_maximo = -CalcularInputGiroMaximo();

        // A touch 50 px right of centre on a 100 px half with sensitivity 1 gives 0.5, then the
        // speed limit applies.
        input_giro = ( distancia_touch_al_centro_volante / ancho_mitad_volante ) * script_parametros_coche.GetSensibilidadControles();
        input_giro = Mathf.Clamp(input_giro, -Mathf.Abs(input_giro_maximo), Mathf.Abs(input_giro_maximo));
      }
      else if(boton_izquierda_pulsado) {
        input_giro_maximo = -CalcularInputGiroMaximo();
        
        input_giro = -( distancia_touch_al_centro_volante / ancho_mitad_volante ) * script_parametros_coche.GetSensibilidadControles();
        input_giro = Mathf.Clamp(input_giro, -Mathf.Abs(input_giro_maximo), Mathf.Abs(input_giro_maximo));
      }
    }
  }

  public virtual void CambioDeMarchas() {
	  // Converts m/s to km/h: 20 m/s is 72 km/h.
	  velocidad_rigidbody_km_h = velocidad_rigidbody * 3.6f;
  	
	  // Thresholds GetReglajesMarchas(0) to (5) split speed into seven bands, gear 0 to 6; with
	  // thresholds 50 and 90, 72 km/h selects gear 1. FuegoEscape fires only on a change of gear,
	  // up or down.
	  if(velocidad_rigidbody_km_h < VariablesGlobales.GetReglajesMarchas(0)) {
        if(marcha_actual != 0) {
          script_efectos_coche.FuegoEscape();
        }
        marcha_actual = 0;
	  }
	  else if(velocidad_rigidbody_km_h >= VariablesGlobales.GetReglajesMarchas(0) && 
		          velocidad_rigidbody_km_h < VariablesGlobales.GetReglajesMarchas(1)) {
        if(marcha_actual != 1) {
          script_efectos_coche.FuegoEscape();
        }
        marcha_actual = 1;
	  }
	  else if(velocidad_rigidbody_km_h >= VariablesGlobales.GetReglajesMarchas(1) && 
		          velocidad_rigidbody_km_h < VariablesGlobales.GetReglajesMarchas(2)) {
        if(marcha_actual != 2) {
          script_efectos_coche.FuegoEscape();
        }
        marcha_actual = 2;
	  }
	  else if(velocidad_rigidbody_km_h >= VariablesGlobales.GetReglajesMarchas(2) && 
		          velocidad_rigidbody_km_h < VariablesGlobales.GetReglajesMarchas(3)) {
        if(marcha_actual != 3) {
          script_efectos_coche.FuegoEscape();
        }
        marcha_actual = 3;
	  }
    
	  else if(velocidad_rigidbody_km_h >= VariablesGlobales.GetReglajesMarchas(3) && 
		          velocidad_rigidbody_km_h < VariablesGlobales.GetReglajesMarchas(4)) {
        if(marcha_actual != 4) {
          script_efectos_coche.FuegoEscape();
        }
        marcha_actual = 4;
	  }
	  else if(velocidad_rigidbody_km_h >= VariablesGlobales.GetReglajesMarchas(4) && 
		          velocidad_rigidbody_km_h < VariablesGlobales.GetReglajesMarchas(5)) {
        if(marcha_actual != 5) {
          script_efectos_coche.FuegoEscape();
        }
        marcha_actual = 5;
	  }
	  else if(velocidad_rigidbody_km_h >= VariablesGlobales.GetReglajesMarchas(5)) {
        if(marcha_actual != 6) {
          script_efectos_coche.FuegoEscape();
        }
        marcha_actual = 6;
	  }
  }

  public virtual void ComprobarVelocidadPunta () {
    // Logs the time when 300 km/h is first passed; the flag keeps it to one log.
    if(velocidad_rigidbody * 3.6f > 300 && mostrar_prueba_velocidad) {
      mostrar_prueba_velocidad = false;
      Debug.Log(Time.time);
    }
  }

  public virtual void EstablecerMejorasCoche () {
    array_mejoras = new int[5];
    // For each category x, counts its unlocked levels y from 0 to 4: motor levels 0, 1 and 2
    // unlocked give array_mejoras[0] = 3. Only the count is kept, not which levels.
    for(var x = 0; x < 5; x++) {
      for(var y = 0; y < 5; y++) {
        //0 motor, 1 transmision, 2 neumaticos, 3 suspension, 4 aerodinamica
        if (VariablesGlobales.GetMejorasMotorDesbloqueadas( y ) && x == 0) array_mejoras[x]++;
        else if(VariablesGlobales.GetMejorasTransmisionDesbloqueadas( y ) && x == 1)   array_mejoras[x]++;
        else if(VariablesGlobales.GetMejorasNeumaticosDesbloqueadas( y ) && x == 2)   array_mejoras[x]++;
        else if(VariablesGlobales.GetMejorasSuspensionDesbloqueadas( y ) && x == 3)   array_mejoras[x]++;
        else if(VariablesGlobales.GetMejorasAerodinamicaDesbloqueadas( y ) && x == 4)   array_mejoras[x]++;
      }
    }
  }

  public virtual void EstablecerConfiguracionSeleccionada () {
    // Indices outside 0 to 2 leave the current values (equilibrado and recta by default).
    if(VariablesGlobales.conduccion_seleccionada == 0) SetTipoMapaMotor( TipoMapaMotor.conservador );
    else if(VariablesGlobales.conduccion_seleccionada == 1) SetTipoMapaMotor( TipoMapaMotor.equilibrado );
    else if(VariablesGlobales.conduccion_seleccionada == 2) SetTipoMapaMotor( TipoMapaMotor.apretar);

    if(VariablesGlobales.reglajes_transmision_seleccionados == 0) SetTipoReglajesTransmisionSeleccionados( TipoReglajesTransmision.recta );
    else if(VariablesGlobales.reglajes_transmision_seleccionados == 1) SetTipoReglajesTransmisionSeleccionados( TipoReglajesTransmision.equilibrado );
    else if(VariablesGlobales.reglajes_transmision_seleccionados == 2) SetTipoReglajesTransmisionSeleccionados( TipoReglajesTransmision.curvas );

    // Tyres are set before the HUD reads the mounted type back below.
    script_neumatico.SetNeumaticosMontados( VariablesGlobales.neumaticos_seleccionados );
    script_neumatico.EstablecerTexturaNeumaticos();

    script_gui_carrera.ActualizarConfiguracionSeleccionada( mapa_motor_seleccionado, reglajes_transmision_seleccionados);
    script_gui_carrera.ActualizarHUDTipoNeumaticoMontado( (int)script_neumatico.GetNeumaticosMontados() );
  }
}
