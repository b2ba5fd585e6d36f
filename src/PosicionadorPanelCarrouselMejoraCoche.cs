/*
 * Drives one panel of an upgrade carousel built from 15 GUI textures and texts. Awake records a
 * target X table for every element and each of 5 carousel slots, then lays out Y relative to the
 * panel background. Start shifts every element right by grupo_panel screen widths. Each Update
 * eases every element's X toward its target for the current contador plus that group offset, then
 * shows or hides the whole group depending on whether the background is off screen. SetContador
 * chooses the slot the panel slides toward.
 */
using UnityEngine;

[System.Serializable]
public class PosicionadorPanelCarrouselMejoraCoche : MonoBehaviour
{
	/// <summary>
	/// Index of this panel in the carousel. Every target X is offset by grupo_panel screen widths,
	/// so panel 2 rests two screens to the right of panel 0 for the same contador.
	/// </summary>
	public int grupo_panel;
	
	public GUITexture fondo_panel;
	
	public GUITexture fondo_boton_comprar_mejora;
	public GUIText texto_titulo;
	public GUIText texto_subtitulo;
	
	public GUITexture fondo_mejora_0;
	public GUITexture fondo_mejora_1;
	public GUITexture icono_mejora_0;
	public GUITexture icono_mejora_1;
	public GUIText texto_mejora_0;
	public GUIText texto_mejora_1;
	public GUIText texto_valor_mejora_0;
	public GUIText texto_valor_mejora_1;
	public GUIText texto_boton_comprar_mejora;
	
	public GUITexture fondo_mejora_completada;
	public GUIText texto_mejora_completada;
	
	
	/// <summary>
	/// The selected carousel slot, used as the column index into matriz_posiciones_finales_x. It
	/// must stay between 0 and 4, or the lookups in PosicionarElementosEjeX throw
	/// IndexOutOfRangeException on every frame.
	/// </summary>
	private int contador;
	/// <summary>
	/// Easing rate per second. Multiplied by Time.deltaTime it gives the Lerp fraction, so at 60
	/// fps (deltaTime about 0.0167) each frame covers about 3.3% of the remaining distance.
	/// </summary>
	private float smooth;
	/// <summary>
	/// Rows are the 15 elements in the fixed order shared by Awake and PosicionarElementosEjeX,
	/// from 0 (panel background) to 14 (completed-upgrade text). Columns are the 5 carousel slots.
	/// </summary>
	private float[,] matriz_posiciones_finales_x;
	
	/// <summary>
	/// Only stores the slot, with no range check. The motion happens gradually in later Update
	/// calls.
	/// </summary>
	public virtual void  SetContador (int nuevo_contador)
	{
		contador = nuevo_contador;
	}
	
	/// <summary>
	/// smooth is private and only set here, so the easing rate stays at 2 throughout.
	/// </summary>
	public PosicionadorPanelCarrouselMejoraCoche()
	{
		smooth = 2;	
	}
	
