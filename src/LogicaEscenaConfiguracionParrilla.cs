/*
 * Runs a touch-driven settings screen with eleven rows, each holding a name label and a car
 * colour. Start loads both from PlayerPrefs, and they are written back only when the main-menu
 * button is released. Each frame, Update handles touches in three steps: Began touches dim a
 * pressed button or pick a colour swatch, ControlOnOverBotones restores buttons no finger is on,
 * and Ended touches either save and start the scene change or open the on-screen keyboard for one
 * name. Colour picks are kept as swatch indices in array_colores_seleccionados, and
 * PosicionarMarcadoColores moves every row's marker onto its chosen swatch after each change.
 * Keyboard text reaches the right label through the shared indice_texto_a_editar.
 */
using System;

[Serializable]
public class LogicaEscenaConfiguracionParrilla : UnityEngine.MonoBehaviour
{
	#region Fields
	/// <summary>
	/// Keyboard from the most recent name-button release. It stays null until the first one, and
	/// Update's last line copies its text while it is open. Opening another keyboard replaces this
	/// reference.
	/// </summary>
	UnityEngine.TouchScreenKeyboard keyboard;
	
	public UnityEngine.GUIText[] array_guitext_nombres;
	/// <summary>
	/// Row whose label receives the keyboard text, in the range 0 to 10.
	/// </summary>
	private int indice_texto_a_editar;
	
	public UnityEngine.GUITexture[] array_botones_escribir_nombres;
	/// <summary>
	/// One flag per name button. A Began touch over the button sets it and an Ended touch over it
	/// clears it. The keyboard opens only when both happen on the same button, so lifting a finger
	/// onto a button that wasn't pressed does nothing. Start allocates 11 entries.
	/// </summary>
	private bool[] array_botones_escribir_nombres_pulsado;
	
	public UnityEngine.GUITexture boton_menu_principal;
	/// <summary>
	/// Set when a touch begins on the main-menu button. While it is true, the Ended pass handles
	/// only this button and skips the name buttons entirely.
	/// </summary>
	private bool boton_menu_principal_pulsado;
	/// <summary>
	/// Chosen swatch index for each of the 11 rows, in 0 to 7 when set by touch.
	/// PosicionarMarcadoColores and the save step both read it by row.
	/// </summary>
	private int[] array_colores_seleccionados;
	
	/// <summary>
	/// One swatch array per row. Update tests indices 0 to 7 of each, so every row needs at least
	/// eight elements. Row r pairs with marker r in
	/// array_guitextures_colores_player_ia_seleccionados and with slot r in
	/// array_colores_seleccionados.
	/// </summary>
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_0;
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_1;
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_2;
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_3;
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_4;
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_5;
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_6;
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_7;
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_8;
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_9;
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_10;
	
	/// <summary>
	/// One marker per row, so eleven are needed. Each is moved onto the swatch chosen for its row.
	/// </summary>
	public UnityEngine.GUITexture[] array_guitextures_colores_player_ia_seleccionados;
	
	public UnityEngine.AudioSource sonido_boton;
	
	/// <summary>
	/// Position of the touch being handled. Update's passes and ControlOnOverBotones share it, and
	/// each overwrites it before reading it.
	/// </summary>
	UnityEngine.Vector2 input_position;
	
	/// <summary>
	/// Becomes true when CargarEscena starts and is never reset in this class. It blocks a second
	/// press of the main-menu button and a second scene load.
	/// </summary>
	private bool cargando_escena;
	#endregion
	
