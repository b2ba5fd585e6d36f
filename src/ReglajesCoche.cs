using UnityEngine;

[System.Serializable]
public class ReglajesCoche : MonoBehaviour 
{
	/// <summary>
	/// One entry per gear, six gears, in the same units as the top speeds below.
	/// </summary>
	static public float[] array_velocidad_predeterminada = {115, 165, 195, 220, 240, 270}; //Velocidad predeterminada en cada marcha
	/// <summary>
	/// Each top speed exceeds that gear's default speed.
	/// </summary>
	static public float[] array_velocidad_maxima_marchas = {130, 171, 201, 230, 265, 300}; //Velocidad a la que se cambia de marcha
}
