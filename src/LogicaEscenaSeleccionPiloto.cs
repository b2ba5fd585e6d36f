/*
 * Lets the player edit a pilot name through the on-screen keyboard and pick one of several icons
 * by its selection border. Awake fills both name labels from PlayerPrefs, and Start shows the
 * border for the icon index held in VariablesGlobales. Update arms buttons and borders on began
 * touches, restores button alpha through ControlOnOverBotones, then acts on ended touches. Finally
 * it copies the keyboard text into the labels. The name is written back under "NombrePiloto" only
 * when the menu button is confirmed, just before CargarEscena loads the next scene.
 */
using System;
using UnityEngine;

[Serializable]
public class LogicaEscenaSeleccionPiloto : MonoBehaviour
{
	
	private TouchScreenKeyboard keyboard;
	public GUITexture boton_escribir_nombre;
	private bool boton_escribir_nombre_pulsado;
	public GUIText guitext_nombre;
	public GUIText nombre_piloto_grande;
	public GUITexture boton_menu_principal;
	private bool boton_menu_principal_pulsado;
	public GUIText titulo;
	
	public GUITexture[] array_bordes_seleccion_iconos;
	/// <summary>
	/// Armed flags kept in parallel with array_bordes_seleccion_iconos, so the same j indexes both
	/// arrays.
	/// </summary>
	private bool[] array_bordes_seleccion_iconos_pulsados;
	
	public AudioSource sonido_boton;
		
	private Vector2 input_position;
	private bool cargando_escena;

	public virtual void Awake()
	{
		// With no saved name the label shows "---"; the smaller label then copies the large one.
		this.nombre_piloto_grande.text = PlayerPrefs.GetString("NombrePiloto", "---");
		this.guitext_nombre.text = this.nombre_piloto_grande.text;
	}

