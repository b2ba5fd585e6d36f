/*
 * Prepares the Admob interstitial at scene start, but only when the build is the lite version.
 */
using UnityEngine;

[System.Serializable]
public class IniciarPublicidad : MonoBehaviour{
	public IniciarPublicidad(){}
	public virtual void Start() {
		if(VariablesGlobales.version=="Version_LITE")Publicidad.IniciarIntersticialAdmob();
	}
	public virtual void Main(){}
}
