using UnityEngine;

/// <summary>The GP summary: the prize, the money, the place and the points on four text rows, the cup,
/// the podium's three icons with their names, the button to the standings, and the money in the top bar.</summary>
public static class EscenasResumenGP
{
	[Escena("ESCENA_RESUMEN_GP")]
	static void ResumenGP()
	{
		GameObject go = Escenas.Objeto("EscenaResumenGP", typeof(EscenaResumenGP), typeof(TextoEscenaResumenGP), typeof(PosicionadorHUDEscenaResumenGP));
		EscenaResumenGP e = Escenas.Script<EscenaResumenGP>(go);
		PosicionadorHUDEscenaResumenGP p = Escenas.Script<PosicionadorHUDEscenaResumenGP>(go);
		p.fondo_panel = Textura(go, "fondo_panel");
		p.fondo_panel.pixelInset = new Rect(100, 0, 600, 400);
		p.copa = e.guitexture_fondo_copa = Textura(go, "guitexture_fondo_copa");
		Escenas.Arrays(p, 4, "array_fondos_texto");
		// The positioner lays out the podium's icons and names.
		p.array_fondos_iconos = new GUITexture[] { e.guitexture_primero = Textura(go, "guitexture_primero"), e.guitexture_segundo = Textura(go, "guitexture_segundo"), e.guitexture_tercero = Textura(go, "guitexture_tercero") };
		p.array_textos_iconos = new GUIText[] { e.guitext_primero = Texto(go, "guitext_primero"), e.guitext_segundo = Texto(go, "guitext_segundo"), e.guitext_tercero = Texto(go, "guitext_tercero") };
		e.guitext_boton_clasificacion = Escenas.Script<TextoEscenaResumenGP>(go).guitext_boton_clasificacion = Texto(go, "guitext_boton_clasificacion");
		// The player's icons as the driver profile offers them; one icon for each AI driver.
		Escenas.Arrays(e, 5, "array_texturas_iconos_player");
		Escenas.Arrays(e, 11, "array_texturas_iconos_ia");

		HUDDineroBarraSuperior h = Escenas.Script<HUDDineroBarraSuperior>(Escenas.Objeto("BarraSuperior", typeof(HUDDineroBarraSuperior)));
		h.guitext_dinero = Texto(h.gameObject, "guitext_dinero");
		h.guitext_dinero.fontSize = 20;
		h.smooth = 80;
		h.color_normal = Color.white;
		h.color_numeros_rojos = new Color(1f, 0f, 0f, 1f);
		e.script_hud_dinero = h;
	}

	private static GUITexture Textura(GameObject padre, string nombre)
	{
		return Escenas.Hijo(padre, nombre, typeof(GUITexture)).GetComponent<GUITexture>();
	}

	private static GUIText Texto(GameObject padre, string nombre)
	{
		return Escenas.Hijo(padre, nombre, typeof(GUIText)).GetComponent<GUIText>();
	}
}
