/*
 * Tracks the car's fuel from 100 down, draining it each frame in proportion to speed while the
 * start is permitted and the car is not stopped in the pit. RestaurarDepositoGasolina refills it
 * to 100.
 */
using UnityEngine;

public class DepositoGasolina : MonoBehaviour {

  private float estado_deposito_gasolina = 100;

  private GestionarSalida script_gestionar_salida;

  private EntradaPitStop script_entrada_pitstop;
  public ControlCochePlayer script_coche_player;
  private float velocidad_rigidbody;


  public virtual float GetEstadoDepositoGasolina () {
    // Readers only ever see 0 to 100, even if the stored level falls below zero.
    return Mathf.Clamp(estado_deposito_gasolina, 0, 100);
  }

  public virtual void RestaurarDepositoGasolina () {
    estado_deposito_gasolina = 100;
  }

  public virtual void Start () {
    GameObject game_logic = GameObject.Find ("GameLogic");
    script_gestionar_salida = (GestionarSalida) game_logic.GetComponent(typeof(GestionarSalida));

    script_entrada_pitstop =  (EntradaPitStop)  GameObject.Find ("LogicaPitStop").GetComponent(typeof (EntradaPitStop));
  }

  public virtual void Update () {
    velocidad_rigidbody = script_coche_player.GetVelocidadRigidbody();

    // Drain is deltaTime × speed × 0.003 × multiplicador_vueltas: at 50 m/s with multiplier 1, one
    // second uses 0.15.
    if (!script_entrada_pitstop.GetEnParada() && script_gestionar_salida.GetSalidaPermitida() ) {
      if(estado_deposito_gasolina <= 0) {
      }
      else{ estado_deposito_gasolina = estado_deposito_gasolina - Time.deltaTime * velocidad_rigidbody * 0.003f * VariablesGlobales.multiplicador_vueltas; }
    }
  }
}
