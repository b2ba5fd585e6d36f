/*
 * Builds a closed ring of walls from the ordered points in array_puntos when the scene starts. For
 * each point it places a copy of prefab_muro halfway to the next point, wrapping the last point
 * back to the first, and parents it under this object. Each wall faces along its segment, with
 * muro_exterior reversing that direction, and its z scale is set to the segment length. Segments
 * at least 30 units long also get a sign prefab chosen by length, parented to the wall and moved 2
 * units along the wall's local x.
 */
using UnityEngine;
using System;
[Serializable]
public class CreadorMuros : MonoBehaviour {
	
	
	public GameObject prefab_muro;
	
	public GameObject prefab_letrero_20;
	public GameObject prefab_letrero_70;
	public GameObject prefab_letrero_200;
	
	 
	public GameObject[] array_puntos;
	
	private Vector3 vector_distancia_puntos;
	private Vector3 punto_medio;
	
	private GameObject muro;
	private GameObject letrero;
	
	public bool muro_exterior;
	
	
	public void Start ()
	{
		
		
		// Each point pairs with the next one and the last index pairs with index 0, so n points
		// give n walls and the loop closes.
		for( var i = 0;  i<(array_puntos).Length;  i++){
			
			//mientras i < longitud del array de puntos
			
			
			if(i==(array_puntos).Length-1)
			{
				
			// Midpoint of the closing segment; for example, points at x 0 and x 10 give x 5.
			punto_medio.x=(array_puntos[0].transform.position.x+ array_puntos[i].transform.position.x)/2;
			punto_medio.y=(array_puntos[0].transform.position.y+ array_puntos[i].transform.position.y)/2;
			punto_medio.z=(array_puntos[0].transform.position.z+ array_puntos[i].transform.position.z)/2;
			
			// The two branches give opposite vectors, so changing muro_exterior turns every wall
			// around. In both cases the vector is the current point minus the next point, or its
			// reverse, the same as for the inner segments.
			if(muro_exterior)
			vector_distancia_puntos= array_puntos[i].transform.position - array_puntos[0].transform.position;
				else
			vector_distancia_puntos= array_puntos[0].transform.position - array_puntos[i].transform.position;

			}
			else
			{
				
				
			punto_medio.x=(array_puntos[i].transform.position.x+ array_puntos[i+1].transform.position.x)/2;
			punto_medio.y=(array_puntos[i].transform.position.y+ array_puntos[i+1].transform.position.y)/2;
			punto_medio.z=(array_puntos[i].transform.position.z+ array_puntos[i+1].transform.position.z)/2;
			
			if(muro_exterior)
			vector_distancia_puntos= array_puntos[i].transform.position - array_puntos[i+1].transform.position;
				else
			vector_distancia_puntos= array_puntos[i+1].transform.position - array_puntos[i].transform.position;
			}
			
			// LookRotation points the wall's local z along the segment, which is why the length is
			// written into the z scale below.
			muro= (GameObject)Instantiate(prefab_muro,punto_medio,Quaternion.LookRotation(vector_distancia_puntos));
			
			muro.transform.parent= this.transform;
			
			var magnitud_distancia = vector_distancia_puntos.magnitude;
			
			//aplicar la magnitud a la escala del muro
			
			var escala_muro = muro.transform.localScale;
			// A segment 50 units long gives a z scale of 50, replacing the prefab's own z scale.
			escala_muro.z=magnitud_distancia;
			muro.transform.localScale=escala_muro;
			
			//aplicar otra escala y de altura
			
			var escala_y_muro=1.0f;
			
			// Height is fixed at 1 whatever the prefab's y scale was.
			var escala_muro_2 = muro.transform.localScale;
			escala_muro_2.y=escala_y_muro;
			muro.transform.localScale=escala_muro_2;
			
			//añadir la funcionalidad de comprobacion de 200,70,20
			
			
			
			
			if(!(vector_distancia_puntos.magnitude<210))
			{
			
			// A segment length of 210 or more picks the 200 sign.
			letrero= (GameObject)Instantiate(prefab_letrero_200,muro.transform.position,muro.transform.rotation);
			
			letrero.transform.parent= muro.transform;
			
			// The sign starts at the wall's origin, so after parenting it is moved 2 local units
			// along x, a distance the wall's x scale also stretches.
			var desplazamiento_x_letrero = letrero.transform.localPosition.x+ 2;
			
			var retoque_localPosition_letrero = letrero.transform.localPosition;
			retoque_localPosition_letrero.x=desplazamiento_x_letrero;
			letrero.transform.localPosition=retoque_localPosition_letrero;
			
			}
			else if(!(vector_distancia_puntos.magnitude<80) && !(vector_distancia_puntos.magnitude>=210))
			{
				
			// A length from 80 up to below 210 picks the 70 sign; for example, 150 lands here.
			letrero= (GameObject)Instantiate(prefab_letrero_70,muro.transform.position,muro.transform.rotation);
			
			letrero.transform.parent= muro.transform;

			var desplazamiento_x_letrero_2 = letrero.transform.localPosition.x+ 2;			

			var retoque_localPosition_letrero_2 = letrero.transform.localPosition;
			retoque_localPosition_letrero_2.x=desplazamiento_x_letrero_2;
			letrero.transform.localPosition=retoque_localPosition_letrero_2;
			}
			else if(!(vector_distancia_puntos.magnitude<30) && !(vector_distancia_puntos.magnitude>=80))
			{
				
			// A length from 30 up to below 80 picks the 20 sign; shorter segments get no sign.
			letrero= (GameObject)Instantiate(prefab_letrero_20,muro.transform.position,muro.transform.rotation);
			
			letrero.transform.parent= muro.transform;
			
			var desplazamiento_x_letrero_3 = letrero.transform.localPosition.x+ 2;			
			
			var retoque_localPosition_letrero_3 = letrero.transform.localPosition;
			retoque_localPosition_letrero_3.x=desplazamiento_x_letrero_3;
			letrero.transform.localPosition=retoque_localPosition_letrero_3;
			}
			
		}
		
		
		
		
	}
	
}
