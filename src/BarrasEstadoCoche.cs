using UnityEngine;
using System.Collections;

/// <summary>
/// Grows four stat bars from zero to widths taken from VariablesGlobales and fills the numeric HUD
/// from the count of unlocked upgrades.
/// </summary>
public class BarrasEstadoCoche : MonoBehaviour {
	
	// Variables para el HUD numerico de velocidad maxima, aceleracion, agarre y barras de estado.
	public GUIText[] array_guitex_hud_numerico_barras_estado;
	/// <summary>
	/// Unlock counts per upgrade type, indexed 0 engine, 1 transmission, 2 tyres, 3 suspension, 4
	/// aerodynamics.
	/// </summary>
	private int[] array_hud_numerico_barras_estado;
	
	public GUITexture fondo_barra_velocidad_maxima_coche, barra_velocidad_maxima_coche, barra_aceleracion_coche,
				  barra_agarre_coche, barra_frenada_coche;
	
	/// <summary>
	/// Pixels per stat point; smooth sets how fast the bars close on their target width.
	/// </summary>
	private float factor_conversion, smooth = 2;
	/// <summary>
	/// Stays false until Start has zeroed the bars and waited, so Update does not grow them
	/// earlier.
	/// </summary>
	private bool escalar_barras;
	
	//=======================
	// FUNCION START.
	//=======================
	 
	IEnumerator Start () {
					
		//Establecemos el HUD numerico de velocidad maxima, aceleracion, agarre, frenada y barras de estado del coche del player.
		EstablecerHUDNumericoBarrasEstadoCoche();
		
		//Calculamos el factor conversion para las 4 barras en funcion del tamaño de la barra actual.
		factor_conversion = fondo_barra_velocidad_maxima_coche.guiTexture.pixelInset.width / 100;
	
		//VELOCIDAD MAXIMA COCHE.
		//Rescalamos la barra decreciendo a 0 su ancho de pixel.
		Rect pixel_inset = barra_velocidad_maxima_coche.guiTexture.pixelInset;
		pixel_inset.width = 0;
		barra_velocidad_maxima_coche.guiTexture.pixelInset = pixel_inset;
		
		
		//ACELERACION COCHE.
		//Rescalamos la barra decreciendo a 0 su ancho de pixel.
		pixel_inset = barra_aceleracion_coche.guiTexture.pixelInset;
		pixel_inset.width = 0;
		barra_aceleracion_coche.guiTexture.pixelInset = pixel_inset;
		
				
		//AGARRE COCHE.
		//Rescalamos la barra decreciendo a 0 su ancho de pixel.
		pixel_inset = barra_agarre_coche.guiTexture.pixelInset;
		pixel_inset.width = 0;
		barra_agarre_coche.guiTexture.pixelInset = pixel_inset;
		
		
		//FRENADA COCHE.
		//Rescalamos la barra decreciendo a 0 su ancho de pixel.
		pixel_inset = barra_frenada_coche.guiTexture.pixelInset;
		pixel_inset.width = 0;
		barra_frenada_coche.guiTexture.pixelInset = pixel_inset;
		
		// The half-second pause before the bars start growing.
		yield return new WaitForSeconds(0.5f);
		
		escalar_barras = true;
				
	}// Fin FUNCION START.
	

	//=======================
	// FUNCION UPDATE.
	//=======================
	
	public void Update () {
		
		if(escalar_barras) {
			
			Rect pixel_inset;
			
			//VELOCIDAD MAXIMA COCHE.
			//Rescalamos la barra cambiando suavemente su ancho de pixel al valor equivalente.
			pixel_inset = barra_velocidad_maxima_coche.guiTexture.pixelInset;
			// Lerp with smooth times deltaTime moves a share of the remaining gap each frame, so
			// the bar slows as it nears the target and never quite reaches it.
			pixel_inset.width = 
					Mathf.Lerp(barra_velocidad_maxima_coche.guiTexture.pixelInset.width, 
					VariablesGlobales.GetVelocidadMaximaCoche() * factor_conversion, smooth * Time.deltaTime);
			barra_velocidad_maxima_coche.guiTexture.pixelInset = pixel_inset;
					
			
			//ACELERACION COCHE.
			//Rescalamos la barra cambiando suavemente su ancho de pixel al valor equivalente.
			pixel_inset = barra_aceleracion_coche.guiTexture.pixelInset;
			pixel_inset.width = 
					Mathf.Lerp(barra_aceleracion_coche.guiTexture.pixelInset.width, 
					VariablesGlobales.GetAceleracionCoche() * factor_conversion, smooth * Time.deltaTime);
			barra_aceleracion_coche.guiTexture.pixelInset = pixel_inset;
						

			//AGARRE COCHE.
			//Rescalamos la barra cambiando suavemente su ancho de pixel al valor equivalente.
			pixel_inset = barra_agarre_coche.guiTexture.pixelInset;
			pixel_inset.width = 
					Mathf.Lerp(barra_agarre_coche.guiTexture.pixelInset.width, 
					VariablesGlobales.GetAgarreCoche() * factor_conversion, smooth * Time.deltaTime);
			barra_agarre_coche.guiTexture.pixelInset = pixel_inset;
			
		
			//FRENADA COCHE.
			//Rescalamos la barra cambiando suavemente su ancho de pixel al valor equivalente.
			pixel_inset = barra_frenada_coche.guiTexture.pixelInset;
			pixel_inset.width = 
					Mathf.Lerp(barra_frenada_coche.guiTexture.pixelInset.width, 
					VariablesGlobales.GetFrenadaCoche() * factor_conversion, smooth * Time.deltaTime);
			barra_frenada_coche.guiTexture.pixelInset = pixel_inset;
			
		}
			
	}//Fin FUNCION UPDATE.
	
	
	//===================================
	// FUNCION parar y reescalar barras.
	//===================================
	
