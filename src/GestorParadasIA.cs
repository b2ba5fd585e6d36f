using UnityEngine;
using System;
[Serializable]
public class GestorParadasIA : MonoBehaviour {
	//Variable bool que controla si la IA hace o no parada en boxes
	private bool efectuar_parada;
	public Neumaticos script_neumaticos;
	private ClimaCarrera script_clima_carrera;
	public int neumaticos_a_montar_en_proxima_parada;
	private float tiempo_ejecucion_bloque_codigo;
	public GestorParadasIA(){
	// Starting at 0.375 makes the first evaluation about 0.625 s after the component starts, not a
	// full second later.
	tiempo_ejecucion_bloque_codigo = 0.375f;
	}
	public virtual void SetEfectuarParada(bool efectuar){
	efectuar_parada = efectuar;
	}
	public virtual bool GetEfectuarParada(){
	return efectuar_parada;
	}
	public virtual int GetNeumaticosAMontarEnProximaParadaIA(){
	return neumaticos_a_montar_en_proxima_parada;
	}
	public virtual void Start () {
	//Buscamos el script ClimaCarrera del Object "GameLogic"
		GameObject game_logic = GameObject.Find("GameLogic");
		// Start depends on a GameObject named GameLogic carrying ClimaCarrera; if either is
		// missing, Find or the cast leaves null and Update throws.
		script_clima_carrera = (ClimaCarrera)game_logic.GetComponent(typeof(ClimaCarrera));
		// The starting tyre must be picked after script_clima_carrera is set, since the choice
		// reads the weather.
		script_neumaticos.SetNeumaticosMontados(SeleccionNeumaticosInicioCarrera());

	}
	public virtual void Update () {
	/*
	 * Este bloque de instrucciones update, se ejecuta cuando tiempo_ejecucion_bloque_codigo supera 1 segundo;
	 * al igual que en el gestor de paradas del jugador, con este bloque de instrucciones se evita que se haga la pregunta de 
	 * siempre, si tiene que hacer parada o no, el tiempo entre preguntas es de 1 segundo.
	 * */
		tiempo_ejecucion_bloque_codigo += Time.deltaTime;
		// Checks run at most once per frame after the accumulator passes 1 s; the reset to 0 drops
		// any overshoot, so the real interval is slightly over one second.
		if(tiempo_ejecucion_bloque_codigo > 1)
		{
			tiempo_ejecucion_bloque_codigo = 0;
			//SELECCION PARADAS LLUVIA
			if (efectuar_parada == false)
			{
				//Debemos evaluar los ejemplos, cuando no se ha hecho una parada		
				if(script_clima_carrera.GetClima() == Clima.lluvioso)
				{
					if (script_clima_carrera.GetLloviendo()){
						if(script_neumaticos.GetNeumaticosMontados() == TipoNeumatico.lluvia_intermedios ||
						   script_neumaticos.GetNeumaticosMontados() == TipoNeumatico.lluvia_extrema)
						{
							if(script_neumaticos.GetEstadoNeumaticos() >= 20){
								//No hacer la parada, la IA no se encuentra en peligro por el estado de sus neumaticos
							}
							else {
								//No hacer la parada, pero la IA si se encuentra en peligro por el estado de sus neumaticos
								//Ejemplo 1: lluvia_comenzada && caso_actual CON(neumaticos_agua) y estado_sup(no) LLAMAR	SeleccionarNeumaticosLluviaAlAzar()
								neumaticos_a_montar_en_proxima_parada = SeleccionarNeumaticosLluviaAlAzar();
							}
							
						} else if(script_clima_carrera.GetLloviendo() && script_neumaticos.GetNeumaticosMontados() != TipoNeumatico.lluvia_intermedios &&
						          script_neumaticos.GetNeumaticosMontados() != TipoNeumatico.lluvia_extrema)
						{
							// Only a car on dry tyres in falling rain is forced to pit; wet tyres
							// under 20 just get a new choice without setting efectuar_parada.
							efectuar_parada = true;
							neumaticos_a_montar_en_proxima_parada = SeleccionarNeumaticosLluviaAlAzar();
							//Ejemplo 2: lluvia_comenzada && caso_actual CON(neumaticos_secos) LLAMAR SeleccionarNeumaticosLluviaAlAzar()
							//en ese punto, hacer parada y devolver el valor de la lluvia random SeleccionarNeumaticosLluviaAlAzar()
						}
						
					} else if(!script_clima_carrera.GetLloviendo()){
						if(script_clima_carrera.GetLluviaFinalizada()){
							if(script_neumaticos.GetNeumaticosMontados() == TipoNeumatico.lluvia_intermedios ||
							   script_neumaticos.GetNeumaticosMontados() == TipoNeumatico.lluvia_extrema)
							{
								efectuar_parada = true;
								neumaticos_a_montar_en_proxima_parada = SeleccionarNeumaticosSecosAlAzar();
								//Ejemplo 5: lluvia_acabada && caso_actual CON(neumaticos_agua) SeleccionarNeumaticosSecosAlAzar()
								//en ese punto, hacer parada y devolver el valor del seco random SeleccionarNeumaticosSecosAlAzar()
							} else if(script_neumaticos.GetNeumaticosMontados() != TipoNeumatico.lluvia_intermedios &&
							          script_neumaticos.GetNeumaticosMontados() != TipoNeumatico.lluvia_extrema){
								if(script_neumaticos.GetEstadoNeumaticos() >= 20){
									//No hacer la parada, la IA no se encuentra en peligro por el estado de sus neumaticos
								}
								//Ejemplo 6: lluvia_acabada && caso_actual CON(neumaticos_secos) && estado_sup(no) SeleccionarNeumaticosSecosAlAzar()
								//en ese punto, hacer parada y devolver el valor del seco random SeleccionarNeumaticosSecosAlAzar(), para que la IA cambie de neumaticos.
								else {
									efectuar_parada = true;
									neumaticos_a_montar_en_proxima_parada = SeleccionarNeumaticosSecosAlAzar();
								}
							} 
						} else if(!script_clima_carrera.GetLluviaFinalizada()){
							// With rain not falling and not finished, dry tyres are only
							// considered once GetTiempoInicioLluvia reaches 90, and then only if
							// wear is below 20.
							if(script_clima_carrera.GetTiempoInicioLluvia() >= 90)
							{
								if(script_neumaticos.GetEstadoNeumaticos() >= 20){
									//No hacer la parada, la IA no se encuentra en peligro por el estado de sus neumaticos
								}
								//Ejemplo 9: tiempo_lluvia >= 90s && estado_sup(no): hacer parada y devolver el valor del seco random SeleccionarNeumaticosSecosAlAzar()
								else {
									efectuar_parada = true;
									neumaticos_a_montar_en_proxima_parada = SeleccionarNeumaticosSecosAlAzar();
								}
							}
						}
					}
				} else if(script_clima_carrera.GetClima() == Clima.soleado){
					// On sunny weather the only trigger is wear below 20; the mounted tyre type is
					// not checked.
					if(script_neumaticos.GetEstadoNeumaticos() >= 20){
						//No hacer la parada, la IA no se encuentra en peligro por el estado de sus neumaticos
					}
					//Ejemplo 10:
					//hacer parada y devolver el valor del seco random SeleccionarNeumaticosSecosAlAzar(), para que la IA cambie de neumaticos.
					else {
						efectuar_parada = true;
						neumaticos_a_montar_en_proxima_parada = SeleccionarNeumaticosSecosAlAzar();
					}
				}
			}
			//FIN SELECCION PARADAS LLUVIA
		}
	}
	public virtual int SeleccionNeumaticosInicioCarrera(){
	int neumaticos_inicio;
	if(script_clima_carrera.GetClima() == Clima.lluvioso)
	{
		if(script_clima_carrera.GetLloviendo()){
			// Random.Range with ints excludes the upper bound, so this yields 4 or 5, the wet
			// range.
			neumaticos_inicio = UnityEngine.Random.Range(4,6);
			//devolver valor lluvia random de 4 a 5 rangos incluidos
		} else{
			// Yields 0 to 3, the dry range; a rain-weather race that has not started raining
			// begins on dry tyres.
			neumaticos_inicio = UnityEngine.Random.Range(0,4);
			//devolver valor seco random de 0 a 3 rangos incluidos
		}
	} else{
		neumaticos_inicio = UnityEngine.Random.Range(0,4);
		//devolver valor seco random de 0 a 3 rangos incluidos
	}
	return neumaticos_inicio;
	}
	public virtual int SeleccionarNeumaticosSecosAlAzar(){
	//devolver valor seco random de 0 a 3 rangos incluidos
	return UnityEngine.Random.Range(0,4);
	}
	public virtual int SeleccionarNeumaticosLluviaAlAzar(){
	//devolver valor lluvia random de 4 a 5 rangos incluidos
	return UnityEngine.Random.Range(4,6);
	}
	public virtual void Main () {	
	}
}
