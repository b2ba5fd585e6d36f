/*
 * Slides this object's GUITexture pixel inset toward the position of the
 * objetivo_guitexture_smooth inset after a short delay, optionally offset so that the two line up
 * on their centres when their widths differ. Start computes the offset, hides the texts, waits,
 * plays the sound and enables movement, then reveals the texts later. Update does the per-frame
 * easing once movement is enabled.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PosicionadorSmoothGUITexture : MonoBehaviour {

	public GUITexture objetivo_guitexture_smooth;
	public float smooth;
	
	private Vector2 vector_objetivo;
	
	private bool posicionar_guitexture;

	
	public bool activar_sonido_movimiento_individual;
	public AudioSource sonido_desplazamiento_botones;
	
	public bool aparecer_texto_despues_movimiento;
	public GameObject[] textos;
	
	private float diferencia;
	public bool diferencia_escala;
	
	/// <summary>
	/// Order matters: diferencia is set before movement starts because Update subtracts it from the
	/// target every frame, and the texts reappear 1.2 s after the slide begins, 1.5 s after Start.
	/// </summary>
	public virtual IEnumerator Start () {
		
		if (diferencia_escala)
			CalcularDiferenciaEscala ();
		
		if (aparecer_texto_despues_movimiento) {
			for (int i = 0; i < textos.Length; i++)
				textos[i].SetActive (false);
		}
		
		yield return new WaitForSeconds (0.3f);
		
		if (activar_sonido_movimiento_individual)
			sonido_desplazamiento_botones.PlayOneShot (sonido_desplazamiento_botones.clip, 1);
		
		posicionar_guitexture = true;
		
		if (aparecer_texto_despues_movimiento) {

			yield return new WaitForSeconds (1.2f);
		
			for (int i = 0; i < textos.Length; i++)        
				textos[i].SetActive (true);
		}
		
		
	}	
	
	public virtual  void CalcularDiferenciaEscala ()
	{
		
		if (GetComponent<GUITexture>().pixelInset.width != objetivo_guitexture_smooth.GetComponent<GUITexture> ().pixelInset.width ) {
			// Half the width gap: widths 100 and 60 give 20, so the wider texture sits 20 pixels
			// left of the target and lines up on its centre; the same value also shifts y.
			diferencia = GetComponent<GUITexture>().pixelInset.width - objetivo_guitexture_smooth.GetComponent<GUITexture> ().pixelInset.width;
			diferencia *= 0.5f;
		} else {
			diferencia = 0;	
		}//fin else
		
	}

        
        public virtual  void Update ()
	{        
		
		if (posicionar_guitexture && gameObject.activeInHierarchy) {
			
			// Moves a fraction smooth*deltaTime of the remaining distance each frame, so smooth 5
			// at 0.02 s moves 10%, and the texture approaches the target ever more slowly.
			vector_objetivo = Vector2.Lerp (new Vector2 (GetComponent<GUITexture>().pixelInset.x,GetComponent<GUITexture>().pixelInset.y), new Vector2 (objetivo_guitexture_smooth.GetComponent<GUITexture> ().pixelInset.x - diferencia ,objetivo_guitexture_smooth.GetComponent<GUITexture> ().pixelInset.y - diferencia),smooth * Time.deltaTime);
			var inset_guitexture = GetComponent<GUITexture>().pixelInset;
			GetComponent<GUITexture>().pixelInset = inset_guitexture;
			// Only x and y change; the inset keeps its width and height.
			inset_guitexture = new Rect (vector_objetivo.x,inset_guitexture.y,inset_guitexture.width,inset_guitexture.height);
			inset_guitexture.y = vector_objetivo.y;
			GetComponent<GUITexture>().pixelInset = inset_guitexture;
			
		}//fin if (posicionar_guitexture)
		
	}//fin Update ()

	public virtual void Main (){
	}
}