	/// <summary>
	/// Captures every element's scene X before Start applies the group offset. If Start ran first,
	/// the offset would be baked into the table and then added again by PosicionarElementosEjeX
	/// every frame.
	/// </summary>
	public virtual void  Awake()
	{
		matriz_posiciones_finales_x = new float[15, 5];
		for(int i=0; i<5; i++)
		{
			// Column i holds the scene X minus i screen widths, so selecting slot i moves the
			// content i screens to the left. With width 800 and X 100, slots 0 to 4 give 100,
			// -700, -1500, -2300 and -3100.
			matriz_posiciones_finales_x[0, i] = (fondo_panel.guiTexture.pixelInset.x - Screen.width*i);
			
			matriz_posiciones_finales_x[1, i] = (fondo_boton_comprar_mejora.guiTexture.pixelInset.x - Screen.width*i);

			matriz_posiciones_finales_x[2, i] = icono_mejora_0.guiTexture.pixelInset.x - Screen.width*i;
			matriz_posiciones_finales_x[3, i] = icono_mejora_1.guiTexture.pixelInset.x - Screen.width*i;
			
			// Texts store their position in pixelOffset rather than pixelInset, but use the same X
			// formula.
			matriz_posiciones_finales_x[4, i] = texto_boton_comprar_mejora.guiText.pixelOffset.x - Screen.width*i;
			matriz_posiciones_finales_x[5, i] = texto_titulo.guiText.pixelOffset.x - Screen.width*i;
			matriz_posiciones_finales_x[6, i] = texto_subtitulo.guiText.pixelOffset.x - Screen.width*i;
			
			matriz_posiciones_finales_x[7, i] = texto_mejora_0.guiText.pixelOffset.x - Screen.width*i;
			matriz_posiciones_finales_x[8, i] = texto_mejora_1.guiText.pixelOffset.x - Screen.width*i;
			
			matriz_posiciones_finales_x[9, i] = texto_valor_mejora_0.guiText.pixelOffset.x - Screen.width*i;
			matriz_posiciones_finales_x[10, i] = texto_valor_mejora_1.guiText.pixelOffset.x - Screen.width*i;
			
			matriz_posiciones_finales_x[11, i] = fondo_mejora_0.guiTexture.pixelInset.x - Screen.width*i;
			matriz_posiciones_finales_x[12, i] = fondo_mejora_1.guiTexture.pixelInset.x - Screen.width*i;
			
			matriz_posiciones_finales_x[13, i] = fondo_mejora_completada.guiTexture.pixelInset.x - Screen.width*i;
			matriz_posiciones_finales_x[14, i] = texto_mejora_completada.guiText.pixelOffset.x - Screen.width*i;
		}
		
		// Y layout happens only once, here, and does not change the X values just stored.
		PosicionarElementosEjeY();
	}
	
	public virtual void  Start()
	{
		// Applies the group offset immediately so panels start side by side rather than sliding in
		// from their scene X.
		PosicionInicial_X_Grupos();
	}

	public virtual void  Update()
	{	
		// Moving before the visibility check lets MejorarRendimiento judge this frame's positions.
		PosicionarElementosEjeX();
		
		MejorarRendimiento();
	}
	
