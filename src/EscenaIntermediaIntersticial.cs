/*
 * Restores normal time and sound, shows an Admob interstitial only in the lite build, then loads
 * the main menu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EscenaIntermediaIntersticial : MonoBehaviour{
	public EscenaIntermediaIntersticial(){}
	public virtual IEnumerator Start() {
		Time.timeScale=1;
		AudioListener.volume=1;
		if(VariablesGlobales.version=="Version_LITE"){
			Publicidad.MostrarIntersticialAdmob();
			// Keeps the ad scene alive two seconds before switching.
			yield return new WaitForSeconds(2);
		}
		Application.LoadLevel("MENU_PRINCIPAL");
	}
	public virtual void Main(){}
}
