/*
 * Shows a splash for two seconds, then routes by the saved language. If a language is stored,
 * index 0 or 1 is applied to TextoJuego before MENU_PRINCIPAL loads, and any other index loads the
 * menu without applying one; otherwise ESCENA_IDIOMA opens.
 */
using UnityEngine;
using System.Collections;

public class EscenaPresentacion : MonoBehaviour 
{
    //*************************************************************************
    //* INICIO DE LA ESCENA
    //*************************************************************************
    public IEnumerator Start() 
    {
        yield return new WaitForSeconds(2.0f);

        if (VariablesGlobales.GetIdiomaEstablecido() == true)
        {
            if (VariablesGlobales.GetIdiomaSeleccionadoGuardado() == 0)
                TextoJuego.EstablecerIdioma(0);
            else if (VariablesGlobales.GetIdiomaSeleccionadoGuardado() == 1)
                TextoJuego.EstablecerIdioma(1);

            Application.LoadLevel("MENU_PRINCIPAL");
        }
        else
            Application.LoadLevel("ESCENA_IDIOMA");
    }
}
