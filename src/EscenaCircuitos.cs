/*
 * Turns touches into button presses on a screen whose buttons pick one of eighteen training
 * circuits or leave through a menu or back button. A touch that begins over a button arms that
 * button's flag, and a later ended touch acts on whichever armed flag comes first in the second
 * pass. The menu and back buttons dim while held and load their scene only if the release lands
 * inside them. A circuit press stores a circuit index in VariablesGlobales on any ended touch and
 * opens the training options scene. Every scene change goes through CargarEscena, which lets only
 * the first request through.
 */
using System;
using UnityEngine;

[Serializable]
public class EscenaCircuitos : MonoBehaviour
{
	public GUITexture boton_menu_principal;
	/// <summary>
	/// Set by a began touch over the menu button. Cleared by the next ended touch, whether or not
	/// that touch is still over the button.
	/// </summary>
	private bool boton_menu_principal_pulsado;
	public GUITexture boton_atras;
	private bool boton_atras_pulsado;
	public GUITexture boton_australia;
	public GUITexture boton_belgica;
	public GUITexture boton_brasil;
	public GUITexture boton_china;
	public GUITexture boton_corea;
	public GUITexture boton_gran_bretana;
	public GUITexture boton_india;
	public GUITexture boton_singapur;
	public GUITexture boton_monaco;
	public GUITexture boton_usa;
	public GUITexture boton_abu_dhabi;
	public GUITexture boton_bahrain;
	public GUITexture boton_canada;
	public GUITexture boton_hungria;
	public GUITexture boton_italia;
	public GUITexture boton_malasia;
	public GUITexture boton_spain;
	public GUITexture boton_turquia;
	public GUIText gui_loading;
	public GUIText titulo;

	/// <summary>
	/// One armed flag per circuit button, set in the began pass. In the ended pass, the first set
	/// flag in that pass's own order picks the circuit index.
	/// </summary>
	private bool boton_australia_pulsado;
	private bool boton_belgica_pulsado;
	private bool boton_brasil_pulsado;
	private bool boton_china_pulsado;
	private bool boton_corea_pulsado;
	private bool boton_gran_bretana_pulsado;
	private bool boton_india_pulsado;
	private bool boton_singapur_pulsado;
	private bool boton_monaco_pulsado;
	private bool boton_usa_pulsado;
	private bool boton_abu_dhabi_pulsado;
	private bool boton_bahrain_pulsado;
	private bool boton_canada_pulsado;
	private bool boton_hungria_pulsado;
	private bool boton_italia_pulsado;
	private bool boton_malasia_pulsado;
	private bool boton_spain_pulsado;
	private bool boton_turquia_pulsado;
	
	public AudioSource sonido_boton;
	
	private string circuito;
		
	private Vector2 input_position;
	/// <summary>
	/// Set by the first CargarEscena call and not reset in this class, so later calls do nothing.
	/// The menu button also refuses to arm once it is set.
	/// </summary>
	private bool cargando_escena;

	public virtual void Start()
	{
		// The loading text stays hidden until CargarEscena shows it.
		this.gui_loading.gameObject.SetActive(false);
	}

