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
	private static string informe_coche;

	/// <summary>A fresh run: no objects, no saved prefs, time at zero, the scene table registered.</summary>
	public static void Iniciar()
	{
		Motor.Reiniciar();
		UnityEngine.Random.InitState(1);
		Escenas.Registrar();
		escena_cargada = false;
		informe_coche = null;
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

	/// <summary>A mouse click (left button down for a frame) on the centre of the named GUITexture, then half a second.</summary>
	public static void Clic(string nombre)
	{
		Input.mousePosition = Centro(nombre);
		Input.PulsarTecla(KeyCode.Mouse0);
		Motor.Frame(FRAME);
		Input.SoltarTecla(KeyCode.Mouse0);
		Esperar(0.5f);
	}

	/// <summary>The OnGUI slider of that index (its order in the OnGUI pass) set to the value in the next frame.</summary>
	public static void Deslizar(int indice, float valor)
	{
		Motor.Deslizadores[indice] = valor;
		Motor.Frame(FRAME);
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

	/// <summary>A finger kept on the centre of the named GUITexture for that long: down in the first frame, still, up in the last.</summary>
	public static void Mantener(string nombre, float segundos)
	{
		Vector2 centro = Centro(nombre);
		int frames = Math.Max(2, (int)Math.Round(segundos / FRAME));
		for (int k = 0; k < frames; k++)
		{
			Input.Tocar(centro, k == 0 ? TouchPhase.Began : k == frames - 1 ? TouchPhase.Ended : TouchPhase.Stationary);
			Motor.Frame(FRAME);
		}
	}

	/// <summary>The device tilted sideways: the accelerometer's x stays at that value until changed; then a frame.</summary>
	public static void Inclinar(float x)
	{
		Input.acceleration = new Vector3(x, 0f, 0f);
		Motor.Frame(FRAME);
	}

	/// <summary>The car (name or tag) moving forward at that speed in km/h, as the solver would leave it until a script or the host changes it; then a frame.</summary>
	public static void Velocidad(string coche, float km_h)
	{
		GameObject go = Buscar(coche);
		go.rigidbody.velocity = go.transform.forward * (km_h / 3.6f);
		Motor.Frame(FRAME);
	}

	/// <summary>The car (name or tag) carried by the solver to the object's position, facing as it was; then a frame.</summary>
	public static void Colocar(string coche, string objeto)
	{
		Buscar(coche).transform.position = Buscar(objeto).transform.position;
		Motor.Frame(FRAME);
	}

	/// <summary>What the physics solver sends when the other object hits the object at that relative speed
	/// (m/s): a collision with one contact point, at the object; then a frame.</summary>
	public static void Chocar(string objeto, string otro, float velocidad)
	{
		GameObject go = Buscar(objeto);
		Collision c = new Collision();
		c.gameObject = Buscar(otro);
		c.relativeVelocity = new Vector3(0f, 0f, velocidad);
		ContactPoint contacto = new ContactPoint();
		contacto.point = go.transform.position;
		c.contacts = new ContactPoint[] { contacto };
		Motor.EnviarMensaje(go, "OnCollisionEnter", c);
		Motor.Frame(FRAME);
	}

	/// <summary>The car's wheels (name or tag) as the solver gets them: each WheelCollider's motor torque,
	/// brake torque and steer angle, shown in the next print; no frame runs.</summary>
	public static void Coche(string coche)
	{
		GameObject go = Buscar(coche);
		List<string> ruedas = new List<string>();
		foreach (Transform hijo in go.transform)
		{
			WheelCollider w = hijo.gameObject.GetComponent<WheelCollider>();
			if (w != null)
				ruedas.Add(string.Format(CultureInfo.InvariantCulture, "{0} motor {1:0.#} brake {2:0.#} steer {3:0.#}", hijo.name, w.motorTorque, w.brakeTorque, w.steerAngle));
		}
		informe_coche = "car " + coche + ": " + string.Join("; ", ruedas.ToArray());
	}

	/// <summary>An active object of the scene by name, or an object by tag.</summary>
	public static GameObject Buscar(string nombre)
	{
		GameObject go = GameObject.Find(nombre) ?? GameObject.FindGameObjectWithTag(nombre);
		if (go == null)
			throw new ArgumentException("no active object named or tagged " + nombre);
		return go;
	}

	/// <summary>The script of that type on the active object of that name or tag.</summary>
	public static T Script<T>(string objeto) where T : Component
	{
		return Buscar(objeto).GetComponent<T>();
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
		if (comando == "seed")
		{
			UnityEngine.Random.InitState(int.Parse(palabras[i + 1]));
			return 2;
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
			case "click": Clic(palabras[i + 1]); return 2;
			case "slider": Deslizar(int.Parse(palabras[i + 1]), float.Parse(palabras[i + 2], CultureInfo.InvariantCulture)); return 3;
			case "hold": Mantener(palabras[i + 1], float.Parse(palabras[i + 2], CultureInfo.InvariantCulture)); return 3;
			case "tilt": Inclinar(float.Parse(palabras[i + 1], CultureInfo.InvariantCulture)); return 2;
			case "speed": Velocidad(palabras[i + 1], float.Parse(palabras[i + 2], CultureInfo.InvariantCulture)); return 3;
			case "place": Colocar(palabras[i + 1], palabras[i + 2]); return 3;
			case "collide": Chocar(palabras[i + 1], palabras[i + 2], float.Parse(palabras[i + 3], CultureInfo.InvariantCulture)); return 4;
			case "car": Coche(palabras[i + 1]); return 2;
		}
		throw new ArgumentException("unknown command " + comando);
	}

	public static bool EsComando(string palabra)
	{
		return Array.IndexOf(new string[] { "pref", "wait", "tap", "key", "type", "trigger", "lap", "click", "slider", "seed", "hold", "tilt", "speed", "place", "collide", "car" }, palabra) >= 0;
	}

	/// <summary>The scene, the GUITextures shown (with their textures), the cameras enabled, the texts on
	/// screen (active GUITexts, OnGUI labels), the prefs written since the last call, an address opened,
	/// a quit, any error a script threw and the wheels a car command asked for.</summary>
	public static string Pantalla()
	{
		if (!escena_cargada)
			return "";
		StringBuilder s = new StringBuilder();
		s.AppendLine("scene: " + Motor.EscenaActual);
		List<string> texturas = new List<string>();
		List<string> camaras = new List<string>();
		bool hay_camaras = false;
		foreach (GameObject go in Motor.ObjetosEscena())
		{
			GUITexture g = go.GetComponent<GUITexture>();
			if (go.activeInHierarchy && g != null && g.enabled)
				texturas.Add(g.texture != null ? go.name + " (" + g.texture.name + ")" : go.name);
			Camera c = go.GetComponent<Camera>();
			hay_camaras |= c != null;
			if (c != null && c.enabled && go.activeInHierarchy)
				camaras.Add(go.name);
		}
		if (texturas.Count > 0)
			s.AppendLine("  textures: " + string.Join(", ", texturas.ToArray()));
		if (hay_camaras)
			s.AppendLine("  cameras: " + string.Join(", ", camaras.ToArray()));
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
		if (informe_coche != null)
			s.AppendLine("  " + informe_coche);
		informe_coche = null;
		return s.ToString();
	}
}
