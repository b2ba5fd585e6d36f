/*
 * Sets this GUIText's text to TextoJuego.cargando once, on Start.
 */
using UnityEngine;

[System.Serializable]
public class GUILoading : MonoBehaviour {

    public void Start () {
        guiText.text=TextoJuego.cargando;
	}
}
