// Stand-in for the ad plug-in's bridge (the interstitial ads of the free version): the plug-in is not
// in this repository, so no ad is loaded or shown.
public static class Publicidad
{
	public static void IniciarIntersticialAdmob() { }

	public static void MostrarIntersticialAdmob() { }
}
