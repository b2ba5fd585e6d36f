using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>Marks a static method that builds the scene (or scenes) of these names, as a scene file would.</summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class EscenaAttribute : Attribute
{
	public readonly string[] nombres;

	public EscenaAttribute(params string[] nombres) { this.nombres = nombres; }
}

/// <summary>
/// The scene table and what a scene file does: each builder creates the scene's named and tagged
/// objects with the game's scripts on them. Inspector references are then filled in the plainest
/// way: each null public field of an engine type gets a new child object named after the field (a
/// GameObject field gets a GUITexture and a GUIText), each GUITexture its own screen rectangle; other
/// null public fields are left as Unity's serializer leaves them (arrays empty, strings blank).
/// </summary>
public static class Escenas
{
	/// <summary>The scene that the game starts in; no script loads it by name.</summary>
	public const string PRIMERA = "PRESENTACION";

	private static int ranura;

	public static void Registrar()
	{
		foreach (Type t in typeof(Escenas).Assembly.GetTypes())
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				EscenaAttribute a = (EscenaAttribute)Attribute.GetCustomAttribute(m, typeof(EscenaAttribute));
				if (a == null)
					continue;
				MethodInfo constructor = m;
				foreach (string nombre in a.nombres)
					Motor.RegistrarEscena(nombre, delegate
					{
						ranura = 0;
						constructor.Invoke(null, null);
						Rellenar();
					});
			}
	}

	/// <summary>An object of the scene with these scripts on it.</summary>
	public static GameObject Objeto(string nombre, params Type[] scripts)
	{
		GameObject go = new GameObject(nombre);
		foreach (Type t in scripts)
			go.AddComponent(t);
		return go;
	}

	public static GameObject Hijo(GameObject padre, string nombre, params Type[] scripts)
	{
		GameObject go = Objeto(nombre, scripts);
		go.transform.parent = padre.transform;
		return go;
	}

	public static T Script<T>(GameObject go) where T : Component
	{
		return go.GetComponent<T>();
	}

	/// <summary>Gives the script's named array fields n elements, each a child object named field_i.</summary>
	public static void Arrays(Component script, int n, params string[] campos)
	{
		foreach (string campo in campos)
		{
			FieldInfo f = script.GetType().GetField(campo);
			Type tipo = f.FieldType.GetElementType();
			System.Array a = System.Array.CreateInstance(tipo, n);
			for (int i = 0; i < n; i++)
				a.SetValue(Nuevo(tipo, script.gameObject, campo + "_" + i), i);
			f.SetValue(script, a);
		}
	}

	/// <summary>Fills the null public fields of an engine type of every script in the scene.</summary>
	public static void Rellenar()
	{
		foreach (GameObject go in Motor.ObjetosEscena())
			RellenarCampos(go);
		foreach (GameObject go in Motor.ObjetosEscena())
			Rectangulo(go);
	}

	/// <summary>The same for a prefab's object and its children.</summary>
	public static void RellenarArbol(GameObject go)
	{
		RellenarCampos(go);
		foreach (Transform hijo in go.transform)
			RellenarArbol(hijo.gameObject);
		Rectangulo(go);
	}

	private static void RellenarCampos(GameObject go)
	{
		foreach (Component c in Motor.Componentes(go))
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null)
				continue;
			foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.GetValue(mb) == null && !f.IsNotSerialized)
				{
					object valor = Nuevo(f.FieldType, go, f.Name);
					if (valor != null)
						f.SetValue(mb, valor);
				}
		}
	}

	/// <summary>A GUITexture with no rectangle gets its own slot on the screen, so that it can be tapped.</summary>
	private static void Rectangulo(GameObject go)
	{
		GUITexture g = go.GetComponent<GUITexture>();
		if (g != null && g.pixelInset.width == 0f)
		{
			g.pixelInset = new Rect(4 + (ranura % 16) * 50, 4 + (ranura / 16) % 16 * 30, 46, 26);
			ranura++;
		}
	}

	/// <summary>A new asset, or a new child of padre holding a component of that type.</summary>
	private static object Nuevo(Type tipo, GameObject padre, string nombre)
	{
		// As Unity's serializer leaves them: an array empty, a string blank, a serializable class made.
		if (tipo.IsArray)
			return System.Array.CreateInstance(tipo.GetElementType(), 0);
		if (tipo == typeof(string))
			return "";
		if (tipo.Assembly != typeof(GameObject).Assembly)
			return tipo.IsSerializable && !typeof(Component).IsAssignableFrom(tipo) && tipo.GetConstructor(Type.EmptyTypes) != null ? Activator.CreateInstance(tipo) : null;
		if (tipo == typeof(GameObject))
			return Hijo(padre, nombre, typeof(GUITexture), typeof(GUIText));
		if (typeof(Component).IsAssignableFrom(tipo))
		{
			if (tipo == typeof(Component) || tipo.IsAbstract)
				return null;
			GameObject hijo = Hijo(padre, nombre);
			return tipo == typeof(Transform) ? hijo.transform : hijo.AddComponent(tipo);
		}
		if (typeof(UnityEngine.Object).IsAssignableFrom(tipo) && tipo.GetConstructor(Type.EmptyTypes) != null)
		{
			UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(tipo);
			o.name = nombre;
			return o;
		}
		return null;
	}
}
