/*
 * Fills the labels of an aerodynamic-upgrades screen from static strings in TextoJuego. Start
 * calls EstablecerTexto once, which copies each string into its GUIText. Each of the five numbered
 * upgrade slots gets its own title and description, but all slots share one apply-button caption,
 * and every element of the three stat arrays gets the same label.
 */
using UnityEngine;

[System.Serializable]
public class TextoEscenaMejorasAerodinamica : MonoBehaviour {
	
	// Texto de la escena
	public GUIText guitext_boton_atras;
	
	/// <summary>
	/// Suffixes 0 to 4 line up across titles, descriptions and apply buttons, so slot 2 uses the
	/// fields ending in _2.
	/// </summary>
	public GUIText guitext_titulo_mejora_0;
	public GUIText guitext_titulo_mejora_1;
	public GUIText guitext_titulo_mejora_2;
	public GUIText guitext_titulo_mejora_3;
	public GUIText guitext_titulo_mejora_4;
	
	public GUIText guitext_descripcion_mejora_0;
	public GUIText guitext_descripcion_mejora_1;
	public GUIText guitext_descripcion_mejora_2;
	public GUIText guitext_descripcion_mejora_3;
	public GUIText guitext_descripcion_mejora_4;
	
	public GUIText guitext_boton_aplicar_mejora_0;
	public GUIText guitext_boton_aplicar_mejora_1;
	public GUIText guitext_boton_aplicar_mejora_2;
	public GUIText guitext_boton_aplicar_mejora_3;
	public GUIText guitext_boton_aplicar_mejora_4;
	
	public GUIText guitext_informacion_escena;
	public GUIText guitext_informacion_dinero_insificiente;
	
	/// <summary>
	/// These arrays may hold any number of entries; an empty one is simply skipped by its loop in
	/// EstablecerTexto.
	/// </summary>
	public GUIText[] guitext_velocidad_maxima;
	public GUIText[] guitext_aceleracion;
	public GUIText[] guitext_agarre;

	public virtual void Start() {
		EstablecerTexto();
	}
	
	/// <summary>
	/// Copies the current values only: if TextoJuego strings change later, the labels keep the old
	/// text until this is called again.
	/// </summary>
	public virtual void EstablecerTexto() {
		
		// Boton atras
		guitext_boton_atras.text = TextoJuego.boton_atras;
		
		// Titulos mejoras
		guitext_titulo_mejora_0.text = TextoJuego.titulo_mejora_aerodinamica_0;
		guitext_titulo_mejora_1.text = TextoJuego.titulo_mejora_aerodinamica_1;
		guitext_titulo_mejora_2.text = TextoJuego.titulo_mejora_aerodinamica_2;
		guitext_titulo_mejora_3.text = TextoJuego.titulo_mejora_aerodinamica_3;
		guitext_titulo_mejora_4.text = TextoJuego.titulo_mejora_aerodinamica_4;
		
		// Descripcion mejoras
		guitext_descripcion_mejora_0.text = TextoJuego.descripcion_mejora_aerodinamica_0;
		guitext_descripcion_mejora_1.text = TextoJuego.descripcion_mejora_aerodinamica_1;
		guitext_descripcion_mejora_2.text = TextoJuego.descripcion_mejora_aerodinamica_2;
		guitext_descripcion_mejora_3.text = TextoJuego.descripcion_mejora_aerodinamica_3;
		guitext_descripcion_mejora_4.text = TextoJuego.descripcion_mejora_aerodinamica_4;
		
		// Boton aplicar mejora
		guitext_boton_aplicar_mejora_0.text = TextoJuego.texto_boton_aplicar_mejora;
		guitext_boton_aplicar_mejora_1.text = TextoJuego.texto_boton_aplicar_mejora;
		guitext_boton_aplicar_mejora_2.text = TextoJuego.texto_boton_aplicar_mejora;
		guitext_boton_aplicar_mejora_3.text = TextoJuego.texto_boton_aplicar_mejora;
		guitext_boton_aplicar_mejora_4.text = TextoJuego.texto_boton_aplicar_mejora;
		
		// Informacion
		guitext_informacion_escena.text = TextoJuego.informacion_escena_mejoras_aerodinamica;
		guitext_informacion_dinero_insificiente.text = TextoJuego.informacion_dinero_insuficiente;
		
		// Textos de velocidad maxima
		for (int i = 0; i < guitext_velocidad_maxima.Length; ++i) {
			// Every entry gets an identical string, so three entries would all show
			// TextoJuego.velocidad_maxima.
			guitext_velocidad_maxima[i].text = TextoJuego.velocidad_maxima;
		}
		
		// Textos de aceleracion
		for (int i = 0; i < guitext_aceleracion.Length; ++i) {
			guitext_aceleracion[i].text = TextoJuego.aceleracion;
		}
		
		// Textos de agarre
		for (int i = 0; i < guitext_agarre.Length; ++i) {
			guitext_agarre[i].text = TextoJuego.agarre;
		}
	}
}
