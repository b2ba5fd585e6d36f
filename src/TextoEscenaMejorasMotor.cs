/*
 * Fills the motor upgrade screen's GUIText labels with strings from TextoJuego when the component
 * starts. Start runs EstablecerTexto once. Every label, including each element of the three stat
 * arrays, is assigned in the inspector and must be non-null, because a missing one throws and
 * stops the assignments that follow it.
 */
using UnityEngine;

public class TextoEscenaMejorasMotor : MonoBehaviour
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
	/// Unity calls Start once before the component's first frame update, so the labels take
	/// whatever TextoJuego holds at that moment. Calling EstablecerTexto again re-reads those
	/// values.
	/// </summary>
	public virtual void Start(){EstablecerTexto ();}
	
	public virtual void EstablecerTexto()
	{
		
		guitext_boton_atras.text = TextoJuego.boton_atras;	
		
		guitext_titulo_mejora_0.text =  TextoJuego.titulo_mejora_motor_0;	
		guitext_titulo_mejora_1.text =  TextoJuego.titulo_mejora_motor_1;	
		guitext_titulo_mejora_2.text =  TextoJuego.titulo_mejora_motor_2;	
		guitext_titulo_mejora_3.text =  TextoJuego.titulo_mejora_motor_3;	
		guitext_titulo_mejora_4.text =  TextoJuego.titulo_mejora_motor_4;	
		
		guitext_descripcion_mejora_0.text =  TextoJuego.descripcion_mejora_motor_0;	
		guitext_descripcion_mejora_1.text =  TextoJuego.descripcion_mejora_motor_1;	
		guitext_descripcion_mejora_2.text =  TextoJuego.descripcion_mejora_motor_2;	
		guitext_descripcion_mejora_3.text =  TextoJuego.descripcion_mejora_motor_3;	
		guitext_descripcion_mejora_4.text =  TextoJuego.descripcion_mejora_motor_4;	
		
		// The five apply buttons share one label; only the titles and descriptions differ per
		// upgrade slot.
		guitext_boton_aplicar_mejora_0.text =  TextoJuego.texto_boton_aplicar_mejora;	
		guitext_boton_aplicar_mejora_1.text =  TextoJuego.texto_boton_aplicar_mejora;	
		guitext_boton_aplicar_mejora_2.text =  TextoJuego.texto_boton_aplicar_mejora;	
		guitext_boton_aplicar_mejora_3.text =  TextoJuego.texto_boton_aplicar_mejora;	
		guitext_boton_aplicar_mejora_4.text =  TextoJuego.texto_boton_aplicar_mejora;	
		
		guitext_informacion_escena.text =  TextoJuego.informacion_escena_mejoras_motor;	
		
		guitext_informacion_dinero_insificiente.text =  TextoJuego.informacion_dinero_insuficiente;	
		
		// Each stat array may hold any number of labels, one for each place the stat name appears.
		// An empty array skips its loop, while a null array throws at Length. For example, three
		// elements in guitext_velocidad_maxima all get TextoJuego.velocidad_maxima.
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
