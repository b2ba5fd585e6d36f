using UnityEngine;
using Xunit;

// The game's state is static, as on a device: one test runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The start: the presentation, the device keys and the main menu.</summary>
public class Inicio
{
	[Fact]
	public void ConIdiomaGuardadoLaPresentacionPoneElIdiomaYAbreElMenu()
	{
		Anfitrion.Iniciar();
		Anfitrion.Pref("IdiomaEstablecido", "1");
		Anfitrion.Pref("Idioma", "1");
		Anfitrion.Cargar(Escenas.PRIMERA);
		Anfitrion.Esperar(1.9f);
		Assert.Equal(Escenas.PRIMERA, Motor.EscenaActual);
		Anfitrion.Esperar(0.2f);
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
		Assert.Equal("ACCEPT", TextoJuego.boton_aceptar);
		Assert.NotNull(GameObject.Find("boton_consigue_vuelta_rapida"));
		Assert.Empty(Motor.Errores);
	}

	[Fact]
	public void LaPrimeraVezVaAlIdiomaYEscapeVuelveAlMenu()
	{
		Anfitrion.Iniciar();
		Anfitrion.Cargar(Escenas.PRIMERA);
		Anfitrion.Esperar(2.1f);
		Assert.Equal("ESCENA_IDIOMA", Motor.EscenaActual);
		Assert.Equal("ACEPTAR", TextoJuego.boton_aceptar);
		Anfitrion.Tecla("Escape");
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
		Assert.Single(GameObject.FindGameObjectsWithTag("BotonesHard"));
	}
}