	public virtual void Start()
	{
		// Sized in Start from the border array, before any Update indexes it.
		this.array_bordes_seleccion_iconos_pulsados = new bool[this.array_bordes_seleccion_iconos.Length];
		for (int i = 0; i < this.array_bordes_seleccion_iconos.Length; i++)
		{
			this.array_bordes_seleccion_iconos[i].gameObject.SetActive(false);
		}
		// Only indices 0 to 4 turn a border on, so any other stored index leaves every border
		// hidden. Each of those indices also needs a matching border in the array.
		if (VariablesGlobales.GetIndiceIconoPlayer() == 0)
		{
			this.array_bordes_seleccion_iconos[0].gameObject.SetActive(true);
		}
		else if (VariablesGlobales.GetIndiceIconoPlayer() == 1)
		{
			this.array_bordes_seleccion_iconos[1].gameObject.SetActive(true);
		}
		else if (VariablesGlobales.GetIndiceIconoPlayer() == 2)
		{
			this.array_bordes_seleccion_iconos[2].gameObject.SetActive(true);
		}
		else if (VariablesGlobales.GetIndiceIconoPlayer() == 3)
		{
			this.array_bordes_seleccion_iconos[3].gameObject.SetActive(true);
		}
		else if (VariablesGlobales.GetIndiceIconoPlayer() == 4)
		{
			this.array_bordes_seleccion_iconos[4].gameObject.SetActive(true);
		}
	}

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				this.input_position = Input.GetTouch(i).position;
				if (this.boton_menu_principal.HitTest(this.input_position) && !this.cargando_escena && this.boton_menu_principal.gameObject.activeInHierarchy)
				{
					this.boton_menu_principal_pulsado = true;
					Color color = this.boton_menu_principal.color;
					color.a = 0.3f;
					this.boton_menu_principal.color = color;
				}
				else if (this.boton_escribir_nombre.HitTest(this.input_position) && this.boton_escribir_nombre.gameObject.activeInHierarchy)
				{
					this.boton_escribir_nombre_pulsado = true;
					Color color = this.boton_escribir_nombre.color;
					color.a = 0.3f;
					this.boton_escribir_nombre.color = color;
					// The name button sounds on press, while icons sound on release.
					this.ActivarSonidoBoton();
				}
				else
				{
					// If neither button was hit, every border under the touch is armed, not just
					// the first one found.
					for (int j = 0; j < this.array_bordes_seleccion_iconos.Length; j++)
					{
						if (this.array_bordes_seleccion_iconos[j].HitTest(this.input_position))
						{
							this.array_bordes_seleccion_iconos_pulsados[j] = true;
							Color color = this.array_bordes_seleccion_iconos[j].color;
							color.a = 0.3f;
							this.array_bordes_seleccion_iconos[j].color = color;
						}
					}
				}
			}
		}
		// Runs between the two passes, so any touch outside a button restores its 0.5 alpha before
		// releases are handled.
		this.ControlOnOverBotones();
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				this.input_position = Input.GetTouch(i).position;
				if (this.boton_menu_principal_pulsado)
				{
					if (this.boton_menu_principal.HitTest(this.input_position))
					{
						this.boton_menu_principal_pulsado = false;
						Color color = this.boton_menu_principal.color;
						color.a = 0.5f;
						this.boton_menu_principal.color = color;
						// This is the only path that persists the typed name.
						PlayerPrefs.SetString("NombrePiloto", this.guitext_nombre.text);
						base.StartCoroutine(this.CargarEscena("ESCENA_INTERMEDIA_INTERSTICIAL"));
					}
					else
					{
						Color color = this.boton_menu_principal.color;
						color.a = 0.5f;
						this.boton_menu_principal.color = color;
						this.boton_menu_principal_pulsado = false;
					}
				}
				else if (this.boton_escribir_nombre_pulsado)
				{
					if (this.boton_escribir_nombre.HitTest(this.input_position))
					{
						this.boton_escribir_nombre_pulsado = false;
						Color color = this.boton_escribir_nombre.color;
						color.a = 0.5f;
						this.boton_escribir_nombre.color = color;
						// Opens an empty keyboard with autocorrection, multiline and secure off
						// and alert on. Update then reads its text every frame.
						this.keyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default, false, false, false, true);
					}
					else
					{
						this.boton_escribir_nombre_pulsado = false;
						Color color = this.boton_escribir_nombre.color;
						color.a = 0.5f;
						this.boton_escribir_nombre.color = color;
					}
				}
				else
				{
					for (int j = 0; j < this.array_bordes_seleccion_iconos.Length; j++)
					{
						if (this.array_bordes_seleccion_iconos_pulsados[j])
						{
							if (this.array_bordes_seleccion_iconos[j].HitTest(this.input_position))
							{
								this.array_bordes_seleccion_iconos_pulsados[j] = false;
								Color color = this.array_bordes_seleccion_iconos[j].color;
								color.a = 0.5f;
								this.array_bordes_seleccion_iconos[j].color = color;
								this.ActivarSonidoBoton();
								// Hides the other borders, shows this one and records j as the
								// player's icon.
								this.ActivarBordeSeleccionIconos(j);
							}
							else
							{
								this.array_bordes_seleccion_iconos_pulsados[j] = false;
								Color color = this.array_bordes_seleccion_iconos[j].color;
								color.a = 0.5f;
								this.array_bordes_seleccion_iconos[j].color = color;
							}
						}
					}
				}
			}
		}
		// Text is copied only while the keyboard is open and shorter than 12 characters. For
		// example, once a 12th character is typed, the labels keep the 11-character value.
		if (this.keyboard != null && !this.keyboard.done && this.keyboard.text.Length < 12)
		{
			this.guitext_nombre.text = this.keyboard.text;
			this.nombre_piloto_grande.text = this.guitext_nombre.text;
		}
	}

	public virtual void ControlOnOverBotones()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			this.input_position = Input.GetTouch(i).position;
			if (!this.boton_menu_principal.HitTest(this.input_position))
			{
				Color color = this.boton_menu_principal.color;
				color.a = 0.5f;
				this.boton_menu_principal.color = color;
			}
			if (!this.boton_escribir_nombre.HitTest(this.input_position))
			{
				Color color = this.boton_escribir_nombre.color;
				color.a = 0.5f;
				this.boton_escribir_nombre.color = color;
			}
		}
	}

	/// <summary>
	/// Turns every border off before turning one on, so at most one border is visible afterwards.
	/// indice must be a valid index into the array.
	/// </summary>
	public virtual void ActivarBordeSeleccionIconos(int indice)
	{
		for (int i = 0; i < this.array_bordes_seleccion_iconos.Length; i++)
		{
			this.array_bordes_seleccion_iconos[i].gameObject.SetActive(false);
		}
		VariablesGlobales.SetIndiceIconoPlayer(indice);
		this.array_bordes_seleccion_iconos[indice].gameObject.SetActive(true);
	}

	public virtual void ActivarSonidoBoton()
	{
		this.sonido_boton.PlayOneShot(this.sonido_boton.clip, 1f);
	}

	/// <summary>
	/// Same single-load guard as elsewhere, but with no loading text: the click sound plays and the
	/// wait matches its length.
	/// </summary>
	public virtual System.Collections.IEnumerator CargarEscena(string escena)
	{
		if (!this.cargando_escena)
		{
			this.cargando_escena = true;
			this.sonido_boton.PlayOneShot(this.sonido_boton.clip, 1f);
			yield return new WaitForSeconds(this.sonido_boton.clip.length);
			Application.LoadLevel(escena);
		}
		yield break;
	}
}
