/*
 * Fades this object's GUIText alpha up and down around its starting alpha every frame.
 */
using UnityEngine;

[System.Serializable]
public class IluminacionPeriodicaGUIText : MonoBehaviour {
	
	public float velocidad;
	public float rango;
	
	private float intensidad_inicial;
	
        public virtual  void Start ()
	{        
		intensidad_inicial = GetComponent<GUIText>().color.a;
	}
	
        public virtual  void Update ()
	{        
		
		// Alpha swings within intensidad_inicial ± rango; with 0.5 and 0.3 it runs from 0.2 to
		// 0.8, one cycle every 2π/velocidad seconds.
		float alfa_ = (Mathf.Sin (Time.time * velocidad) * rango) + intensidad_inicial;
		Color color_guitexto_ = GetComponent<GUIText>().color;
		color_guitexto_.a = alfa_;
		GetComponent<GUIText>().color = color_guitexto_;
		                
	}

	public virtual void Main (){
	}
}
