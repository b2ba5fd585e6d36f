/*
 * Drives a screen whose only control is a menu button: a touch that begins on the active button
 * dims it to alpha 0.3 and arms it. An ended touch inside it restores 0.5 and loads the
 * interstitial scene through CargarEscena, while a release elsewhere only cancels.
 */
using System;
using UnityEngine;

[Serializable]
public class LogicaEscenaTrofeos : MonoBehaviour
{
	public GUITexture boton_menu_principal;
	private bool boton_menu_principal_pulsado;
	
	public AudioSource sonido_boton;
		
	private Vector2 input_position;
	private bool cargando_escena;

	public virtual void Update()
	{
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began)
			{
				this.input_position = Input.GetTouch(i).position;
				// The button cannot arm once a load is pending or while it is inactive in the
				// hierarchy.
				if (this.boton_menu_principal.HitTest(this.input_position) && !this.cargando_escena && this.boton_menu_principal.gameObject.activeInHierarchy)
				{
					this.boton_menu_principal_pulsado = true;
					Color color = this.boton_menu_principal.color;
					color.a = 0.3f;
					this.boton_menu_principal.color = color;
				}
			}
		}
		// Runs between the passes, so any touch off the button resets its alpha to 0.5 before the
		// release is judged.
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
			}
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
		}
	}

	public virtual void ActivarSonidoBoton()
	{
		this.sonido_boton.PlayOneShot(this.sonido_boton.clip, 1f);
	}

	public virtual System.Collections.IEnumerator CargarEscena(string escena)
	{
		// The first call sets cargando_escena and plays the sound; repeat calls end at once.
		if (!this.cargando_escena)
		{
			this.cargando_escena = true;
			this.sonido_boton.PlayOneShot(this.sonido_boton.clip, 1f);
			// The wait is the clip's length, so the sound ends before the scene is replaced.
			yield return new WaitForSeconds(this.sonido_boton.clip.length);
			Application.LoadLevel(escena);
		}
		yield break;
	}
}