	/// <summary>
	/// Lays out Y in dependency order: the panel background first, then elements measured from its
	/// new inset. The button text follows the moved button, the subtitle the moved title, and the
	/// completed text the moved completed background, so reordering these steps would read stale
	/// positions. Icons, upgrade names and upgrade values are not touched here and keep their scene
	/// Y.
	/// </summary>
	public virtual void  PosicionarElementosEjeY()
	{
		//Posicionamos el  fondo del panel
		float y_fondo_panel = (Screen.height-fondo_panel.guiTexture.pixelInset.height)*0.4f;
		// pixelInset yields a Rect, which is a struct, so the copy is edited and then assigned
		// back. Editing the copy alone would not move the element.
		Rect r_pixel_inset = fondo_panel.guiTexture.pixelInset;
		// Example: screen height 600 and panel height 400 give y = 200 * 0.4 = 80, so 40% of the
		// free space goes on one side and 60% on the other.
		r_pixel_inset.y = y_fondo_panel;
		fondo_panel.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el fondo del boton comprar mejora
		float y_fondo_boton_comprar = fondo_panel.guiTexture.pixelInset.y + fondo_panel.guiTexture.pixelInset.height*0.13f;
		// 13% of the panel height from the panel's y: 80 + 0.13 * 400 = 132 in the example.
		r_pixel_inset = fondo_boton_comprar_mejora.guiTexture.pixelInset;
		r_pixel_inset.y = y_fondo_boton_comprar;
		fondo_boton_comprar_mejora.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el texto del boton comprar mejora
		float y_texto_boton_comprar = fondo_boton_comprar_mejora.guiTexture.pixelInset.y + fondo_boton_comprar_mejora.guiTexture.pixelInset.height/2;
		// Half the button height above its y, which puts the text at the button's vertical centre.
		Vector2 v_pixel_offset = texto_boton_comprar_mejora.guiText.pixelOffset;
		v_pixel_offset.y = y_texto_boton_comprar;
		texto_boton_comprar_mejora.guiText.pixelOffset = v_pixel_offset;
		
		
		//Posicionamos el texto titulo
		float y_texto_titulo = fondo_panel.guiTexture.pixelInset.y + fondo_panel.guiTexture.pixelInset.height*0.92f;		
		// 92% of the panel height: 80 + 368 = 448 in the example.
		v_pixel_offset = texto_titulo.guiText.pixelOffset;
		v_pixel_offset.y = y_texto_titulo;
		texto_titulo.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto subtitulo
		float y_texto_subtitulo = texto_titulo.guiText.pixelOffset.y*0.95f;		
		// The subtitle Y is 95% of the title's absolute Y, not an offset inside the panel. So the
		// gap depends on where the title sits: 448 * 0.95 = 425.6, a gap of 22.4 px.
		v_pixel_offset = texto_subtitulo.guiText.pixelOffset;
		v_pixel_offset.y = y_texto_subtitulo;
		texto_subtitulo.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el fondo 0 de la mejora 0
		float y_fondo_0_mejora_0 = fondo_panel.guiTexture.pixelInset.y + fondo_panel.guiTexture.pixelInset.height*0.60f;
		// 60% of the panel height: 80 + 240 = 320 in the example.
		r_pixel_inset = fondo_mejora_0.guiTexture.pixelInset;
		r_pixel_inset.y = y_fondo_0_mejora_0;
		fondo_mejora_0.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el fondo de la mejora 1
		float y_fondo_0_mejora_1 = fondo_panel.guiTexture.pixelInset.y + fondo_panel.guiTexture.pixelInset.height*0.46f;
		// 46% of the panel height: 80 + 184 = 264, which places this background below the first
		// one.
		r_pixel_inset = fondo_mejora_1.guiTexture.pixelInset;
		r_pixel_inset.y = y_fondo_0_mejora_1;
		fondo_mejora_1.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el fondo del mensaje mejora completada
		float y_fondo_mensaje_misma_altura_que_boton = fondo_boton_comprar_mejora.guiTexture.pixelInset.y;
		// Shares the buy button's Y, so the completed message occupies the button's row.
		r_pixel_inset = fondo_mejora_completada.guiTexture.pixelInset;
		r_pixel_inset.y = y_fondo_mensaje_misma_altura_que_boton;
		fondo_mejora_completada.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el texto del mensaje mejora completada
		float y_texto_mejora_completada = fondo_mejora_completada.guiTexture.pixelInset.y + fondo_mejora_completada.pixelInset.height/2;
		// Centred vertically in the completed background, in the same way as the button text.
		v_pixel_offset = texto_mejora_completada.guiText.pixelOffset;
		v_pixel_offset.y = y_texto_mejora_completada;
		texto_mejora_completada.guiText.pixelOffset = v_pixel_offset;
	}
	
