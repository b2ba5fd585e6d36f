using UnityEngine;
using System;
[Serializable]
public class MusicaFondo : MonoBehaviour {

	//variables
	public AudioClip sound_clip;
	private AudioSource sound_source;
	
	
	//startup
	public void Awake ()
	{
	//que no se destruya cuando entra en onlaod
	DontDestroyOnLoad(this.gameObject);
	
	//Comprobar que no hay otro obj igual ya creado
	GameObject[] objetos_musica_fondo;

	// The first music object survives scene loads; a copy that finds another tagged one destroys
	// itself.
	objetos_musica_fondo = GameObject.FindGameObjectsWithTag("ObjetoMusicaFondo");

	//Si hay mas de uno, destruye el nuevo
	if((objetos_musica_fondo).Length>1){
		
		Destroy(this.gameObject);
	
	}
	
	
	//conseguir la musica
	if(!((AudioSource)GetComponent(typeof(AudioSource))))
		sound_source=(AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
	else
		sound_source=(AudioSource)GetComponent(typeof(AudioSource));
	}
	
	
	public void Start ()
	{
		
		
		sound_source.audio.volume=0.5f;
		
		sound_source.clip=sound_clip;
		sound_source.loop=true;
		
		if(!sound_source.isPlaying)
			sound_source.Play();
		
	}
	
	public void Update ()
	{
		// Mute follows the global setting each frame, so the track keeps its place while silenced.
		var estado_musica = VariablesGlobales.reproducir_musica_menus;
		
		if(estado_musica==true)
			sound_source.mute=false;
		else
			sound_source.mute=true;
			
	}
	
}
