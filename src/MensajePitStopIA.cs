using UnityEngine;

[System.Serializable]
public class MensajePitStopIA{
	
	public string nombre_piloto;	//Nombre del piloto de la IA de la lista que esta realizando la parada de PitStop
	public int numero_paradas;	//Nuero de paradas que ha hecho este piloto
	public Texture2D icono_piloto;	//Textura 2D del piloto
	public Texture2D icono_neumatico_montado;	//Icono del tipo de neumatico que ha montado el piloto
	/// <summary>
	/// Units and use of this value are set by the code that creates the notice.
	/// </summary>
	public float duracion;
	
	
	public MensajePitStopIA(string nom_p, int num_p, Texture2D icon_p, Texture2D icon_n, float dur){
		this.nombre_piloto = nom_p;
		this.numero_paradas = num_p;
		this.icono_piloto = icon_p;
		this.icono_neumatico_montado = icon_n;
		this.duracion = dur;
	}	
	
}
