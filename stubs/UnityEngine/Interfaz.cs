// Stand-in for the Unity engine (headless, not Unity itself): the immediate-mode GUI that OnGUI calls.
// Nothing is drawn: labels are recorded for the host (Motor.EtiquetasGUI), a horizontal group as one
// line, and a slider returns the value the host set for it (Motor.Deslizadores) or its own.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, MiddleCenter }

	public class RectOffset
	{
		public int left { get; set; }
		public int right { get; set; }
		public int top { get; set; }
		public int bottom { get; set; }
	}

	public class GUIStyleState
	{
		public Texture2D background { get; set; }
		public Color textColor { get; set; }
	}

	public class GUIStyle
	{
		private readonly RectOffset margen = new RectOffset();
		private readonly RectOffset relleno = new RectOffset();
		private readonly GUIStyleState estado_normal = new GUIStyleState();

		public TextAnchor alignment { get; set; }
		public float fixedHeight { get; set; }
		public float fixedWidth { get; set; }
		public int fontSize { get; set; }
		public RectOffset margin { get { return margen; } }
		public RectOffset padding { get { return relleno; } }
		public GUIStyleState normal { get { return estado_normal; } }
	}

	public class GUISkin : Object
	{
		private readonly GUIStyle etiqueta = new GUIStyle();
		private readonly GUIStyle deslizador = new GUIStyle();
		private readonly GUIStyle cursor_deslizador = new GUIStyle();

		public GUIStyle label { get { return etiqueta; } }
		public GUIStyle horizontalSlider { get { return deslizador; } }
		public GUIStyle horizontalSliderThumb { get { return cursor_deslizador; } }
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }
	}

	public sealed class GUILayoutOption { }

	public static class GUILayout
	{
		private static List<string> fila;

		public static void BeginArea(Rect area) { }
		public static void EndArea() { }
		public static void Space(float pixeles) { }
		public static GUILayoutOption Width(float ancho) { return new GUILayoutOption(); }

		public static void BeginHorizontal(params GUILayoutOption[] opciones) { fila = new List<string>(); }

		public static void EndHorizontal()
		{
			if (fila != null)
				Motor.EtiquetasGUI.Add(string.Join(" | ", fila.ToArray()));
			fila = null;
		}

		public static void Label(string texto, params GUILayoutOption[] opciones)
		{
			if (fila != null)
				fila.Add(texto);
			else
				Motor.EtiquetasGUI.Add(texto);
		}

		public static float HorizontalSlider(float valor, float minimo, float maximo, params GUILayoutOption[] opciones)
		{
			int indice = Motor.deslizador_actual++;
			float nuevo;
			if (Motor.Deslizadores.TryGetValue(indice, out nuevo))
			{
				Motor.Deslizadores.Remove(indice);
				valor = Mathf.Clamp(nuevo, minimo, maximo);
			}
			Label("[slider " + indice + ": " + valor.ToString("0.##") + "]");
			return valor;
		}
	}
}
