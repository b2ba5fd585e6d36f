using UnityEngine;

/// <summary>
/// Holds the stage info panel's label references.
/// </summary>
public class TextoPanelInformacionEtapa : MonoBehaviour
{
	public GUIText guitext_titulo_informacion_etapa;
	public GUIText guitext_valor_informacion_etapa;
	public GUIText guitext_numero_informacion_etapa;
	public GUIText guitext_pais_informacion_etapa;
	public GUIText guitext_boton_cerrar_panel;
	
	/// <summary>
	/// The body is empty, so calling this changes no label for any value of e.
	/// </summary>
	public virtual void EstablecerTextoInformacionEtapa(int e)
	{
	}

}
