/*
 * Drives the classification listing's single menu button by touch. A touch that begins over the
 * active button while no load is pending marks it pressed and dims it to alpha 0.3, and
 * ControlOnOverBotones restores alpha 0.5 for touches outside it. A touch ending over the button
 * loads the intermediate interstitial scene through CargarEscena, and one ending elsewhere cancels
 * the press.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class LogicaEscenaListadoClasificacion : MonoBehaviour
{
    public GUITexture boton_menu_principal;
    private bool boton_menu_principal_pulsado;
    public AudioSource sonido_boton;
    private Vector2 input_position;
    /// <summary>
    /// Set once CargarEscena starts. It blocks further presses and duplicate loads.
    /// </summary>
    private bool cargando_escena;
    public GUIText titulo;

    public virtual void Update()
    {
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                input_position = Input.GetTouch(i).position;
                if (boton_menu_principal.HitTest(input_position) && !cargando_escena && boton_menu_principal.gameObject.activeInHierarchy)
                {
                    boton_menu_principal_pulsado = true;
                    Color color_boton = boton_menu_principal.color;
                    color_boton.a = 0.3f;
                    boton_menu_principal.color = color_boton;
                }
            }
        }
        // Runs between the begin and end passes so that a finger slid off the button shows the
        // idle alpha before the release is judged.
        ControlOnOverBotones();
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Ended)
            {
                input_position = Input.GetTouch(i).position;
                if (boton_menu_principal_pulsado)
                {
                    if (boton_menu_principal.HitTest(input_position))
                    {
                        boton_menu_principal_pulsado = false;
                        Color color_boton = boton_menu_principal.color;
                        color_boton.a = 0.5f;
                        boton_menu_principal.color = color_boton;
                        StartCoroutine(CargarEscena("ESCENA_INTERMEDIA_INTERSTICIAL"));
                    }
                    else
                    {
                        Color color_boton = boton_menu_principal.color;
                        color_boton.a = 0.5f;
                        boton_menu_principal.color = color_boton;
                        boton_menu_principal_pulsado = false;
                    }
                }
            }
        }
    }

    public virtual void ControlOnOverBotones()
    {
        // Looks at every touch in any phase, so one finger off the button resets the alpha even
        // while another finger holds it.
        for (int i = 0; i < Input.touchCount; i++)
        {
            input_position = Input.GetTouch(i).position;
            if (!boton_menu_principal.HitTest(input_position))
            {
                Color color_boton = boton_menu_principal.color;
                color_boton.a = 0.5f;
                boton_menu_principal.color = color_boton;
            }
        }
    }

    public virtual void ActivarSonidoBoton()
    {
        sonido_boton.PlayOneShot(sonido_boton.clip, 1);
    }

    public virtual IEnumerator CargarEscena(string escena)
    {
        if (!cargando_escena)
        {
            // The flag is set before waiting for the clip's length, so repeated calls during the
            // sound issue only one LoadLevel.
            cargando_escena = true;
            sonido_boton.PlayOneShot(sonido_boton.clip, 1);
            yield return new WaitForSeconds(sonido_boton.clip.length);
            Application.LoadLevel(escena);
        }
    }
}
