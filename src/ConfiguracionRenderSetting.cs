/*
 * Applies the scene's clear-weather look at Start: linear fog with the inspector distances and
 * colour, the skybox and the ambient colour. It also sets the intensity of the light found under
 * the name Luz_1 and turns off that light's shadows.
 */
using System;
using UnityEngine;

[Serializable]
public class ConfiguracionRenderSetting : MonoBehaviour
{
	public Color iluminacion_color_despejado;

	public Color color_niebla_despejado;

	public float intensidad_luz_despejado;

	public float inicio_distancia_niebla;

	public float fin_distancia_niebla;

	public bool desactivar_niebla;

	public Material skybox;

	private Light luz;

	public ConfiguracionRenderSetting()
	{
		fin_distancia_niebla = 1000;
	}

	public virtual void Start()
	{
		luz = ((Light)GameObject.Find("Luz_1").GetComponent(typeof(Light)));
		RenderSettings.fogMode = FogMode.Linear;
		RenderSettings.fogStartDistance = inicio_distancia_niebla;
		RenderSettings.fogEndDistance = fin_distancia_niebla;
		// With linear fog, the start and end distances govern the fog. Density only matters in the
		// exponential modes.
		RenderSettings.fogDensity = 0.0001f;
		RenderSettings.fogColor = color_niebla_despejado;
		RenderSettings.skybox = skybox;
		if (desactivar_niebla)
		{
			RenderSettings.fog = false;
		}
		else
		{
			RenderSettings.fog = true;
		}
		RenderSettings.ambientLight = iluminacion_color_despejado;
		luz.light.intensity = intensidad_luz_despejado;
		luz.light.shadows = LightShadows.None;
	}

	public virtual void Main()
	{
	}
}
