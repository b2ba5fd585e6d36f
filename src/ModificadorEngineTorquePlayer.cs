/*
 * Computes the player's engine torque as a base value plus a signed sum of adjustments for tyre
 * wear, fuel, upgrades, body damage, engine map, tyre compound and track wetness. Start caches the
 * race weather component that the tyre-compound rules query. EstablecerEngineTorque therefore
 * needs Start to have run first.
 */
using UnityEngine;


[System.Serializable]
public class ModificadorEngineTorquePlayer : MonoBehaviour
{
	
	private ClimaCarrera script_clima_carrera;
	
	
	
	/// <summary>
	/// Needs a GameLogic object with a ClimaCarrera component in the scene.
	/// </summary>
	public virtual void  Start (){
		GameObject g_logic = GameObject.Find("GameLogic");
		script_clima_carrera = (ClimaCarrera) g_logic.GetComponent(typeof(ClimaCarrera));
	}
	

	public virtual float EstablecerEngineTorque( int engine_torque_base, int estado_carroceria, TipoMapaMotor mapa_motor_seleccionado, 
	                                            TipoReglajesTransmision reglajes_transmision_seleccionados, TipoNeumatico neumatico_seleccionado,
	                                            float mejoras_mecanicas, float mejoras_transmision, float mejoras_suspension, float mejoras_neumaticos, 
	                                            float mejoras_aerodinamicas, float estado_neumaticos, float gasolina)
	{
		
		
		// All adjustments add into this one number in torque units. The total is added to the base
		// without scaling or clamping, so the result can go below zero.
		float aux_modificador_engine_torque= 0;
		float engine_torque_final= 0;
		

		// A tyre state of 20 or more costs nothing, a state from 5 up to under 20 costs 20, and a
		// state under 5, negative values included, costs 40.
		if(estado_neumaticos < 20 && estado_neumaticos >= 5)
		{
			aux_modificador_engine_torque -= 20;
		}
		else if(estado_neumaticos < 5)
		{
			aux_modificador_engine_torque -= 40;
		}


		//No hay gasolina
		if(gasolina <= 2)
		{			
			aux_modificador_engine_torque -= 50;
		}
		
		
		
		//**************************  estado mejoras  **************************

		aux_modificador_engine_torque += mejoras_mecanicas;
		// Upgrade values are added as given, so they shift torque one for one. The body damage
		// step then subtracts twice the damage state, so a state of 5 costs 10.
		aux_modificador_engine_torque += mejoras_transmision;
		aux_modificador_engine_torque += mejoras_suspension;
		aux_modificador_engine_torque += mejoras_neumaticos;
		aux_modificador_engine_torque += mejoras_aerodinamicas;
		

		//**************************  estado daños  ***************************
		
		aux_modificador_engine_torque -= estado_carroceria*2;
		
		
		
		//**************************  mapa motor  ***************************
		
		if(mapa_motor_seleccionado == TipoMapaMotor.conservador)
		{			
			aux_modificador_engine_torque -= 10;
		}
		else if(mapa_motor_seleccionado == TipoMapaMotor.equilibrado)
		{			
			aux_modificador_engine_torque -= 0;
		}
		else if(mapa_motor_seleccionado == TipoMapaMotor.apretar)
		{			
			aux_modificador_engine_torque += 10;
		}
		
		
		
		
		//**************************  reglajes transmision  ***************************
		
		if(reglajes_transmision_seleccionados == TipoReglajesTransmision.recta)
		{			
			// None of the three transmission setups changes torque.
			aux_modificador_engine_torque -= 0;
		}
		else if(reglajes_transmision_seleccionados == TipoReglajesTransmision.equilibrado)
		{			
			aux_modificador_engine_torque -= 0;
		}
		else if(reglajes_transmision_seleccionados == TipoReglajesTransmision.curvas)
		{		
			aux_modificador_engine_torque -= 0;
		}
		
		
		
		//**************************  neumaticos  *************************
		
		if(neumatico_seleccionado == TipoNeumatico.super_blandos)
		{			
			// Dry-weather compounds gain +10, +5, 0 or −5 from softest to hardest. Each of them
			// loses a further 10 on a wet track.
			aux_modificador_engine_torque += 10;
			
			if(script_clima_carrera.GetPistaSeca() == false)
			{
				aux_modificador_engine_torque -= 10;
			}
		}
		else if(neumatico_seleccionado == TipoNeumatico.blandos)
		{			
			aux_modificador_engine_torque += 5;
			
			if(script_clima_carrera.GetPistaSeca() == false)
			{
				aux_modificador_engine_torque -= 10;
			}
		}
		else if(neumatico_seleccionado == TipoNeumatico.medios)
		{			
			aux_modificador_engine_torque += 0;
			
			if(script_clima_carrera.GetPistaSeca() == false)
			{
				aux_modificador_engine_torque -= 10;
			}
		}
		else if(neumatico_seleccionado == TipoNeumatico.duros)
		{			
			aux_modificador_engine_torque -= 5;

			if(script_clima_carrera.GetPistaSeca() == false)
			{
				aux_modificador_engine_torque -= 10;
			}
		}			
		else if(neumatico_seleccionado == TipoNeumatico.lluvia_intermedios)
		{			
			// Rain tyres lose torque on a dry track: intermediates lose 5 and extremes lose 20. On
			// a wet track extremes gain 5 and intermediates nothing.
			aux_modificador_engine_torque += 0;

			if(script_clima_carrera.GetPistaSeca() == true)
			{
				aux_modificador_engine_torque -= 5;
			}
			else if(script_clima_carrera.GetPistaSeca() == false)
			{
				aux_modificador_engine_torque += 0;
			}
		}
		else if(neumatico_seleccionado == TipoNeumatico.lluvia_extrema)
		{			
			aux_modificador_engine_torque += 0;

			if(script_clima_carrera.GetPistaSeca() == true)
			{
				aux_modificador_engine_torque -= 20;
			}
			else if(script_clima_carrera.GetPistaSeca() == false)
			{
				aux_modificador_engine_torque += 5;
			}
		}		

		
		// For example, take base 100, tyre state 10 (−20), fuel 50 (0), upgrades summing to 15,
		// damage 5 (−10), apretar (+10) and blandos on a wet track (+5 −10). These give a modifier
		// of −10 and a torque of 90.
		engine_torque_final = engine_torque_base + aux_modificador_engine_torque;
	     
		return engine_torque_final;
	}
	
	

}
