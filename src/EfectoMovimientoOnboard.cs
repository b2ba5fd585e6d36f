/*
 * Sways the in-car helmet and steering wheel about their Z axes while the car moves faster than 1
 * unit per second, picking a new random sway speed and amplitude every 0.2 seconds from the public
 * ranges.
 */
using UnityEngine;

public class EfectoMovimientoOnboard : MonoBehaviour {
  public float velocidad_rotacion_max;
  public float velocidad_rotacion_min;
  private float velocidad_rotacion_actual;

  public float angulo_max;
  public float angulo_min;
  public float angulo_actual;

  public GameObject casco;
  public GameObject volante;

  private float rotacion_inicial;
  private float velocidad_rigidbody;

  private float tiempo_cambio;

  public virtual void Strat () {
    velocidad_rotacion_actual = Random.Range (velocidad_rotacion_min, velocidad_rotacion_max);
    angulo_actual = Random.Range (angulo_min, angulo_max);
  }

  public virtual void FixedUpdate () {
    velocidad_rigidbody = rigidbody.velocity.magnitude;
  }

  public virtual void Update () {
    // Timer for re-rolling the random speed and amplitude.
    tiempo_cambio += Time.deltaTime;
    
    if(tiempo_cambio > 0.2f) {
      tiempo_cambio = 0;
      velocidad_rotacion_actual = Random.Range (velocidad_rotacion_min, velocidad_rotacion_max);
      angulo_actual = Random.Range (angulo_min, angulo_max);
    }

    if(velocidad_rigidbody > 1) {
      // The wheel rolls five times as far: a sine value of 2 degrees turns the helmet 2 and the
      // wheel 10.
      var seno = Mathf.Sin(Time.time * velocidad_rotacion_actual) * angulo_actual;

      casco.transform.localRotation = Quaternion.Euler( 0, 0, seno);
      volante.transform.localRotation = Quaternion.Euler( 0, 0, seno * 5);
    }
  }
}
