/*
 * Makes a set of camera target points bob up and down while the car's rigidbody moves fast, and
 * leaves them alone at lower speeds. Start records each point's starting local position.
 * FixedUpdate samples the body's speed. Update then offsets the y of the first four points from
 * those stored values with a sine wave whose amplitude depends on the speed band.
 */
using UnityEngine;



[System.Serializable]
public class EfectoTemblorCamara : MonoBehaviour
{			
	public float speed;
	public float rango;

	/// <summary>
	/// Filled once in Start with one entry per target point. Each frame writes y as an absolute
	/// value from these heights, so the shake cannot accumulate drift.
	/// </summary>
	private Vector3 [] array_posiciones_iniciales;
	private float velocidad_rigidbody;

	public GameObject[] array_puntos_objetivos_camara;	
	
	
	
	public virtual void  Start (){
		array_posiciones_iniciales = new Vector3[array_puntos_objetivos_camara.Length];

		for (int o = 0; o < array_puntos_objetivos_camara.Length; o++) 
		{
			 array_posiciones_iniciales[o] = array_puntos_objetivos_camara[o].transform.localPosition;			
		}
	}
	
		


	
	
	/// <summary>
	/// Speed is read on the physics step from the Rigidbody on this same object, and the next
	/// Update uses it.
	/// </summary>
	public virtual void  FixedUpdate (){		
		velocidad_rigidbody = rigidbody.velocity.magnitude;			
	}
	
	
	
	
	public virtual void  Update (){
			
		// Both speed and rango are overwritten every frame, so values set in the inspector have no
		// effect. At 50 rad/s one sine cycle lasts about 0.126 s.
		speed = 50;
		
		// In the band from 40 to 70, both ends excluded, vibration peaks at ±0.004. Points 0 to 2
		// move ±0.0006 (0.15 of that) and point 3 moves the full ±0.004. At 40 or below nothing is
		// written, so the points keep whatever offset they had last. The array needs at least four
		// targets, or the indexing throws.
		if (velocidad_rigidbody > 40 && velocidad_rigidbody < 70 ) 
		{
			rango = 0.004f;		
		
			float vibration = Mathf.Sin (Time.time * speed) * rango;	
			float amplitud = vibration * 0.15f;
			
			float new_y_punto_0 = amplitud + array_posiciones_iniciales[0].y;
			Vector3 pos_vec_this_0=array_puntos_objetivos_camara[0].transform.localPosition;
			pos_vec_this_0.y=new_y_punto_0;	
			array_puntos_objetivos_camara[0].transform.localPosition=pos_vec_this_0;
			
			float new_y_punto_1 = amplitud + array_posiciones_iniciales[1].y;
			Vector3 pos_vec_this_1=array_puntos_objetivos_camara[1].transform.localPosition;
			pos_vec_this_1.y=new_y_punto_1;	
			array_puntos_objetivos_camara[1].transform.localPosition=pos_vec_this_1;
			
			float new_y_punto_2 = amplitud + array_posiciones_iniciales[2].y;
			Vector3 pos_vec_this_2=array_puntos_objetivos_camara[2].transform.localPosition;
			pos_vec_this_2.y=new_y_punto_2;	
			array_puntos_objetivos_camara[2].transform.localPosition=pos_vec_this_2;
			
			float new_y_punto_3 = vibration + array_posiciones_iniciales[3].y;
			Vector3 pos_vec_this_3=array_puntos_objetivos_camara[3].transform.localPosition;
			pos_vec_this_3.y=new_y_punto_3;	
			array_puntos_objetivos_camara[3].transform.localPosition=pos_vec_this_3;
		}
		else if (velocidad_rigidbody >= 70 )
		{
			rango = 0.008f;
			
			float vibration = Mathf.Sin (Time.time * speed) * rango;	
			float amplitud = vibration * 0.15f;
			
			float new_y_punto_0 = amplitud + array_posiciones_iniciales[0].y;
			Vector3 pos_vec_this_0=array_puntos_objetivos_camara[0].transform.localPosition;
			pos_vec_this_0.y=new_y_punto_0;	
			array_puntos_objetivos_camara[0].transform.localPosition=pos_vec_this_0;
			
			float new_y_punto_1 = amplitud + array_posiciones_iniciales[1].y;
			Vector3 pos_vec_this_1=array_puntos_objetivos_camara[1].transform.localPosition;
			pos_vec_this_1.y=new_y_punto_1;	
			array_puntos_objetivos_camara[1].transform.localPosition=pos_vec_this_1;
			
			float new_y_punto_2 = amplitud + array_posiciones_iniciales[2].y;
			Vector3 pos_vec_this_2=array_puntos_objetivos_camara[2].transform.localPosition;
			pos_vec_this_2.y=new_y_punto_2;	
			array_puntos_objetivos_camara[2].transform.localPosition=pos_vec_this_2;
			
			float new_y_punto_3 = vibration + array_posiciones_iniciales[3].y;
			Vector3 pos_vec_this_3=array_puntos_objetivos_camara[3].transform.localPosition;
			pos_vec_this_3.y=new_y_punto_3;	
			array_puntos_objetivos_camara[3].transform.localPosition=pos_vec_this_3;
		}

	}


}