	#region Methods
	public virtual void Start()
	{
		array_botones_escribir_nombres_pulsado = new bool[11];
		array_colores_seleccionados = new int[11];

		int color_predeterminado = 0;
		for (int contador_colores_ia = 0; contador_colores_ia < 11; contador_colores_ia++) 
		{
			// Default colours follow the row: rows 0 to 7 get 0 to 7. The counter would reach 8 at
			// row 8, so it is reset here, which gives rows 8, 9 and 10 the colours 0, 1 and 2.
			if (contador_colores_ia == 8) color_predeterminado = 0;
			// Keys are one-based: row 0 reads ColorCocheIA_1 and row 10 reads ColorCocheIA_11, the
			// same keys the save step writes. A stored value must be a valid swatch index, because
			// PosicionarMarcadoColores uses it directly as an array index.
			array_colores_seleccionados[contador_colores_ia] = UnityEngine.PlayerPrefs.GetInt("ColorCocheIA_" + (contador_colores_ia + 1), color_predeterminado);
			color_predeterminado++;
		}
		
		for (int contador_nombres = 0; contador_nombres < 11; contador_nombres ++) 
		{
			// A missing name falls back to the entry at the same index in
			// VariablesGlobales.array_nombres_pilotos_predeterminados, read for indices 0 to 10.
			// The keys are one-based, as with the colours.
			array_guitext_nombres[contador_nombres].text = UnityEngine.PlayerPrefs.GetString("NombrePilotoIA_" + (contador_nombres + 1), VariablesGlobales.array_nombres_pilotos_predeterminados[contador_nombres]);
		}
		
		// Places the markers for the loaded choices before the first frame shows them.
		PosicionarMarcadoColores();
	}

