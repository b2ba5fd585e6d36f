/*
 * Fills the assigned GUIText with TextoJuego.informacion_escena_listado_clasificacion when the
 * scene starts.
 */
using UnityEngine;

[System.Serializable]
public class TextoEscenaClasificacion : MonoBehaviour{
	/// <summary>
	/// Must be assigned in the Inspector, since EstablecerTexto writes to it directly.
	/// </summary>
	public GUIText guitext_informacion_escena;
	public TextoEscenaClasificacion(){}
	public virtual void Start() {
		EstablecerTexto();
	}
	public virtual void EstablecerTexto(){
		guitext_informacion_escena.text=TextoJuego.informacion_escena_listado_clasificacion;
	}
	public virtual void Main(){}
}