	public void ReescalarBarras(){
		// Sets all four bars back to zero width so they grow again from empty; escalar_barras is
		// left as it is.
		Rect pixel_inset;
		
		//VELOCIDAD MAXIMA COCHE.
		//Rescalamos la barra decreciendo a 0 su ancho de pixel.
		pixel_inset = barra_velocidad_maxima_coche.guiTexture.pixelInset;
		pixel_inset.width = 0;
		barra_velocidad_maxima_coche.guiTexture.pixelInset = pixel_inset;
						
		//ACELERACION COCHE.
		//Rescalamos la barra decreciendo a 0 su ancho de pixel.
		pixel_inset = barra_aceleracion_coche.guiTexture.pixelInset;
		pixel_inset.width = 0;
		barra_aceleracion_coche.guiTexture.pixelInset = pixel_inset;
		
		//AGARRE COCHE.
		//Rescalamos la barra decreciendo a 0 su ancho de pixel.
		pixel_inset = barra_agarre_coche.guiTexture.pixelInset;
		pixel_inset.width = 0;
		barra_agarre_coche.guiTexture.pixelInset = pixel_inset;
		
		//FRENADA COCHE.
		//Rescalamos la barra decreciendo a 0 su ancho de pixel.
		pixel_inset = barra_frenada_coche.guiTexture.pixelInset;
		pixel_inset.width = 0;
		barra_frenada_coche.guiTexture.pixelInset = pixel_inset;
		
	}// Fin FUNCION parar y reescalar barras.
	
	
	//========================================================
	// FUNCION establecer HUD numerico barras de estado coche.
	//========================================================
	
	public void EstablecerHUDNumericoBarrasEstadoCoche() {
		
		float mejoras = 0;
		
		// A fresh array every call, so counts start at zero and repeated calls do not add up.
		array_hud_numerico_barras_estado = new int[5];
		
		// Checks upgrade slots 0 to 4 for each type, five in all, because the loop bound is the
		// array length of 5.
		for(int i=0; i<array_hud_numerico_barras_estado.Length; i++) {
			//Motor.
			if(VariablesGlobales.GetMejorasMotorDesbloqueadas(i) == true) {
				array_hud_numerico_barras_estado[0]++;
			}
			//Transmision.
			if(VariablesGlobales.GetMejorasTransmisionDesbloqueadas(i) == true) {
				array_hud_numerico_barras_estado[1]++;
			}
			//Neumaticos.
			if(VariablesGlobales.GetMejorasNeumaticosDesbloqueadas(i) == true) {
				array_hud_numerico_barras_estado[2]++;
			}
			//Suspension.
			if(VariablesGlobales.GetMejorasSuspensionDesbloqueadas(i) == true) {
				array_hud_numerico_barras_estado[3]++;
			}
			//Aerodinamica.
			if(VariablesGlobales.GetMejorasAerodinamicaDesbloqueadas(i) == true) {
				array_hud_numerico_barras_estado[4]++;
			}
		}
		
		//Establecemos el HUD numerico para la velocidad maxima.
		mejoras = 330 + (array_hud_numerico_barras_estado[0] + array_hud_numerico_barras_estado[1] + 
					array_hud_numerico_barras_estado[4]) * 0.5f;
		array_guitex_hud_numerico_barras_estado[0].text = mejoras + " Km/h";
				
		//Establecemos el HUD numerico para la aceleracion.
		mejoras = 2.5f - (array_hud_numerico_barras_estado[0] + array_hud_numerico_barras_estado[1] + 
					array_hud_numerico_barras_estado[4]) * 0.04f;
		array_guitex_hud_numerico_barras_estado[1].text = mejoras + " seg";
				
		//Establecemos el HUD numerico para el agarre.
		mejoras = 3 + (array_hud_numerico_barras_estado[2] + array_hud_numerico_barras_estado[3] + 
					array_hud_numerico_barras_estado[4]) * 2;
		array_guitex_hud_numerico_barras_estado[2].text = mejoras + " t";
		
		//Establecemos el HUD numerico para la frenada.
		mejoras = 80 - array_hud_numerico_barras_estado[2] * 1.5f;
		array_guitex_hud_numerico_barras_estado[3].text = mejoras + " mts";
		
	}//Fin FUNCION establecer HUD numerico barras de estado coche.
		
}