	public virtual void Update()
	{
		//Controlamos cuando se pulsa los botones de la pantalla
		for (int i = 0; i < UnityEngine.Input.touchCount; i++) 
		{
			// First pass: only touches that begin this frame can press a button or pick a colour.
			if(UnityEngine.Input.GetTouch(i).phase.Equals(UnityEngine.TouchPhase.Began)) 
			{
				input_position = UnityEngine.Input.GetTouch(i).position;
				
				// The menu button takes priority for a touch. Swatches and name buttons are tested
				// only when the touch misses it, when a scene load is already running, or when the
				// button is inactive.
				if(boton_menu_principal.HitTest(input_position) && cargando_escena == false && boton_menu_principal.gameObject.activeInHierarchy) 
				{
					boton_menu_principal_pulsado = true;
					UnityEngine.Color color_aux = boton_menu_principal.color;
					// An alpha of 0.3 marks a button as held; 0.5 is its resting value everywhere
					// else.
					color_aux.a = 0.3f;
					boton_menu_principal.color = color_aux;
				}
				else
				{
					// For each swatch column 0 to 7, rows are tried in order 0 to 10, and the
					// else-if chain stops at the first row hit. If swatches overlap, the lower row
					// gets the pick. Example: a touch on row 4, column 5 sets
					// array_colores_seleccionados[4] to 5, then redraws all markers and plays the
					// click.
					for (int contador_colores = 0; contador_colores < 8; contador_colores++)
					{
						if(array_guitextures_colores_player_ia_0[contador_colores].HitTest(input_position) && array_guitextures_colores_player_ia_0[contador_colores].gameObject.activeInHierarchy)
						{
							array_colores_seleccionados[0] = contador_colores;
							PosicionarMarcadoColores();	
							ActivarSonidoBoton();
						}
						else if(array_guitextures_colores_player_ia_1[contador_colores].HitTest(input_position) && array_guitextures_colores_player_ia_1[contador_colores].gameObject.activeInHierarchy)
						{
							array_colores_seleccionados[1] = contador_colores;
							PosicionarMarcadoColores();
							ActivarSonidoBoton();
						}
						else if(array_guitextures_colores_player_ia_2[contador_colores].HitTest(input_position) && array_guitextures_colores_player_ia_2[contador_colores].gameObject.activeInHierarchy)
						{
							array_colores_seleccionados[2] = contador_colores;
							PosicionarMarcadoColores();
							ActivarSonidoBoton();
						}
						else if(array_guitextures_colores_player_ia_3[contador_colores].HitTest(input_position) && array_guitextures_colores_player_ia_3[contador_colores].gameObject.activeInHierarchy)
						{
							array_colores_seleccionados[3] = contador_colores;
							PosicionarMarcadoColores();
							ActivarSonidoBoton();
						}
						else if(array_guitextures_colores_player_ia_4[contador_colores].HitTest(input_position) && array_guitextures_colores_player_ia_4[contador_colores].gameObject.activeInHierarchy)
						{
							array_colores_seleccionados[4] = contador_colores;
							PosicionarMarcadoColores();
							ActivarSonidoBoton();
						}
						else if(array_guitextures_colores_player_ia_5[contador_colores].HitTest(input_position) && array_guitextures_colores_player_ia_5[contador_colores].gameObject.activeInHierarchy)
						{
							array_colores_seleccionados[5] = contador_colores;
							PosicionarMarcadoColores();
							ActivarSonidoBoton();
						}
						else if(array_guitextures_colores_player_ia_6[contador_colores].HitTest(input_position) && array_guitextures_colores_player_ia_6[contador_colores].gameObject.activeInHierarchy)
						{
							array_colores_seleccionados[6] = contador_colores;
							PosicionarMarcadoColores();
							ActivarSonidoBoton();
						}
						else if(array_guitextures_colores_player_ia_7[contador_colores].HitTest(input_position) && array_guitextures_colores_player_ia_7[contador_colores].gameObject.activeInHierarchy)
						{
							array_colores_seleccionados[7] = contador_colores;
							PosicionarMarcadoColores();
							ActivarSonidoBoton();
						}
						else if(array_guitextures_colores_player_ia_8[contador_colores].HitTest(input_position) && array_guitextures_colores_player_ia_8[contador_colores].gameObject.activeInHierarchy)
						{
							array_colores_seleccionados[8] = contador_colores;
							PosicionarMarcadoColores();
							ActivarSonidoBoton();	
						}
						else if(array_guitextures_colores_player_ia_9[contador_colores].HitTest(input_position) && array_guitextures_colores_player_ia_9[contador_colores].gameObject.activeInHierarchy)
						{
							array_colores_seleccionados[9] = contador_colores;
							PosicionarMarcadoColores();
							ActivarSonidoBoton();
						}
						else if(array_guitextures_colores_player_ia_10[contador_colores].HitTest(input_position) && array_guitextures_colores_player_ia_10[contador_colores].gameObject.activeInHierarchy)
						{
							array_colores_seleccionados[10] = contador_colores;
							PosicionarMarcadoColores();
							ActivarSonidoBoton();
						}
					}
					
					// This only marks the button as pressed and dims it. The keyboard waits until
					// the touch ends over the same button.
					for (int contador_escribir_nombres = 0; contador_escribir_nombres < 11; contador_escribir_nombres++) 
					{
						if(array_botones_escribir_nombres[contador_escribir_nombres].HitTest(input_position) && array_botones_escribir_nombres[contador_escribir_nombres].gameObject.activeInHierarchy)
						{
							array_botones_escribir_nombres_pulsado[contador_escribir_nombres] = true;
							UnityEngine.Color color_aux = array_botones_escribir_nombres[contador_escribir_nombres].color;
							color_aux.a = 0.3f;
							array_botones_escribir_nombres[contador_escribir_nombres].color = color_aux;
							ActivarSonidoBoton();
						}
					}
				}
			}
		}
		
		// Runs between the passes, so a button the finger has slid off returns to alpha 0.5 even
		// though its pressed flag stays set. A button pressed this frame keeps its 0.3 only while
		// a touch is over it.
		ControlOnOverBotones();
		
		//Controlamos cuando se levanta el dedo de un boton
		for (int i = 0; i < UnityEngine.Input.touchCount; i++) 
		{
			// Second pass: touches lifted this frame complete or cancel a press.
			if(UnityEngine.Input.GetTouch(i).phase.Equals(UnityEngine.TouchPhase.Ended)) 
			{
				input_position = UnityEngine.Input.GetTouch(i).position;
				
				if(boton_menu_principal_pulsado)
				{
					// Releasing over the button confirms the press. Releasing anywhere else, in
					// the branch below, only cancels it.
					if(boton_menu_principal.HitTest(input_position)) 
					{
						boton_menu_principal_pulsado = false;
						UnityEngine.Color color_aux = boton_menu_principal.color;
						color_aux.a = 0.5f;
						boton_menu_principal.color = color_aux;
						
						// Every name and colour is written under the one-based keys that Start
						// reads, before the scene change begins.
						UnityEngine.PlayerPrefs.SetString("NombrePilotoIA_1", array_guitext_nombres[0].text);
						UnityEngine.PlayerPrefs.SetString("NombrePilotoIA_2", array_guitext_nombres[1].text);
						UnityEngine.PlayerPrefs.SetString("NombrePilotoIA_3", array_guitext_nombres[2].text);
						UnityEngine.PlayerPrefs.SetString("NombrePilotoIA_4", array_guitext_nombres[3].text);
						UnityEngine.PlayerPrefs.SetString("NombrePilotoIA_5", array_guitext_nombres[4].text);
						UnityEngine.PlayerPrefs.SetString("NombrePilotoIA_6", array_guitext_nombres[5].text);
						UnityEngine.PlayerPrefs.SetString("NombrePilotoIA_7", array_guitext_nombres[6].text);
						UnityEngine.PlayerPrefs.SetString("NombrePilotoIA_8", array_guitext_nombres[7].text);
						UnityEngine.PlayerPrefs.SetString("NombrePilotoIA_9", array_guitext_nombres[8].text);
						UnityEngine.PlayerPrefs.SetString("NombrePilotoIA_10", array_guitext_nombres[9].text);
						UnityEngine.PlayerPrefs.SetString("NombrePilotoIA_11", array_guitext_nombres[10].text);
						
						UnityEngine.PlayerPrefs.SetInt("ColorCocheIA_1", array_colores_seleccionados[0]);
						UnityEngine.PlayerPrefs.SetInt("ColorCocheIA_2", array_colores_seleccionados[1]);
						UnityEngine.PlayerPrefs.SetInt("ColorCocheIA_3", array_colores_seleccionados[2]);
						UnityEngine.PlayerPrefs.SetInt("ColorCocheIA_4", array_colores_seleccionados[3]);
						UnityEngine.PlayerPrefs.SetInt("ColorCocheIA_5", array_colores_seleccionados[4]);
						UnityEngine.PlayerPrefs.SetInt("ColorCocheIA_6", array_colores_seleccionados[5]);
						UnityEngine.PlayerPrefs.SetInt("ColorCocheIA_7", array_colores_seleccionados[6]);
						UnityEngine.PlayerPrefs.SetInt("ColorCocheIA_8", array_colores_seleccionados[7]);
						UnityEngine.PlayerPrefs.SetInt("ColorCocheIA_9", array_colores_seleccionados[8]);
						UnityEngine.PlayerPrefs.SetInt("ColorCocheIA_10", array_colores_seleccionados[9]);
						UnityEngine.PlayerPrefs.SetInt("ColorCocheIA_11", array_colores_seleccionados[10]);
							
						// The coroutine plays the click itself and waits for it to finish before
						// loading, so no sound is played on this path.
						StartCoroutine(CargarEscena("ESCENA_INTERMEDIA_INTERSTICIAL"));
					}
					else
					{
						// Cancelled press: restores the alpha and clears the flag without saving
						// anything.
						UnityEngine.Color color_aux = boton_menu_principal.color;
						color_aux.a = 0.5f;
						boton_menu_principal.color = color_aux;
						boton_menu_principal_pulsado = false;
					}
				}
				else
				{
					for (int contador_escribir_nombres = 0; contador_escribir_nombres < 11; contador_escribir_nombres++) 
					{
						// Needs the pressed flag from a Began touch on this same button, so
						// dragging from another button onto this one does not open a keyboard.
						if(array_botones_escribir_nombres[contador_escribir_nombres].HitTest(input_position) && array_botones_escribir_nombres_pulsado[contador_escribir_nombres] == true)
						{
							array_botones_escribir_nombres_pulsado[contador_escribir_nombres] = false;
							UnityEngine.Color color_aux = array_botones_escribir_nombres[contador_escribir_nombres].color;
							color_aux.a = 0.5f;
							array_botones_escribir_nombres[contador_escribir_nombres].color = color_aux;
							// This must be set before the keyboard opens, because Update's last line reads
							// it on every frame the keyboard is open.
							indice_texto_a_editar = contador_escribir_nombres;
							// Each name button opens a keyboard that starts empty rather than with
							// the current name. Only the index saved just above decides which
							// label Update's last line writes into.
							keyboard = UnityEngine.TouchScreenKeyboard.Open(string.Empty, UnityEngine.TouchScreenKeyboardType.Default, false, false, false, true);
						}
					}
				}
			}
		}
		
		// While the keyboard is open, its text is copied into the chosen label every frame, but
		// only if it is under 12 characters. Longer text leaves the label at its last shorter
		// value. Once done is true, copying stops and the label keeps whatever was copied last.
		// Names are persisted only by the menu-button release.
		if(keyboard != null && keyboard.done == false && keyboard.text.Length < 12) array_guitext_nombres[indice_texto_a_editar].text = keyboard.text;
	}

