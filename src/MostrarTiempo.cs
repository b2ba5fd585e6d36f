using UnityEngine;
using System;
[Serializable]
public class MostrarTiempo : MonoBehaviour {

	
	private float start_time;
	//variables
	
	private float tiempo_crono;
	
	//para calculo conversion
	private String text_time="00:00";
	private String text_time_exacto="00:00:00";
	
	private int minutos;
	private int segundos;
	private int fraccion;
	
	
	//cronometro
	public void Cronometro()
	{
	
		//tiempo_crono
		tiempo_crono = Time.time - start_time;
		
		// cant. minutos = segundos / 60 (parte entera)
		// secs = segundos % 60 (el resto de dividir los segundos entre 60 eliminando la parte entera)
		//convertir a string

		minutos = (int)(tiempo_crono /60);
		// For 125.37 s this gives 2 min, 5 s and 37 hundredths, shown as "02:05:37".
		segundos = (int)(tiempo_crono % 60);
		fraccion=(int)(tiempo_crono * 100 % 100);
		
		//pasar minutos y segundos a string
		
		text_time=String.Format("{0:00}:{1:00}",minutos,segundos);
		text_time_exacto=String.Format("{0:00}:{1:00}:{2:00}",minutos,segundos,fraccion);
		
	}
	
	/// <summary>
	/// Adds the penalty to the last time taken; the next Cronometro call measures from start_time
	/// again and drops it.
	/// </summary>
	public void AplicarPenalizacion(float penalizacion)
	{
		tiempo_crono=tiempo_crono+penalizacion;
		
		minutos = (int)(tiempo_crono /60);
		segundos = (int)(tiempo_crono % 60);
		fraccion=(int)(tiempo_crono * 100 % 100);
		
		//pasar minutos y segundos a string
		
		text_time=String.Format("{0:00}:{1:00}",minutos,segundos);
		text_time_exacto=String.Format("{0:00}:{1:00}:{2:00}",minutos,segundos,fraccion);
	}
	
	
	public float TiempoCronoNumerico()
	{
		return tiempo_crono;
	}
	
	public String TiempoCronoTexto()
	{
		return text_time;
	}
	
	public String TiempoCronoTextoExacto()
	{
		return text_time_exacto;
	}
	
	/// <summary>
	/// Cronometro measures from this moment; before this call start_time is zero, so time runs from
	/// game start.
	/// </summary>
	public void IniciarCronometro()
	{
		this.start_time = Time.time;
	}
	
	/// <summary>
	/// Same mm:ss:cc layout as the running timer, for any time passed in.
	/// </summary>
	public String FormatearTiempo(float tiempo)
	{
		float cr_minutos = (tiempo /60);
		float cr_segundos = (tiempo % 60);
		float cr_fraccion=(tiempo * 100 % 100);
		
		var min=(int)cr_minutos;
		var sec=(int)cr_segundos;
		var fraction=(int)cr_fraccion;
		
		var formateado = string.Format("{0:00}:{1:00}:{2:00}",min,sec,fraction);
		
		return formateado;
	}
	
}
