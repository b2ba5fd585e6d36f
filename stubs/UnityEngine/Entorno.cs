// Stand-in for the Unity engine (headless, not Unity itself): time, screen, input and the device's
// keyboard, PlayerPrefs, Application, Resources and Debug. The host sets the input for a frame
// through these classes; Motor.cs runs the frames.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double tiempo;
		private static float escala = 1f;

		public static float time { get { return (float)tiempo; } }
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static int frameCount { get; private set; }

		public static float timeScale
		{
			get { return escala; }
			set { escala = Math.Max(0f, value); }
		}

		internal static void Reiniciar()
		{
			tiempo = 0;
			escala = 1f;
			deltaTime = 0f;
			frameCount = 0;
		}

		internal static void Avanzar(float dt)
		{
			frameCount++;
			deltaTime = dt * escala;
			tiempo += deltaTime;
		}
	}

	public static class Screen
	{
		internal static int ancho = 800;
		internal static int alto = 480;

		public static int width { get { return ancho; } }
		public static int height { get { return alto; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		private Vector2 posicion;
		private TouchPhase fase;

		public Touch(Vector2 posicion, TouchPhase fase) { this.posicion = posicion; this.fase = fase; }

		public Vector2 position { get { return posicion; } }
		public TouchPhase phase { get { return fase; } }
	}

	public enum KeyCode { None, Space, Escape, Home, Menu, Mouse0, Mouse1 }

	/// <summary>Input for the current frame, as the host set it.</summary>
	public static class Input
	{
		private static readonly List<Touch> toques = new List<Touch>();
		private static readonly HashSet<KeyCode> pulsadas = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> bajadas = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> subidas = new HashSet<KeyCode>();
		private static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();

		public static int touchCount { get { return toques.Count; } }
		public static Touch GetTouch(int i) { return toques[i]; }
		public static Vector3 acceleration { get; set; }
		public static Vector3 mousePosition { get; set; }

		public static bool GetKey(KeyCode k) { return pulsadas.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return bajadas.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return subidas.Contains(k); }
		public static bool GetMouseButtonDown(int boton) { return bajadas.Contains(boton == 0 ? KeyCode.Mouse0 : KeyCode.Mouse1); }

		public static float GetAxis(string nombre)
		{
			float v;
			return ejes.TryGetValue(nombre, out v) ? v : 0f;
		}

		// What the host sets for the next frame.
		public static void Tocar(Vector2 posicion, TouchPhase fase) { toques.Add(new Touch(posicion, fase)); }
		public static void PulsarTecla(KeyCode k) { pulsadas.Add(k); bajadas.Add(k); }
		public static void SoltarTecla(KeyCode k) { pulsadas.Remove(k); subidas.Add(k); }
		public static void Eje(string nombre, float valor) { ejes[nombre] = valor; }

		/// <summary>Touches and key presses last one frame; held keys, axes and tilt stay until changed.</summary>
		internal static void FinFrame()
		{
			toques.Clear();
			bajadas.Clear();
			subidas.Clear();
		}

		internal static void Limpiar()
		{
			FinFrame();
			pulsadas.Clear();
			ejes.Clear();
			acceleration = Vector3.zero;
			mousePosition = Vector3.zero;
		}
	}

	public enum TouchScreenKeyboardType { Default }

	/// <summary>The device's screen keyboard: the host types its text and closes it.</summary>
	public class TouchScreenKeyboard
	{
		private string texto;

		public string text { get { return texto; } set { texto = value; } }
		public bool done { get; set; }

		public static TouchScreenKeyboard Open(string texto, TouchScreenKeyboardType tipo, bool autocorreccion, bool multilinea, bool seguro, bool alerta)
		{
			TouchScreenKeyboard teclado = new TouchScreenKeyboard();
			teclado.texto = texto;
			Motor.Teclado = teclado;
			return teclado;
		}
	}

	/// <summary>A typed key/value store for the run, with Unity's defaults.</summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> valores = new Dictionary<string, object>();

		public static int GetInt(string clave) { return GetInt(clave, 0); }
		public static int GetInt(string clave, int defecto) { return Leer(clave, defecto); }
		public static float GetFloat(string clave) { return GetFloat(clave, 0f); }
		public static float GetFloat(string clave, float defecto) { return Leer(clave, defecto); }
		public static string GetString(string clave) { return GetString(clave, ""); }
		public static string GetString(string clave, string defecto) { return Leer(clave, defecto); }
		public static bool HasKey(string clave) { return valores.ContainsKey(clave); }

		public static void SetInt(string clave, int valor) { Escribir(clave, valor); }
		public static void SetFloat(string clave, float valor) { Escribir(clave, valor); }
		public static void SetString(string clave, string valor) { Escribir(clave, valor); }

		/// <summary>The stored value, whatever its type, or null.</summary>
		public static object Valor(string clave)
		{
			object v;
			return valores.TryGetValue(clave, out v) ? v : null;
		}

		private static T Leer<T>(string clave, T defecto)
		{
			object v;
			return valores.TryGetValue(clave, out v) && v is T ? (T)v : defecto;
		}

		private static void Escribir(string clave, object valor)
		{
			valores[clave] = valor;
			Motor.PrefsEscritas.Remove(clave);
			Motor.PrefsEscritas.Add(clave);
		}

		internal static void Borrar() { valores.Clear(); }
	}

	public static class Application
	{
		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(string nombre) { Motor.PedirEscena(nombre); }
		public static void Quit() { Motor.Salida = true; }
		public static void OpenURL(string url) { Motor.UrlAbierta = url; }
	}

	public static class Resources
	{
		/// <summary>A prefab that the host registered under that path, else a blank placeholder of the
		/// type asked for (the game's art is not in the repository).</summary>
		public static Object Load(string ruta, Type tipo)
		{
			Object o = Motor.Prefab(ruta);
			if (o != null || tipo == typeof(GameObject))
				return o;
			o = (Object)Activator.CreateInstance(tipo);
			o.name = ruta;
			return o;
		}
	}

	public static class Debug
	{
		public static void Log(object mensaje) { Motor.Registro.Add(Convert.ToString(mensaje)); }
		public static void Log(object mensaje, Object contexto) { Log(mensaje); }
	}
}
