using UnityEngine;

/// <summary>The game's first scene and the main menu.</summary>
public static class EscenasInicio
{
	/// <summary>The presentation: the splash, the device keys and the menu music (both kept across
	/// scenes, one copy by tag) and the ad plug-in's start.</summary>
	[Escena(Escenas.PRIMERA)]
	static void Presentacion()
	{
		Escenas.Objeto("EscenaPresentacion", typeof(EscenaPresentacion), typeof(PosicionadorFondoPresentacion), typeof(IniciarPublicidad));
		Escenas.Objeto("BotonesHard", typeof(BotonesHard)).tag = "BotonesHard";
		Escenas.Objeto("MusicaFondo", typeof(MusicaFondo)).tag = "ObjetoMusicaFondo";
	}

	[Escena("MENU_PRINCIPAL")]
	static void MenuPrincipal()
	{
		GameObject colores = Escenas.Objeto("ColoresGUITexturesEscena", typeof(ColoresGUITexturesEscena));
		ColoresGUITexturesEscena c = Escenas.Script<ColoresGUITexturesEscena>(colores);
		c.color_guitextures_botones_0 = new Color(0.2f, 0.4f, 0.8f, 0.6f);
		c.color_guitextures_fondos_paneles_inferiores = new Color(0.1f, 0.1f, 0.1f, 0.5f);
		c.color_guitextures_fondos_paneles_superiores = new Color(0.3f, 0.3f, 0.3f, 0.5f);
		GameObject menu = Escenas.Objeto("EscenaMenuInicio", typeof(EscenaMenuInicio), typeof(PosicionadorPanelesMenuPrincipal), typeof(PosicionadorBarraSuperiorMenus), typeof(ConfiguradorColorGUITexturesEscena));
		EscenaMenuInicio m = Escenas.Script<EscenaMenuInicio>(menu);
		m.gui_loading = Escenas.Hijo(menu, "gui_loading", typeof(GUIText));
		m.gui_loading.SetActive(false);
		Escenas.Hijo(menu, "fondo_boton_0", typeof(GUITexture)).tag = "FondoBotones_0";
		Escenas.Hijo(menu, "fondo_panel_inferior", typeof(GUITexture)).tag = "FondoPanelesInferiores";
		Escenas.Hijo(menu, "fondo_panel_superior", typeof(GUITexture)).tag = "FondoPanelesSuperiores";
	}
}
