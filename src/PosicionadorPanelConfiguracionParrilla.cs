/*
 * Lays out a grid configuration panel vertically once, in Awake: the background is centred on
 * screen, then eleven rows of cells are stacked upward from near its bottom, with row 10 lowest
 * and row 0 highest. Each row sits one cell height plus a gap above the row below it, and the gap
 * scales with screen height. Eleven text-box backgrounds are then given the y of their matching
 * row. Only y values change; x, width and height keep whatever the inspector set. The background
 * must be placed first because every row is measured from its y.
 */
using UnityEngine;

[System.Serializable]
public class PosicionadorPanelConfiguracionParrilla : MonoBehaviour
{
	/// <summary>
	/// Its pixelInset height must be set in the inspector, because the vertical centring below uses
	/// it.
	/// </summary>
	public GUITexture fondo_panel;
	
	
	/// <summary>
	/// Each array is one row of cells. The loop reads indices 0 to 7, so every row array needs at
	/// least eight entries. The first cell of row 0 also sets the height step used for every row.
	/// </summary>
	public GUITexture[] array_guitextures_colores_player_ia_0; 
	public GUITexture[] array_guitextures_colores_player_ia_1; 
	public GUITexture[] array_guitextures_colores_player_ia_2; 
	public GUITexture[] array_guitextures_colores_player_ia_3; 
	public GUITexture[] array_guitextures_colores_player_ia_4; 
	public GUITexture[] array_guitextures_colores_player_ia_5; 
	public GUITexture[] array_guitextures_colores_player_ia_6; 
	public GUITexture[] array_guitextures_colores_player_ia_7; 
	public GUITexture[] array_guitextures_colores_player_ia_8; 
	public GUITexture[] array_guitextures_colores_player_ia_9; 
	public GUITexture[] array_guitextures_colores_player_ia_10; 
	/// <summary>
	/// Needs at least eleven entries, because entry k is aligned with row k.
	/// </summary>
	public GUITexture[] array_fondos_cuadros_texto;
	
	
	void Awake()
	{
		// Used as the vertical gap between rows and, doubled, as the bottom margin inside the
		// panel. For example, on a 1080 px screen the gap is 17.28 px.
		float espacio_horizontal_entre_celdas = Screen.height * 0.016f;
		// Rect is a struct and pixelInset hands back a copy, so each change is made on this local
		// copy and then assigned back. Editing the copy alone would change nothing on screen.
		Rect inset;
		
		inset = fondo_panel.guiTexture.pixelInset;
		// Centring: a panel 600 px tall on a 1080 px screen gets y = (1080 - 600) / 2 = 240.
		inset.y = (Screen.height - fondo_panel.guiTexture.pixelInset.height) / 2;
		fondo_panel.guiTexture.pixelInset = inset;
		
		// Eight columns. Every column's row y is built only from the panel y, the gap and one
		// fixed height, so all columns end up sharing the same y in each row.
		for (int i = 0; i < 8; i++)
		{
			inset = array_guitextures_colores_player_ia_10[i].guiTexture.pixelInset;
			// Row 10 starts two gaps above the panel bottom: 240 + 2 * 17.28 = 274.56.
			inset.y = (fondo_panel.guiTexture.pixelInset.y + 2 * espacio_horizontal_entre_celdas);
			array_guitextures_colores_player_ia_10[i].guiTexture.pixelInset = inset;
			
			inset = array_guitextures_colores_player_ia_9[i].guiTexture.pixelInset;
			// The step is the height of row 0's first cell plus the gap, whatever height this
			// row's own cells have. With a 30 px cell height, row 9 is at 274.56 + 30 + 17.28 =
			// 321.84.
			inset.y = (array_guitextures_colores_player_ia_10[i].guiTexture.pixelInset.y + array_guitextures_colores_player_ia_0[0].guiTexture.pixelInset.height + espacio_horizontal_entre_celdas);
			array_guitextures_colores_player_ia_9[i].guiTexture.pixelInset = inset;
			
			inset = array_guitextures_colores_player_ia_8[i].guiTexture.pixelInset;
			inset.y = (array_guitextures_colores_player_ia_9[i].guiTexture.pixelInset.y + array_guitextures_colores_player_ia_0[0].guiTexture.pixelInset.height + espacio_horizontal_entre_celdas);
			array_guitextures_colores_player_ia_8[i].guiTexture.pixelInset = inset;
			
			inset = array_guitextures_colores_player_ia_7[i].guiTexture.pixelInset;
			inset.y = (array_guitextures_colores_player_ia_8[i].guiTexture.pixelInset.y + array_guitextures_colores_player_ia_0[0].guiTexture.pixelInset.height + espacio_horizontal_entre_celdas);
			array_guitextures_colores_player_ia_7[i].guiTexture.pixelInset = inset;
			
			inset = array_guitextures_colores_player_ia_6[i].guiTexture.pixelInset;
			inset.y = (array_guitextures_colores_player_ia_7[i].guiTexture.pixelInset.y + array_guitextures_colores_player_ia_0[0].guiTexture.pixelInset.height + espacio_horizontal_entre_celdas);
			array_guitextures_colores_player_ia_6[i].guiTexture.pixelInset = inset;
			
			inset = array_guitextures_colores_player_ia_5[i].guiTexture.pixelInset;
			inset.y = (array_guitextures_colores_player_ia_6[i].guiTexture.pixelInset.y + array_guitextures_colores_player_ia_0[0].guiTexture.pixelInset.height + espacio_horizontal_entre_celdas);
			array_guitextures_colores_player_ia_5[i].guiTexture.pixelInset = inset;
			
			inset = array_guitextures_colores_player_ia_4[i].guiTexture.pixelInset;
			inset.y = (array_guitextures_colores_player_ia_5[i].guiTexture.pixelInset.y + array_guitextures_colores_player_ia_0[0].guiTexture.pixelInset.height + espacio_horizontal_entre_celdas);
			array_guitextures_colores_player_ia_4[i].guiTexture.pixelInset = inset;
			
			inset = array_guitextures_colores_player_ia_3[i].guiTexture.pixelInset;
			inset.y = (array_guitextures_colores_player_ia_4[i].guiTexture.pixelInset.y + array_guitextures_colores_player_ia_0[0].guiTexture.pixelInset.height + espacio_horizontal_entre_celdas);
			array_guitextures_colores_player_ia_3[i].guiTexture.pixelInset = inset;
			
			inset = array_guitextures_colores_player_ia_2[i].guiTexture.pixelInset;
			inset.y = (array_guitextures_colores_player_ia_3[i].guiTexture.pixelInset.y + array_guitextures_colores_player_ia_0[0].guiTexture.pixelInset.height + espacio_horizontal_entre_celdas);
			array_guitextures_colores_player_ia_2[i].guiTexture.pixelInset = inset;
			
			inset = array_guitextures_colores_player_ia_1[i].guiTexture.pixelInset;
			inset.y = (array_guitextures_colores_player_ia_2[i].guiTexture.pixelInset.y + array_guitextures_colores_player_ia_0[0].guiTexture.pixelInset.height + espacio_horizontal_entre_celdas);
			array_guitextures_colores_player_ia_1[i].guiTexture.pixelInset = inset;
			
			inset = array_guitextures_colores_player_ia_0[i].guiTexture.pixelInset;
			// Row 0 is ten steps above row 10. With the numbers above that is 274.56 + 10 * 47.28
			// = 747.36, and its top edge at 777.36 stays below the panel top at 840.
			inset.y = (array_guitextures_colores_player_ia_1[i].guiTexture.pixelInset.y + array_guitextures_colores_player_ia_0[0].guiTexture.pixelInset.height + espacio_horizontal_entre_celdas);
			array_guitextures_colores_player_ia_0[i].guiTexture.pixelInset = inset;
			
			inset = array_fondos_cuadros_texto[0].guiTexture.pixelInset;
			// Aligns text background k with row k of the current column. Because all columns share
			// each row's y, every pass of the loop writes the same values again.
			inset.y = array_guitextures_colores_player_ia_0[i].guiTexture.pixelInset.y;
			array_fondos_cuadros_texto[0].guiTexture.pixelInset = inset;
			
			inset = array_fondos_cuadros_texto[1].guiTexture.pixelInset;
			inset.y = array_guitextures_colores_player_ia_1[i].guiTexture.pixelInset.y;
			array_fondos_cuadros_texto[1].guiTexture.pixelInset = inset;
			
			inset = array_fondos_cuadros_texto[2].guiTexture.pixelInset;
			inset.y = array_guitextures_colores_player_ia_2[i].guiTexture.pixelInset.y;
			array_fondos_cuadros_texto[2].guiTexture.pixelInset = inset;
			
			inset = array_fondos_cuadros_texto[3].guiTexture.pixelInset;
			inset.y = array_guitextures_colores_player_ia_3[i].guiTexture.pixelInset.y;
			array_fondos_cuadros_texto[3].guiTexture.pixelInset = inset;
			
			inset = array_fondos_cuadros_texto[4].guiTexture.pixelInset;
			inset.y = array_guitextures_colores_player_ia_4[i].guiTexture.pixelInset.y;
			array_fondos_cuadros_texto[4].guiTexture.pixelInset = inset;
			
			inset = array_fondos_cuadros_texto[5].guiTexture.pixelInset;
			inset.y = array_guitextures_colores_player_ia_5[i].guiTexture.pixelInset.y;
			array_fondos_cuadros_texto[5].guiTexture.pixelInset = inset;
			
			inset = array_fondos_cuadros_texto[6].guiTexture.pixelInset;
			inset.y = array_guitextures_colores_player_ia_6[i].guiTexture.pixelInset.y;
			array_fondos_cuadros_texto[6].guiTexture.pixelInset = inset;
			
			inset = array_fondos_cuadros_texto[7].guiTexture.pixelInset;
			inset.y = array_guitextures_colores_player_ia_7[i].guiTexture.pixelInset.y;
			array_fondos_cuadros_texto[7].guiTexture.pixelInset = inset;
			
			inset = array_fondos_cuadros_texto[8].guiTexture.pixelInset;
			inset.y = array_guitextures_colores_player_ia_8[i].guiTexture.pixelInset.y;
			array_fondos_cuadros_texto[8].guiTexture.pixelInset = inset;
			
			inset = array_fondos_cuadros_texto[9].guiTexture.pixelInset;
			inset.y = array_guitextures_colores_player_ia_9[i].guiTexture.pixelInset.y;
			array_fondos_cuadros_texto[9].guiTexture.pixelInset = inset;
			
			// Row 10, the lowest row, is aligned last, which completes the bottom of the panel.
			inset = array_fondos_cuadros_texto[10].guiTexture.pixelInset;
			inset.y = array_guitextures_colores_player_ia_10[i].guiTexture.pixelInset.y;
			array_fondos_cuadros_texto[10].guiTexture.pixelInset = inset;
		}
	}
}