	public virtual void Update()
	{
		// First pass, began touches: each one arms at most one button, because the else-if chain
		// stops at the first hit. Overlapping buttons therefore resolve in this order, menu first.
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				this.input_position = Input.GetTouch(i).position;
				// The menu button arms only while no load is pending and it is active in the
				// hierarchy; the back button below checks only that it is active.
				if (this.boton_menu_principal.HitTest(this.input_position) && !this.cargando_escena && this.boton_menu_principal.gameObject.activeInHierarchy)
				{
					this.boton_menu_principal_pulsado = true;
					Color color = this.boton_menu_principal.color;
					// Alpha 0.3 marks a held button; a release in the second pass sets it back to
					// 0.5.
					color.a = 0.3f;
					this.boton_menu_principal.color = color;
				}
				else if (this.boton_atras.HitTest(this.input_position) && this.boton_atras.gameObject.activeInHierarchy)
				{
					this.boton_atras_pulsado = true;
					Color color = this.boton_atras.color;
					color.a = 0.3f;
					this.boton_atras.color = color;
				}
				else if (this.boton_australia.HitTest(this.input_position))
				{
					this.boton_australia_pulsado = true;
				}
				else if (this.boton_belgica.HitTest(this.input_position))
				{
					this.boton_belgica_pulsado = true;
				}
				else if (this.boton_brasil.HitTest(this.input_position))
				{
					this.boton_brasil_pulsado = true;
				}
				else if (this.boton_china.HitTest(this.input_position))
				{
					this.boton_china_pulsado = true;
				}
				else if (this.boton_corea.HitTest(this.input_position))
				{
					this.boton_corea_pulsado = true;
				}
				else if (this.boton_gran_bretana.HitTest(this.input_position))
				{
					this.boton_gran_bretana_pulsado = true;
				}
				else if (this.boton_india.HitTest(this.input_position))
				{
					this.boton_india_pulsado = true;
				}
				else if (this.boton_singapur.HitTest(this.input_position))
				{
					this.boton_singapur_pulsado = true;
				}
				else if (this.boton_monaco.HitTest(this.input_position))
				{
					this.boton_monaco_pulsado = true;
				}
				else if (this.boton_usa.HitTest(this.input_position))
				{
					this.boton_usa_pulsado = true;
				}
				else if (this.boton_abu_dhabi.HitTest(this.input_position))
				{
					this.boton_abu_dhabi_pulsado = true;
				}
				else if (this.boton_bahrain.HitTest(this.input_position))
				{
					this.boton_bahrain_pulsado = true;
				}
				else if (this.boton_canada.HitTest(this.input_position))
				{
					this.boton_canada_pulsado = true;
				}
				else if (this.boton_hungria.HitTest(this.input_position))
				{
					this.boton_hungria_pulsado = true;
				}
				else if (this.boton_italia.HitTest(this.input_position))
				{
					this.boton_italia_pulsado = true;
				}
				else if (this.boton_malasia.HitTest(this.input_position))
				{
					this.boton_malasia_pulsado = true;
				}
				else if (this.boton_spain.HitTest(this.input_position))
				{
					this.boton_spain_pulsado = true;
				}
				else if (this.boton_turquia.HitTest(this.input_position))
				{
					this.boton_turquia_pulsado = true;
				}
			}
		}
		// Second pass, ended touches: one ended touch acts on at most one armed flag. The menu and
		// back flags are checked before any circuit flag.
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Ended)
			{
				this.input_position = Input.GetTouch(i).position;
				if (this.boton_menu_principal_pulsado)
				{
					// A release inside the button confirms it; a release outside only restores the
					// alpha and disarms, so dragging off cancels the press.
					if (this.boton_menu_principal.HitTest(this.input_position))
					{
						this.boton_menu_principal_pulsado = false;
						Color color = this.boton_menu_principal.color;
						color.a = 0.5f;
						this.boton_menu_principal.color = color;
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
				else if (this.boton_atras_pulsado)
				{
					if (this.boton_atras.HitTest(this.input_position))
					{
						this.boton_atras_pulsado = false;
						Color color = this.boton_atras.color;
						color.a = 0.5f;
						this.boton_atras.color = color;
						base.StartCoroutine(this.CargarEscena("ESCENA_CONFIGURACION_MONOPLAZA"));
					}
					else
					{
						Color color = this.boton_atras.color;
						color.a = 0.5f;
						this.boton_atras.color = color;
						this.boton_atras_pulsado = false;
					}
				}
				else if (this.boton_australia_pulsado)
				{
					// The index comes from this chain's order, not from the began chain's order:
					// Australia stores 0, Malasia 1, China 2, and so on up to Brasil at 17. Unlike
					// menu and back, the ended touch need not be over the button.
					VariablesGlobales.SetCircuitoEntrenamiento(0);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_malasia_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(1);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_china_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(2);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_canada_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(3);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_spain_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(4);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_monaco_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(5);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_bahrain_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(6);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_turquia_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(7);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_gran_bretana_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(8);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_hungria_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(9);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_belgica_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(10);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_italia_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(11);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_singapur_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(12);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_corea_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(13);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_india_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(14);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_abu_dhabi_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(15);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_usa_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(16);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
				else if (this.boton_brasil_pulsado)
				{
					VariablesGlobales.SetCircuitoEntrenamiento(17);
					base.StartCoroutine(this.CargarEscena("ESCENA_OPCIONES_ENTRENAMIENTO"));
				}
			}
		}
	}

	/// <summary>
	/// For each touch, in any phase, that lies outside the menu button, resets it to alpha 0.5.
	/// With two touches, one outside the button undoes the 0.3 dimming even while the other rests
	/// on it.
	/// </summary>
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
		}
	}

	/// <summary>
	/// Coroutine run through StartCoroutine. The cargando_escena check makes repeat calls end at
	/// once, so a second button cannot start another load.
	/// </summary>
	public virtual System.Collections.IEnumerator CargarEscena(string escena)
	{
		if (!this.cargando_escena)
		{
			this.cargando_escena = true;
			// sonido_boton.clip must be assigned, since its length also sets the wait below.
			this.sonido_boton.PlayOneShot(this.sonido_boton.clip, 1f);
			this.gui_loading.gameObject.SetActive(true);
			// Waiting the clip's length lets the click finish before Application.LoadLevel
			// replaces the scene.
			yield return new WaitForSeconds(this.sonido_boton.clip.length);
			Application.LoadLevel(escena);
		}
		yield break;
	}
}
