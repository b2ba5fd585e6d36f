/*
 * Fills a stage information panel on demand: EstablecerTextoInformacionEtapa writes the given
 * stage number, the string returned by VariablesGlobales.GetCircuitoSiguienteMundial and the
 * accept label.
 */
using UnityEngine;

public class TextoPanelInformacionEtapa : MonoBehaviour
{
	public GUIText guitext_titulo_informacion_etapa;
	public GUIText guitext_valor_informacion_etapa;
	public GUIText guitext_numero_informacion_etapa;
	public GUIText guitext_pais_informacion_etapa;
	public GUIText guitext_boton_cerrar_panel;
	
	public virtual void EstablecerTextoInformacionEtapa(int numero_etapa)
	{
		// Stage 4 is shown as the plain text 4.
		guitext_numero_informacion_etapa.text = numero_etapa.ToString();
		guitext_pais_informacion_etapa.text = VariablesGlobales.GetCircuitoSiguienteMundial();
		guitext_boton_cerrar_panel.text = TextoJuego.boton_aceptar;
	}

}
