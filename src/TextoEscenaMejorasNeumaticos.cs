/*
 * Puts text from TextoJuego onto the tyre upgrade screen's GUIText labels as soon as the component
 * starts. The layout matches the other upgrade screens: a back button, five upgrade slots each
 * with a title, a description and an apply button, two info lines and three arrays of stat labels.
 * Only the tyre-specific title, description and scene info strings differ.
 */
using UnityEngine;

public class TextoEscenaMejorasNeumaticos : MonoBehaviour
{
	
	public GUIText guitext_boton_atras;
	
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
	
	public GUIText[] guitext_velocidad_maxima;
	public GUIText[] guitext_aceleracion;
	public GUIText[] guitext_agarre;

	/// <summary>
	/// Start is the only caller shown. Because EstablecerTexto is public and virtual, a subclass
	/// may override it, or another script may call it again to refresh the labels.
	/// </summary>
	public virtual void Start(){EstablecerTexto ();}
	
	public virtual void EstablecerTexto()
	{
		
		guitext_boton_atras.text = TextoJuego.boton_atras;	
		
		// Slot index n gets titulo_mejora_neumaticos_n, so swapping two inspector references swaps
		// the text shown in those slots.
		guitext_titulo_mejora_0.text =  TextoJuego.titulo_mejora_neumaticos_0;	
		guitext_titulo_mejora_1.text =  TextoJuego.titulo_mejora_neumaticos_1;	
		guitext_titulo_mejora_2.text =  TextoJuego.titulo_mejora_neumaticos_2;	
		guitext_titulo_mejora_3.text =  TextoJuego.titulo_mejora_neumaticos_3;	
		guitext_titulo_mejora_4.text =  TextoJuego.titulo_mejora_neumaticos_4;	
		
		guitext_descripcion_mejora_0.text =  TextoJuego.descripcion_mejora_neumaticos_0;	
		guitext_descripcion_mejora_1.text =  TextoJuego.descripcion_mejora_neumaticos_1;	
		guitext_descripcion_mejora_2.text =  TextoJuego.descripcion_mejora_neumaticos_2;	
		guitext_descripcion_mejora_3.text =  TextoJuego.descripcion_mejora_neumaticos_3;	
		guitext_descripcion_mejora_4.text =  TextoJuego.descripcion_mejora_neumaticos_4;	
		
		guitext_boton_aplicar_mejora_0.text =  TextoJuego.texto_boton_aplicar_mejora;	
		guitext_boton_aplicar_mejora_1.text =  TextoJuego.texto_boton_aplicar_mejora;	
		guitext_boton_aplicar_mejora_2.text =  TextoJuego.texto_boton_aplicar_mejora;	
		guitext_boton_aplicar_mejora_3.text =  TextoJuego.texto_boton_aplicar_mejora;	
		guitext_boton_aplicar_mejora_4.text =  TextoJuego.texto_boton_aplicar_mejora;	
		
		guitext_informacion_escena.text =  TextoJuego.informacion_escena_mejoras_neumaticos;	
		
		guitext_informacion_dinero_insificiente.text =  TextoJuego.informacion_dinero_insuficiente;	
		
		
		// One counter is reused for all three loops and reset to zero before each. Every element
		// must be assigned, since a null entry throws NullReferenceException and leaves the later
		// labels untouched.
		int i = 0;	
		while ( i < guitext_velocidad_maxima.Length ) {
			
			guitext_velocidad_maxima[i].text = TextoJuego.velocidad_maxima;	
			
			i++;
		}
		
		i = 0;
		while ( i < guitext_aceleracion.Length ) {
			guitext_aceleracion[i].text = TextoJuego.aceleracion;	
			i++;
		}
		
		i = 0;
		while ( i < guitext_agarre.Length ) {
			
			guitext_agarre[i].text = TextoJuego.agarre;	
			i++;
		}
	
	}
	
}
