using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using UnityEngine;

/// <summary>
/// The host's part of a run: it starts the engine stand-in with the scene table, loads a scene, runs
/// frames, feeds taps, keys and the screen keyboard, plays the physics solver's part for triggers,
/// and prints what the screen shows.
/// </summary>
public static class Anfitrion
{
	/// <summary>One frame: 50 frames a second, one physics step each.</summary>
	public const float FRAME = 0.02f;

	private static bool escena_cargada;

	/// <summary>A fresh run: no objects, no saved prefs, time at zero, the scene table registered.</summary>
	public static void Iniciar()
	{
		Motor.Reiniciar();
		UnityEngine.Random.InitState(1);
		Escenas.Registrar();
		escena_cargada = false;
	}

	/// <summary>A pref saved as a device that has run the game before would have it: a whole number is
	/// an int, a number with a point a float, anything else a string.</summary>
	public static void Pref(string clave, string valor)
	{
		int entero;
		float real;
		if (int.TryParse(valor, NumberStyles.Integer, CultureInfo.InvariantCulture, out entero))
			PlayerPrefs.SetInt(clave, entero);
		else if (valor.Contains(".") && float.TryParse(valor, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
			PlayerPrefs.SetFloat(clave, real);
		else
			PlayerPrefs.SetString(clave, valor);
	}

	/// <summary>Starts the game at a scene: the game's static state is set up anew (it reads the saved
	/// prefs, as on a device's start), then the scene loads and its first frame runs.</summary>
	public static void Cargar(string escena)
	{
		foreach (Type t in typeof(VariablesGlobales).Assembly.GetTypes())
			IniciarEstaticos(t);
		Motor.CargarEscena(escena);
		escena_cargada = true;
		Motor.Frame(FRAME);
	}

	/// <summary>The type's static fields back to their defaults and its static initializer run again
	/// (reflection would run it only once).</summary>
	private static void IniciarEstaticos(Type t)
	{
		if (t.IsGenericTypeDefinition)
			return;
		foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			if (!f.IsLiteral && !f.IsInitOnly)
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		if (t.TypeInitializer == null)
			return;
		DynamicMethod m = new DynamicMethod("Iniciar" + t.Name, null, Type.EmptyTypes, typeof(Anfitrion).Module, true);
		ILGenerator il = m.GetILGenerator();
		il.Emit(OpCodes.Call, t.TypeInitializer);
		il.Emit(OpCodes.Ret);
		((Action)m.CreateDelegate(typeof(Action)))();
	}

	public static void Esperar(float segundos)
	{
		for (float t = 0f; t < segundos - 1e-4f; t += FRAME)
			Motor.Frame(FRAME);
	}

	/// <summary>A finger down then up on the centre of the named GUITexture, then half a second.</summary>
	public static void Tocar(string nombre)
	{
		Vector2 centro = Centro(nombre);
		Input.Tocar(centro, TouchPhase.Began);
		Motor.Frame(FRAME);
		Input.Tocar(centro, TouchPhase.Ended);
		Motor.Frame(FRAME);
		Esperar(0.5f);
	}

	public static Vector2 Centro(string nombre)
	{
		GUITexture g = null;
		foreach (GameObject go in Motor.ObjetosEscena())
			if (go.name == nombre && go.activeInHierarchy && go.GetComponent<GUITexture>() != null)
			{
				g = go.GetComponent<GUITexture>();
				break;
			}
		if (g == null)
			throw new ArgumentException("no active GUITexture named " + nombre);
		Rect r = g.RectanguloPantalla();
		return new Vector2(r.x + r.width / 2, r.y + r.height / 2);
	}

	/// <summary>A device key pressed for one frame, then half a second.</summary>
	public static void Tecla(string nombre)
	{
		KeyCode k = (KeyCode)Enum.Parse(typeof(KeyCode), nombre, true);
		Input.PulsarTecla(k);
		Motor.Frame(FRAME);
		Input.SoltarTecla(k);
		Esperar(0.5f);
	}

	/// <summary>Types the text on the open screen keyboard, a letter a frame as a player does, then closes it.</summary>
	public static void Escribir(string texto)
	{
		if (Motor.Teclado == null || Motor.Teclado.done)
			throw new InvalidOperationException("no screen keyboard is open");
		for (int i = 1; i <= texto.Length; i++)
		{
			Motor.Teclado.text = texto.Substring(0, i);
			Motor.Frame(FRAME);
		}
		Motor.Teclado.done = true;
		Motor.Frame(FRAME);
	}

	/// <summary>What the physics solver sends when the other object enters the object's trigger.</summary>
	public static void Disparar(string objeto, string otro)
	{
		GameObject go = Buscar(objeto);
		GameObject o = Buscar(otro);
		Collider c = o.GetComponent<Collider>() ?? o.AddComponent<Collider>();
		Collider trigger = go.GetComponent<Collider>();
		if (trigger == null || trigger.enabled)
			Motor.EnviarMensaje(go, "OnTriggerEnter", c);
		Motor.Frame(FRAME);
	}

	/// <summary>A lap of the car with that tag: it crosses the circuit's checkpoints one after another, three seconds apart.</summary>
	public static void Vuelta(string coche)
	{
		for (int k = 1; k <= EscenaCircuito.PUNTOS_CONTROL; k++)
		{
			Disparar("Posicionador_" + k + "_" + coche, coche);
			Esperar(3f - FRAME);
		}
	}

	/// <summary>An active object of the scene by name, or an object by tag.</summary>
	public static GameObject Buscar(string nombre)
	{
		GameObject go = GameObject.Find(nombre) ?? GameObject.FindGameObjectWithTag(nombre);
		if (go == null)
			throw new ArgumentException("no active object named or tagged " + nombre);
		return go;
	}

	/// <summary>The text of the active GUIText on the object of that name, or null.</summary>
	public static string Texto(string nombre)
	{
		foreach (GameObject go in Motor.ObjetosEscena())
			if (go.name == nombre && go.activeInHierarchy && go.GetComponent<GUIText>() != null)
				return go.GetComponent<GUIText>().text;
		return null;
	}

	/// <summary>Runs one command of the example's command line; returns how many words it took.</summary>
	public static int Ejecutar(string[] palabras, int i, string escena_inicial)
	{
		string comando = palabras[i];
		if (comando == "pref")
		{
			Pref(palabras[i + 1], palabras[i + 2]);
			return 3;
		}
		if (!escena_cargada)
			Cargar(escena_inicial);
		switch (comando)
		{
			case "wait": Esperar(float.Parse(palabras[i + 1], CultureInfo.InvariantCulture)); return 2;
			case "tap": Tocar(palabras[i + 1]); return 2;
			case "key": Tecla(palabras[i + 1]); return 2;
			case "type": Escribir(palabras[i + 1]); return 2;
			case "trigger": Disparar(palabras[i + 1], palabras[i + 2]); return 3;
			case "lap": Vuelta(palabras[i + 1]); return 2;
		}
		throw new ArgumentException("unknown command " + comando);
	}

	public static bool EsComando(string palabra)
	{
		return Array.IndexOf(new string[] { "pref", "wait", "tap", "key", "type", "trigger", "lap" }, palabra) >= 0;
	}

	/// <summary>The scene, the texts on screen (active GUITexts, OnGUI labels), the prefs written since
	/// the last call, an address opened, a quit and any error a script threw.</summary>
	public static string Pantalla()
	{
		if (!escena_cargada)
			return "";
		StringBuilder s = new StringBuilder();
		s.AppendLine("scene: " + Motor.EscenaActual);
		List<string> texturas = new List<string>();
		foreach (GameObject go in Motor.ObjetosEscena())
			if (go.activeInHierarchy && go.GetComponent<GUITexture>() != null && go.GetComponent<GUITexture>().enabled)
				texturas.Add(go.name);
		if (texturas.Count > 0)
			s.AppendLine("  textures: " + string.Join(", ", texturas.ToArray()));
		foreach (GameObject go in Motor.ObjetosEscena())
		{
			GUIText t = go.GetComponent<GUIText>();
			if (t != null && t.enabled && go.activeInHierarchy && t.text != "")
				s.AppendLine("  text " + go.name + ": " + t.text.Replace("\n", " / "));
		}
		foreach (string etiqueta in Motor.EtiquetasGUI)
			s.AppendLine("  gui: " + etiqueta);
		foreach (string clave in Motor.PrefsEscritas)
			s.AppendLine("  pref " + clave + " = " + Convert.ToString(PlayerPrefs.Valor(clave), CultureInfo.InvariantCulture));
		Motor.PrefsEscritas.Clear();
		if (Motor.UrlAbierta != null)
			s.AppendLine("  url opened: " + Motor.UrlAbierta);
		if (Motor.Salida)
			s.AppendLine("  the game quit");
		foreach (string e in Motor.Errores)
			s.AppendLine("  error: " + e.Split('\n')[0]);
		Motor.Errores.Clear();
		return s.ToString();
	}
}
