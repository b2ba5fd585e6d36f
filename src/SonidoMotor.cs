using UnityEngine;
using System.Collections;

[System.Serializable]
public class SonidoMotor : MonoBehaviour {
	
	public float min_pitch;
	public float max_pitch;
	public float divisor_pitch;
	private RPM script_rpm;

	public float volumen;

	// Use this for initialization
	void Start () {
		script_rpm = (RPM)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(RPM));
		audio.volume = volumen;
	}
	
	// Update is called once per frame
	void Update () {
		// Example: 6000 rpm with divisor 2 gives 6*0.5/2 = 1.5, plus min_pitch; Abs keeps reverse
		// revs from lowering pitch.
		audio.pitch = Mathf.Abs (((script_rpm.GetRpm()/1000)*0.5f) / divisor_pitch) + min_pitch;

		audio.pitch = Mathf.Clamp (audio.pitch,min_pitch,max_pitch);
	}
	
	
	
	//Hace que en la carga del coche el sonido se active 1 segundo despues
	IEnumerator ActivarAudioMotor(float t){
		yield return new WaitForSeconds(t);
		
		audio.Play();
	}
	
	/// <summary>
	/// Each enable restarts the one second delay before the engine sound plays.
	/// </summary>
	void OnEnable(){
		StartCoroutine(ActivarAudioMotor(1));
	}
	
	void OnDisable(){
		audio.Stop();
	}
	
}
