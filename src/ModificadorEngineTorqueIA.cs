/*
 * Turns a base engine torque into an adjusted value for an AI car, based on its tyre compound,
 * tyre condition and whether the track is dry. Start looks up the ClimaCarrera component on the
 * "GameLogic" object and keeps it. EstablecerEngineTorque then asks that component whether the
 * track is dry. Start must therefore run before EstablecerEngineTorque is called.
 */
using UnityEngine;

using System;
[Serializable]
public class ModificadorEngineTorqueIA : MonoBehaviour {
	/// <summary>
	/// Filled only in Start, and used by EstablecerEngineTorque for every GetPistaSeca query.
	/// </summary>
	private ClimaCarrera script_clima_carrera;
	public ModificadorEngineTorqueIA () {	}	
	public virtual void Start () {
		//Buscamos el script ClimaCarrera del Object "GameLogic"
		GameObject game_logic = GameObject.Find("GameLogic");
		script_clima_carrera = (ClimaCarrera)game_logic.GetComponent(typeof(ClimaCarrera));
		
	}	
	/// <summary>
	/// The condition value picks a band: 20 or more adds nothing, from 5 up to 20 subtracts 20, and
	/// below 5 subtracts 40. Each band then applies the same compound table. The result is the base
	/// plus the total adjustment, returned as a float.
	/// </summary>
	public virtual float EstablecerEngineTorque(int engine_torque_base, TipoNeumatico neumatico_seleccionado, float estado_neumaticos){
		// Starts at 0, so a compound not listed below adds nothing. A NaN condition matches no
		// band, since every comparison with NaN is false, and then the base comes back unchanged.
		float mod_distancia_pista = 0;
		float mod_final;
		//CASO estado de neumaticos alto
		if (estado_neumaticos >= 20)
		{
			//Estado de neumaticos alto
			//CONDICIONES DE PISTA PARA NEUMATICOS SECOS
			if(neumatico_seleccionado == TipoNeumatico.super_blandos)
			{
				// Dry compounds grade from +10 (super_blandos) through +5 and 0 down to -5
				// (duros). Each loses a further 10 when GetPistaSeca is false.
				mod_distancia_pista += 10;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.blandos)
			{
				mod_distancia_pista += 5;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.medios)
			{
				mod_distancia_pista += 0;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.duros)
			{
				mod_distancia_pista -= 5;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.lluvia_intermedios)
			{
				// Intermediates are neutral on a wet track but lose 5 on a dry one.
				mod_distancia_pista += 0;
				if(script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 5;
				}else if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista += 0;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.lluvia_extrema)
			{
				// Extreme wet tyres gain 5 on a wet track and lose 20 on a dry one, the widest
				// swing in the table.
				mod_distancia_pista += 0;
				if(script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 20;
				}else if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista += 5;
				}
				
			}	
		}
		//CASO desgaste medio
		else if(estado_neumaticos < 20 && estado_neumaticos >= 5)
		{
			//rebajar engine torque en -20
			mod_distancia_pista -= 20;
			//Asignar valores...
			if(neumatico_seleccionado == TipoNeumatico.super_blandos)
			{
				// Same compound table as the top band, added on top of the -20 band penalty.
				mod_distancia_pista += 10;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.blandos)
			{
				mod_distancia_pista += 5;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.medios)
			{
				mod_distancia_pista += 0;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.duros)
			{
				mod_distancia_pista -= 5;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.lluvia_intermedios)
			{
				mod_distancia_pista += 0;
				if(script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 5;
				}else if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista += 0;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.lluvia_extrema)
			{
				mod_distancia_pista += 0;
				if(script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 20;
				}else if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista += 5;
				}
				
			}	
		}
		//CASO desgaste alto
		else if(estado_neumaticos < 5)
		{
			//rebajar engine torque en -40
			mod_distancia_pista -= 40;
			// Same compound table again, added on top of the -40 penalty for condition below 5.
			if(neumatico_seleccionado == TipoNeumatico.super_blandos)
			{
				mod_distancia_pista += 10;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.blandos)
			{
				mod_distancia_pista += 5;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.medios)
			{
				mod_distancia_pista += 0;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.duros)
			{
				mod_distancia_pista -= 5;
				if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 10;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.lluvia_intermedios)
			{
				mod_distancia_pista += 0;
				if(script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 5;
				}else if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista += 0;
				}
				
			} else if(neumatico_seleccionado == TipoNeumatico.lluvia_extrema)
			{
				mod_distancia_pista += 0;
				if(script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista -= 20;
				}else if(!script_clima_carrera.GetPistaSeca())
				{
					mod_distancia_pista += 5;
				}
				
			}			
		}
		// Example: base 100, blandos, condition 10, wet track gives -20 + 5 - 10 = -25, so the
		// result is 75.
		mod_final = engine_torque_base + mod_distancia_pista;
		return mod_final;
		
	}
	public virtual void Main (){}
}