	/// <summary>
	/// Moves each row's marker onto its chosen swatch by copying that swatch's pixelInset x and y
	/// into the marker's pixelInset; the marker's width and height stay unchanged. Rect is a
	/// struct, so each inset is read into a local, edited, and assigned back, because the
	/// property's value cannot be edited in place. Example: if row 3 holds colour 5, marker 3 takes
	/// the x and y of swatch 5 in row 3's array.
	/// </summary>
	public virtual void PosicionarMarcadoColores()
	{
		float posicion_x = this.array_guitextures_colores_player_ia_0[this.array_colores_seleccionados[0]].guiTexture.pixelInset.x;
		UnityEngine.Rect pixelInset = this.array_guitextures_colores_player_ia_seleccionados[0].guiTexture.pixelInset;
		pixelInset.x = posicion_x;
		this.array_guitextures_colores_player_ia_seleccionados[0].guiTexture.pixelInset = pixelInset;
		
		float posicion_x2 = this.array_guitextures_colores_player_ia_1[this.array_colores_seleccionados[1]].guiTexture.pixelInset.x;
		UnityEngine.Rect pixelInset2 = this.array_guitextures_colores_player_ia_seleccionados[1].guiTexture.pixelInset;
		pixelInset2.x = posicion_x2;
		this.array_guitextures_colores_player_ia_seleccionados[1].guiTexture.pixelInset = pixelInset2;
		
		float posicion_x3 = this.array_guitextures_colores_player_ia_2[this.array_colores_seleccionados[2]].guiTexture.pixelInset.x;
		UnityEngine.Rect pixelInset3 = this.array_guitextures_colores_player_ia_seleccionados[2].guiTexture.pixelInset;
		pixelInset3.x = posicion_x3;
		this.array_guitextures_colores_player_ia_seleccionados[2].guiTexture.pixelInset = pixelInset3;
		
		float posicion_x4 = this.array_guitextures_colores_player_ia_3[this.array_colores_seleccionados[3]].guiTexture.pixelInset.x;
		UnityEngine.Rect pixelInset4 = this.array_guitextures_colores_player_ia_seleccionados[3].guiTexture.pixelInset;
		pixelInset4.x = posicion_x4;
		this.array_guitextures_colores_player_ia_seleccionados[3].guiTexture.pixelInset = pixelInset4;
		
		float posicion_x5 = this.array_guitextures_colores_player_ia_4[this.array_colores_seleccionados[4]].guiTexture.pixelInset.x;
		UnityEngine.Rect pixelInset5 = this.array_guitextures_colores_player_ia_seleccionados[4].guiTexture.pixelInset;
		pixelInset5.x = posicion_x5;
		this.array_guitextures_colores_player_ia_seleccionados[4].guiTexture.pixelInset = pixelInset5;
		
		float posicion_x6 = this.array_guitextures_colores_player_ia_5[this.array_colores_seleccionados[5]].guiTexture.pixelInset.x;
		UnityEngine.Rect pixelInset6 = this.array_guitextures_colores_player_ia_seleccionados[5].guiTexture.pixelInset;
		pixelInset6.x = posicion_x6;
		this.array_guitextures_colores_player_ia_seleccionados[5].guiTexture.pixelInset = pixelInset6;
		
		float posicion_x7 = this.array_guitextures_colores_player_ia_6[this.array_colores_seleccionados[6]].guiTexture.pixelInset.x;
		UnityEngine.Rect pixelInset7 = this.array_guitextures_colores_player_ia_seleccionados[6].guiTexture.pixelInset;
		pixelInset7.x = posicion_x7;
		this.array_guitextures_colores_player_ia_seleccionados[6].guiTexture.pixelInset = pixelInset7;	
		
		float posicion_x8 = this.array_guitextures_colores_player_ia_7[this.array_colores_seleccionados[7]].guiTexture.pixelInset.x;
		UnityEngine.Rect pixelInset8 = this.array_guitextures_colores_player_ia_seleccionados[7].guiTexture.pixelInset;
		pixelInset8.x = posicion_x8;
		this.array_guitextures_colores_player_ia_seleccionados[7].guiTexture.pixelInset = pixelInset8;
		
		float posicion_x9 = this.array_guitextures_colores_player_ia_8[this.array_colores_seleccionados[8]].guiTexture.pixelInset.x;
		UnityEngine.Rect pixelInset9 = this.array_guitextures_colores_player_ia_seleccionados[8].guiTexture.pixelInset;
		pixelInset9.x = posicion_x9;
		this.array_guitextures_colores_player_ia_seleccionados[8].guiTexture.pixelInset = pixelInset9;
		
		float posicion_x10 = this.array_guitextures_colores_player_ia_9[this.array_colores_seleccionados[9]].guiTexture.pixelInset.x;
		UnityEngine.Rect pixelInset10 = this.array_guitextures_colores_player_ia_seleccionados[9].guiTexture.pixelInset;
		pixelInset10.x = posicion_x10;
		this.array_guitextures_colores_player_ia_seleccionados[9].guiTexture.pixelInset = pixelInset10;
		
		float posicion_x11 = this.array_guitextures_colores_player_ia_10[this.array_colores_seleccionados[10]].guiTexture.pixelInset.x;
		UnityEngine.Rect pixelInset11 = this.array_guitextures_colores_player_ia_seleccionados[10].guiTexture.pixelInset;
		pixelInset11.x = posicion_x11;
		this.array_guitextures_colores_player_ia_seleccionados[10].guiTexture.pixelInset = pixelInset11;
		
		// The y step reads each marker's inset again, so the x written above is kept and only y is
		// replaced.
		float posicion_y = this.array_guitextures_colores_player_ia_0[this.array_colores_seleccionados[0]].guiTexture.pixelInset.y;
		UnityEngine.Rect pixelInset_y = this.array_guitextures_colores_player_ia_seleccionados[0].guiTexture.pixelInset;
		pixelInset_y.y = posicion_y;
		this.array_guitextures_colores_player_ia_seleccionados[0].guiTexture.pixelInset = pixelInset_y;
		
		float posicion_y2 = this.array_guitextures_colores_player_ia_1[this.array_colores_seleccionados[1]].guiTexture.pixelInset.y;
		UnityEngine.Rect pixelInset2_y = this.array_guitextures_colores_player_ia_seleccionados[1].guiTexture.pixelInset;
		pixelInset2_y.y = posicion_y2;
		this.array_guitextures_colores_player_ia_seleccionados[1].guiTexture.pixelInset = pixelInset2_y;
		
		float posicion_y3 = this.array_guitextures_colores_player_ia_2[this.array_colores_seleccionados[2]].guiTexture.pixelInset.y;
		UnityEngine.Rect pixelInset3_y = this.array_guitextures_colores_player_ia_seleccionados[2].guiTexture.pixelInset;
		pixelInset3_y.y = posicion_y3;
		this.array_guitextures_colores_player_ia_seleccionados[2].guiTexture.pixelInset = pixelInset3_y;
		
		float posicion_y4 = this.array_guitextures_colores_player_ia_3[this.array_colores_seleccionados[3]].guiTexture.pixelInset.y;
		UnityEngine.Rect pixelInset4_y = this.array_guitextures_colores_player_ia_seleccionados[3].guiTexture.pixelInset;
		pixelInset4_y.y = posicion_y4;
		this.array_guitextures_colores_player_ia_seleccionados[3].guiTexture.pixelInset = pixelInset4_y;
		
		float posicion_y5 = this.array_guitextures_colores_player_ia_4[this.array_colores_seleccionados[4]].guiTexture.pixelInset.y;
		UnityEngine.Rect pixelInset5_y = this.array_guitextures_colores_player_ia_seleccionados[4].guiTexture.pixelInset;
		pixelInset5_y.y = posicion_y5;
		this.array_guitextures_colores_player_ia_seleccionados[4].guiTexture.pixelInset = pixelInset5_y;
		
		float posicion_y6 = this.array_guitextures_colores_player_ia_5[this.array_colores_seleccionados[5]].guiTexture.pixelInset.y;
		UnityEngine.Rect pixelInset6_y = this.array_guitextures_colores_player_ia_seleccionados[5].guiTexture.pixelInset;
		pixelInset6_y.y = posicion_y6;
		this.array_guitextures_colores_player_ia_seleccionados[5].guiTexture.pixelInset = pixelInset6_y;
		
		float posicion_y7 = this.array_guitextures_colores_player_ia_6[this.array_colores_seleccionados[6]].guiTexture.pixelInset.y;
		UnityEngine.Rect pixelInset7_y = this.array_guitextures_colores_player_ia_seleccionados[6].guiTexture.pixelInset;
		pixelInset7_y.y = posicion_y7;
		this.array_guitextures_colores_player_ia_seleccionados[6].guiTexture.pixelInset = pixelInset7_y;	
		
		float posicion_y8 = this.array_guitextures_colores_player_ia_7[this.array_colores_seleccionados[7]].guiTexture.pixelInset.y;
		UnityEngine.Rect pixelInset8_y = this.array_guitextures_colores_player_ia_seleccionados[7].guiTexture.pixelInset;
		pixelInset8_y.y = posicion_y8;
		this.array_guitextures_colores_player_ia_seleccionados[7].guiTexture.pixelInset = pixelInset8_y;
		
		float posicion_y9 = this.array_guitextures_colores_player_ia_8[this.array_colores_seleccionados[8]].guiTexture.pixelInset.y;
		UnityEngine.Rect pixelInset9_y = this.array_guitextures_colores_player_ia_seleccionados[8].guiTexture.pixelInset;
		pixelInset9_y.y = posicion_y9;
		this.array_guitextures_colores_player_ia_seleccionados[8].guiTexture.pixelInset = pixelInset9_y;
		
		float posicion_y10 = this.array_guitextures_colores_player_ia_9[this.array_colores_seleccionados[9]].guiTexture.pixelInset.y;
		UnityEngine.Rect pixelInset10_y = this.array_guitextures_colores_player_ia_seleccionados[9].guiTexture.pixelInset;
		pixelInset10_y.y = posicion_y10;
		this.array_guitextures_colores_player_ia_seleccionados[9].guiTexture.pixelInset = pixelInset10_y;
		
		float posicion_y11 = this.array_guitextures_colores_player_ia_10[this.array_colores_seleccionados[10]].guiTexture.pixelInset.y;
		UnityEngine.Rect pixelInset11_y = this.array_guitextures_colores_player_ia_seleccionados[10].guiTexture.pixelInset;
		pixelInset11_y.y = posicion_y11;
		this.array_guitextures_colores_player_ia_seleccionados[10].guiTexture.pixelInset = pixelInset11_y;
	}