	/// <summary>
	/// Each element moves a fraction smooth * deltaTime of its remaining distance toward
	/// matriz[row, contador] + Screen.width * grupo_panel, which is its scene X plus (grupo_panel -
	/// contador) screen widths. With width 800, scene X 100 and grupo_panel 2, contador 2 targets
	/// 100 and contador 1 targets 900. Mathf.Lerp clamps the fraction to 1, so a frame longer than
	/// 0.5 s snaps to the target. Otherwise the approach slows as it closes in.
	/// </summary>
	public virtual void  PosicionarElementosEjeX()
	{
		//Posicionamos el  fondo del panel
		float x_fondo_panel = Mathf.Lerp(fondo_panel.guiTexture.pixelInset.x, matriz_posiciones_finales_x[0, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);
		Rect r_pixel_inset = fondo_panel.guiTexture.pixelInset;
		r_pixel_inset.x = x_fondo_panel;
		fondo_panel.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el fondo del boton comprar mejora
		float x_fondo_boton_comprar = Mathf.Lerp(fondo_boton_comprar_mejora.guiTexture.pixelInset.x, matriz_posiciones_finales_x[1, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);
		r_pixel_inset = fondo_boton_comprar_mejora.guiTexture.pixelInset;
		r_pixel_inset.x = x_fondo_boton_comprar;
		fondo_boton_comprar_mejora.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el icono de la mejora 0
		float x_icono_0_mejora_0 = Mathf.Lerp(icono_mejora_0.guiTexture.pixelInset.x, matriz_posiciones_finales_x[2, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);
		r_pixel_inset = icono_mejora_0.guiTexture.pixelInset;
		r_pixel_inset.x = x_icono_0_mejora_0;
		icono_mejora_0.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el icono de la mejora 1
		float x_icono_0_mejora_1 = Mathf.Lerp(icono_mejora_1.guiTexture.pixelInset.x, matriz_posiciones_finales_x[3, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);
		r_pixel_inset = icono_mejora_1.guiTexture.pixelInset;
		r_pixel_inset.x = x_icono_0_mejora_1;
		icono_mejora_1.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el texto del boton comprar mejora
		float x_texto_boton_comprar = Mathf.Lerp(texto_boton_comprar_mejora.guiText.pixelOffset.x, matriz_posiciones_finales_x[4, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);		
		// pixelOffset is a Vector2 struct, so the same copy, edit and assign-back pattern applies
		// to texts.
		Vector2 v_pixel_offset = texto_boton_comprar_mejora.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_boton_comprar;
		texto_boton_comprar_mejora.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto titulo
		float x_texto_titulo =  Mathf.Lerp(texto_titulo.guiText.pixelOffset.x, matriz_posiciones_finales_x[5, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);		
		v_pixel_offset = texto_titulo.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_titulo;
		texto_titulo.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto subtitulo
		float x_texto_subtitulo =  Mathf.Lerp(texto_subtitulo.guiText.pixelOffset.x, matriz_posiciones_finales_x[6, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);		
		v_pixel_offset = texto_subtitulo.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_subtitulo;
		texto_subtitulo.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto de la mejora 0
		float x_texto_mejora_0 =  Mathf.Lerp(texto_mejora_0.guiText.pixelOffset.x, matriz_posiciones_finales_x[7, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);		
		v_pixel_offset = texto_mejora_0.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_mejora_0;
		texto_mejora_0.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto de la mejora 1
		float x_texto_mejora_1 =  Mathf.Lerp(texto_mejora_1.guiText.pixelOffset.x, matriz_posiciones_finales_x[8, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);		
		v_pixel_offset = texto_mejora_1.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_mejora_1;
		texto_mejora_1.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto del valor mejora 0
		float x_texto_valor_mejora_0 =  Mathf.Lerp(texto_valor_mejora_0.guiText.pixelOffset.x, matriz_posiciones_finales_x[9, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);		
		v_pixel_offset = texto_valor_mejora_0.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_valor_mejora_0;
		texto_valor_mejora_0.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto del valor mejora 1
		float x_texto_valor_mejora_1 =  Mathf.Lerp(texto_valor_mejora_1.guiText.pixelOffset.x, matriz_posiciones_finales_x[10, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);		
		v_pixel_offset = texto_valor_mejora_1.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_valor_mejora_1;
		texto_valor_mejora_1.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el fondo 0 de la mejora 0
		float x_fondo_0_mejora_0 = Mathf.Lerp(fondo_mejora_0.guiTexture.pixelInset.x, matriz_posiciones_finales_x[11, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);
		r_pixel_inset = fondo_mejora_0.guiTexture.pixelInset;
		r_pixel_inset.x = x_fondo_0_mejora_0;
		fondo_mejora_0.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el fondo de la mejora 1
		float x_fondo_0_mejora_1 = Mathf.Lerp(fondo_mejora_1.guiTexture.pixelInset.x, matriz_posiciones_finales_x[12, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);
		r_pixel_inset = fondo_mejora_1.guiTexture.pixelInset;
		r_pixel_inset.x = x_fondo_0_mejora_1;
		fondo_mejora_1.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el fondo del mensaje mejora completada
		float x_fondo_mensaje_mejora_completada = Mathf.Lerp(fondo_mejora_completada.guiTexture.pixelInset.x, matriz_posiciones_finales_x[13, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);
		r_pixel_inset =  fondo_mejora_completada.guiTexture.pixelInset;
		r_pixel_inset.x = x_fondo_mensaje_mejora_completada;
		fondo_mejora_completada.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el texto del mensaje mejora completada
		float x_texto_mejora_completada =  Mathf.Lerp(texto_mejora_completada.guiText.pixelOffset.x, matriz_posiciones_finales_x[14, contador]+Screen.width*grupo_panel, smooth*Time.deltaTime);		
		v_pixel_offset = texto_mejora_completada.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_mejora_completada;
		texto_mejora_completada.guiText.pixelOffset = v_pixel_offset;
	}
	
	/// <summary>
	/// Shifts every element instantly by grupo_panel screen widths from its scene X. Since
	/// matriz[row, 0] is the unshifted X, each group starts exactly at its contador 0 target and no
	/// slide is visible. Calling it again would add the offset a second time.
	/// </summary>
	public virtual void  PosicionInicial_X_Grupos()
	{
		float x_fondo_panel = fondo_panel.guiTexture.pixelInset.x+Screen.width*grupo_panel;
		Rect r_pixel_inset = fondo_panel.guiTexture.pixelInset;
		r_pixel_inset.x = x_fondo_panel;
		fondo_panel.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el fondo del boton comprar mejora
		float x_fondo_boton_comprar = fondo_boton_comprar_mejora.guiTexture.pixelInset.x+Screen.width*grupo_panel;
		r_pixel_inset = fondo_boton_comprar_mejora.guiTexture.pixelInset;
		r_pixel_inset.x = x_fondo_boton_comprar;
		fondo_boton_comprar_mejora.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el icono de la mejora 0
		float x_icono_0_mejora_0 = icono_mejora_0.guiTexture.pixelInset.x+Screen.width*grupo_panel;
		r_pixel_inset = icono_mejora_0.guiTexture.pixelInset;
		r_pixel_inset.x = x_icono_0_mejora_0;
		icono_mejora_0.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el icono de la mejora 1
		float x_icono_0_mejora_1 = icono_mejora_1.guiTexture.pixelInset.x+Screen.width*grupo_panel;
		r_pixel_inset = icono_mejora_1.guiTexture.pixelInset;
		r_pixel_inset.x = x_icono_0_mejora_1;
		icono_mejora_1.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el texto del boton comprar mejora
		float x_texto_boton_comprar = texto_boton_comprar_mejora.guiText.pixelOffset.x+Screen.width*grupo_panel;		
		Vector2 v_pixel_offset = texto_boton_comprar_mejora.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_boton_comprar;
		texto_boton_comprar_mejora.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto titulo
		float x_texto_titulo = texto_titulo.guiText.pixelOffset.x+Screen.width*grupo_panel;		
		v_pixel_offset = texto_titulo.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_titulo;
		texto_titulo.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto subtitulo
		float x_texto_subtitulo = texto_subtitulo.guiText.pixelOffset.x+Screen.width*grupo_panel;		
		v_pixel_offset = texto_subtitulo.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_subtitulo;
		texto_subtitulo.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto de la mejora 0
		float x_texto_mejora_0 = texto_mejora_0.guiText.pixelOffset.x+Screen.width*grupo_panel;		
		v_pixel_offset = texto_mejora_0.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_mejora_0;
		texto_mejora_0.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto de la mejora 1
		float x_texto_mejora_1 = texto_mejora_1.guiText.pixelOffset.x+Screen.width*grupo_panel;		
		v_pixel_offset = texto_mejora_1.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_mejora_1;
		texto_mejora_1.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto del valor mejora 0
		float x_texto_valor_mejora_0 = texto_valor_mejora_0.guiText.pixelOffset.x+Screen.width*grupo_panel;		
		v_pixel_offset = texto_valor_mejora_0.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_valor_mejora_0;
		texto_valor_mejora_0.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el texto del valor mejora 1
		float x_texto_valor_mejora_1 = texto_valor_mejora_1.guiText.pixelOffset.x+Screen.width*grupo_panel;		
		v_pixel_offset = texto_valor_mejora_1.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_valor_mejora_1;
		texto_valor_mejora_1.guiText.pixelOffset = v_pixel_offset;
		
		//Posicionamos el fondo 0 de la mejora 0
		float x_fondo_0_mejora_0 = fondo_mejora_0.guiTexture.pixelInset.x+Screen.width*grupo_panel;
		r_pixel_inset = fondo_mejora_0.guiTexture.pixelInset;
		r_pixel_inset.x = x_fondo_0_mejora_0;
		fondo_mejora_0.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el fondo de la mejora 1
		float x_fondo_0_mejora_1 = fondo_mejora_1.guiTexture.pixelInset.x+Screen.width*grupo_panel;
		r_pixel_inset = fondo_mejora_1.guiTexture.pixelInset;
		r_pixel_inset.x = x_fondo_0_mejora_1;
		fondo_mejora_1.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el fondo del mensaje mejora completada
		float x_fondo_mensaje_mejora_completada = fondo_mejora_completada.guiTexture.pixelInset.x+Screen.width*grupo_panel;
		r_pixel_inset =  fondo_mejora_completada.guiTexture.pixelInset;
		r_pixel_inset.x = x_fondo_mensaje_mejora_completada;
		fondo_mejora_completada.guiTexture.pixelInset = r_pixel_inset;
		
		//Posicionamos el texto del mensaje mejora completada
		float x_texto_mejora_completada = texto_mejora_completada.guiText.pixelOffset.x+Screen.width*grupo_panel;		
		v_pixel_offset = texto_mejora_completada.guiText.pixelOffset;
		v_pixel_offset.x = x_texto_mejora_completada;
		texto_mejora_completada.guiText.pixelOffset = v_pixel_offset;
	}
	
	/// <summary>
	/// Uses the panel background as the test for the whole group. Once its inset lies entirely past
	/// the right edge (x &gt; Screen.width) or entirely past the left edge (x &lt; -its width), all
	/// 15 elements are disabled and the method returns. Example: with width 800 and panel width
	/// 600, x 900 or -700 hides the group, while x -500 shows it.
	/// </summary>
	public virtual void  MejorarRendimiento()
	{
		if(fondo_panel.guiTexture.pixelInset.x > Screen.width || fondo_panel.guiTexture.pixelInset.x < -fondo_panel.guiTexture.pixelInset.width)
		{
			fondo_panel.guiTexture.enabled = false;
			fondo_boton_comprar_mejora.guiTexture.enabled = false;
			icono_mejora_0.guiTexture.enabled = false;
			icono_mejora_1.guiTexture.enabled = false;
			texto_boton_comprar_mejora.guiText.enabled = false;
			texto_titulo.guiText.enabled = false;
			texto_subtitulo.guiText.enabled = false;
			texto_mejora_0.guiText.enabled = false;
			texto_mejora_1.guiText.enabled = false;
			texto_valor_mejora_0.guiText.enabled = false;
			texto_valor_mejora_1.guiText.enabled = false;
			fondo_mejora_0.guiTexture.enabled = false;
			fondo_mejora_1.guiTexture.enabled = false;
			fondo_mejora_completada.guiTexture.enabled = false;
			texto_mejora_completada.guiText.enabled = false;
			return;	
		}
		
		
		// Relies on all 15 elements being toggled together above, so the background's state stands
		// for the group. The re-enabling runs only on the frame the panel comes back into view.
		if(!fondo_panel.guiTexture.enabled)
		{
			fondo_panel.guiTexture.enabled = true;
			fondo_boton_comprar_mejora.guiTexture.enabled = true;
			icono_mejora_0.guiTexture.enabled = true;
			icono_mejora_1.guiTexture.enabled = true;
			texto_boton_comprar_mejora.guiText.enabled = true;
			texto_titulo.guiText.enabled = true;
			texto_subtitulo.guiText.enabled = true;
			texto_mejora_0.guiText.enabled = true;
			texto_mejora_1.guiText.enabled = true;
			texto_valor_mejora_0.guiText.enabled = true;
			texto_valor_mejora_1.guiText.enabled = true;
			fondo_mejora_0.guiTexture.enabled = true;
			fondo_mejora_1.guiTexture.enabled = true;
			fondo_mejora_completada.guiTexture.enabled = true;
			texto_mejora_completada.guiText.enabled = true;
		}
	}
	
	public virtual void  Main()
	{
	}
}
