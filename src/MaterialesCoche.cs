/*
 * Applies the player's chosen body texture to a material as soon as the object wakes.
 * EstablecerMateriales maps the index stored in VariablesGlobales to a texture asset in a
 * Resources folder and assigns it as the material's main texture.
 */
using UnityEngine;



[System.Serializable]
public class MaterialesCoche : MonoBehaviour 
{	
	
	/// <summary>
	/// This is the assigned Material itself, not a per-renderer copy, so every renderer sharing it
	/// shows the new texture. In the editor, changes made to a material asset persist after play
	/// mode ends.
	/// </summary>
	public Material material_carroceria;
	

		
	
    /// <summary>
    /// Running in Awake sets the texture before this object's Start and before the first frame is
    /// rendered.
    /// </summary>
    public virtual void  Awake (){
		EstablecerMateriales();
	}
	

	


	public virtual void  EstablecerMateriales (){

		// Stays null when the index is outside 0–19 or when Resources.Load finds no texture at the
		// path. A null main texture is then assigned, and the material shows no texture.
		Texture2D tex_carroceria = null;
	
		// Each index N loads TexturasPlayer/Textura_N from a Resources folder, so index 7 loads
		// TexturasPlayer/Textura_7. The getter is called again for each comparison until one
		// matches.
		if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 0) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_0", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 1) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_1", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 2) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_2", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 3) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_3", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 4) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_4", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 5) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_5", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 6) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_6", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 7) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_7", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 8) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_8", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 9) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_9", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 10) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_10", typeof(Texture2D));
		}
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 11) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_11", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 12) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_12", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 13) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_13", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 14) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_14", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 15) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_15", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 16) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_16", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 17) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_17", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 18) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_18", typeof(Texture2D));
		} 
		else if (VariablesGlobales.GetTexturaCarroceriaSeleccionado() == 19) 
		{
				tex_carroceria = (Texture2D) Resources.Load("TexturasPlayer/Textura_19", typeof(Texture2D));
		}
		
			
		material_carroceria.mainTexture = tex_carroceria;
	}


	
}