	/// <summary>
	/// For each current touch, returns every button not under that touch to alpha 0.5. Alpha is the
	/// only change; pressed flags are left alone. With two touches, a button under one finger is
	/// still reset by the other touch's pass. With no touches, nothing changes.
	/// </summary>
	public virtual void ControlOnOverBotones()
	{
		for (int i = 0; i < UnityEngine.Input.touchCount; i++) 
		{
			input_position = UnityEngine.Input.GetTouch(i).position;
			
			if(!boton_menu_principal.HitTest(input_position)) 
			{
				UnityEngine.Color color_aux = boton_menu_principal.color;
				color_aux.a = 0.5f;
				boton_menu_principal.color = color_aux;
			}
			
			for (int contador_escribir_nombres = 0; contador_escribir_nombres < 11; contador_escribir_nombres++) 
			{
				if(!array_botones_escribir_nombres[contador_escribir_nombres].HitTest(input_position))
				{
					UnityEngine.Color color_aux = array_botones_escribir_nombres[contador_escribir_nombres].color;
					color_aux.a = 0.5f;
					array_botones_escribir_nombres[contador_escribir_nombres].color = color_aux;
				}
			}
		}
	}

	public virtual void AjustarGUI()
	{
		
	}

	public virtual void ActivarSonidoBoton()
	{
		// PlayOneShot at full volume lets quick successive clicks overlap instead of cutting each
		// other off.
		sonido_boton.PlayOneShot(sonido_boton.clip, 1f);
	}

	/// <summary>
	/// Loads the given scene only once, after the click sound has played in full. Any later call
	/// does nothing because the flag stays set.
	/// </summary>
	public virtual System.Collections.IEnumerator CargarEscena(string escena)
	{
		if(cargando_escena == false)
		{
			// Set before the wait, so a call arriving during the wait fails the check above.
			cargando_escena = true;
			sonido_boton.PlayOneShot(sonido_boton.clip, 1f);
			// Waiting for the clip's length lets the click finish before LoadLevel replaces this
			// scene.
			yield return new UnityEngine.WaitForSeconds(sonido_boton.clip.length);
			UnityEngine.Application.LoadLevel(escena);
		}
	}
	#endregion
}
