// Stand-in for the Unity engine (headless, not Unity itself): objects, components, the transform
// hierarchy and the script base classes. The loop that sends the messages is in Motor.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private string nombre = "";
		[NonSerialized] internal bool destruido;

		public virtual string name { get { return nombre; } set { nombre = value; } }

		// A destroyed object compares equal to null and converts to false, as in Unity.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destruido; }

		public static bool operator ==(Object a, Object b)
		{
			bool a_nulo = !a;
			bool b_nulo = !b;
			if (a_nulo || b_nulo)
				return a_nulo && b_nulo;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destruido); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return nombre + " (" + GetType().Name + ")"; }

		public static void Destroy(Object o) { Destroy(o, 0f); }
		public static void Destroy(Object o, float t) { Motor.Destruir(o, t); }

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o is Component ? ((Component)o).gameObject : o as GameObject;
			if (go != null)
				go.transform.raiz.gameObject.persistente = true;
		}

		public static Object Instantiate(Object original, Vector3 posicion, Quaternion rotacion)
		{
			return Motor.Instanciar(original, posicion, rotacion);
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> componentes = new List<Component>();
		[NonSerialized] internal bool persistente;
		[NonSerialized] internal bool es_prefab;
		private bool activo = true;
		private string etiqueta = "Untagged";
		private readonly Transform transform_propio;

		public GameObject() : this("New Game Object") { }

		public GameObject(string nombre)
		{
			name = nombre;
			transform_propio = new Transform();
			transform_propio.objeto = this;
			componentes.Add(transform_propio);
			Motor.Registrar(this);
		}

		public Transform transform { get { return transform_propio; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any string is stored as the tag here. Unity throws a UnityException when the tag is not
		/// defined in the project's tag list.
		/// </summary>
		public string tag { get { return etiqueta; } set { etiqueta = value; } }
		public bool activeSelf { get { return activo; } }

		public bool activeInHierarchy
		{
			get
			{
				Transform padre = transform_propio.parent;
				return activo && !destruido && (padre == null || padre.gameObject.activeInHierarchy);
			}
		}

		public void SetActive(bool valor)
		{
			if (activo == valor)
				return;
			activo = valor;
			Motor.ActualizarActivacion(this);
		}

		public Component AddComponent(Type tipo)
		{
			Component c = (Component)Activator.CreateInstance(tipo);
			c.objeto = this;
			componentes.Add(c);
			Motor.ActualizarActivacion(this);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type tipo)
		{
			foreach (Component c in componentes)
				if (tipo.IsInstanceOfType(c))
					return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(string tipo)
		{
			foreach (Component c in componentes)
				if (c.GetType().Name == tipo)
					return c;
			return null;
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		/// <summary>The first active object of that name in the scene, or null.</summary>
		public static GameObject Find(string nombre)
		{
			// Names are compared whole, so a name containing '/' is matched literally. Unity's
			// GameObject.Find reads '/' as a path through parents.
			foreach (GameObject go in Motor.ObjetosEscena())
				if (go.name == nombre && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string etiqueta)
		{
			GameObject[] encontrados = FindGameObjectsWithTag(etiqueta);
			return encontrados.Length > 0 ? encontrados[0] : null;
		}

		/// <summary>
		/// A tag with no match gives an empty array here, and FindGameObjectWithTag gives null;
		/// this stub never throws. Unity throws a UnityException for a tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string etiqueta)
		{
			List<GameObject> encontrados = new List<GameObject>();
			foreach (GameObject go in Motor.ObjetosEscena())
				if (go.tag == etiqueta && go.activeInHierarchy)
					encontrados.Add(go);
			return encontrados.ToArray();
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject objeto;

		public GameObject gameObject { get { return objeto; } }
		public override string name { get { return objeto.name; } set { objeto.name = value; } }
		public Transform transform { get { return objeto.transform; } }
		public string tag { get { return objeto.tag; } }

		public Component GetComponent(Type tipo) { return objeto.GetComponent(tipo); }
		public T GetComponent<T>() where T : Component { return objeto.GetComponent<T>(); }

		public AudioSource audio { get { return objeto.GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return objeto.GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return objeto.GetComponent<GUITexture>(); } }
		public Light light { get { return objeto.GetComponent<Light>(); } }
		public Renderer renderer { get { return objeto.GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return objeto.GetComponent<Rigidbody>(); } }
	}

	public class Behaviour : Component
	{
		private bool habilitado = true;

		public bool enabled
		{
			get { return habilitado; }
			set
			{
				if (habilitado == value)
					return;
				habilitado = value;
				if (objeto != null)
					Motor.ActualizarActivacion(objeto);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool despierto;
		[NonSerialized] internal bool habilitado_notificado;
		[NonSerialized] internal bool iniciado;

		public Coroutine StartCoroutine(IEnumerator rutina) { return Motor.IniciarCorrutina(this, rutina); }
		public Coroutine StartCoroutine_Auto(IEnumerator rutina) { return Motor.IniciarCorrutina(this, rutina); }

		public static void print(object mensaje) { Debug.Log(mensaje); }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour duenio;
		internal IEnumerator rutina;
		internal bool terminada;
		internal double reanudar_en = -1;
		internal int reanudar_frame;
		internal Coroutine esperando;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float segundos;

		public WaitForSeconds(float segundos) { this.segundos = segundos; }
	}

	public class Transform : Component, IEnumerable
	{
		private Vector3 posicion_local;
		private Quaternion rotacion_local = Quaternion.identity;
		private Vector3 escala_local = Vector3.one;
		[NonSerialized] private Transform padre;
		[NonSerialized] internal readonly List<Transform> hijos = new List<Transform>();

		public Transform parent
		{
			get { return padre; }
			set
			{
				// World position and rotation are kept across the change, but localScale stays as
				// it was, so the world scale can change. Unity's parent setter also adjusts the
				// local scale to keep the world scale.
				Vector3 p = position;
				Quaternion r = rotation;
				if (padre != null)
					padre.hijos.Remove(this);
				padre = value;
				if (padre != null)
					padre.hijos.Add(this);
				position = p;
				rotation = r;
				Motor.ActualizarActivacion(gameObject);
			}
		}

		internal Transform raiz { get { return padre == null ? this : padre.raiz; } }
		public int childCount { get { return hijos.Count; } }
		public Transform GetChild(int i) { return hijos[i]; }
		public IEnumerator GetEnumerator() { return new List<Transform>(hijos).GetEnumerator(); }

		public Vector3 localPosition { get { return posicion_local; } set { posicion_local = value; } }
		public Quaternion localRotation { get { return rotacion_local; } set { rotacion_local = value; } }
		public Vector3 localScale { get { return escala_local; } set { escala_local = value; } }

		private Vector3 escala_global { get { return padre == null ? escala_local : Vector3.Scale(padre.escala_global, escala_local); } }

		public Vector3 position
		{
			get { return padre == null ? posicion_local : padre.TransformPoint(posicion_local); }
			set { posicion_local = padre == null ? value : padre.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return padre == null ? rotacion_local : padre.rotation * rotacion_local; }
			set { rotacion_local = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(p, escala_global); }
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 local = Quaternion.Inverse(rotation) * (p - position);
			Vector3 e = escala_global;
			return new Vector3(local.x / e.x, local.y / e.y, local.z / e.z);
		}

		public void LookAt(Vector3 objetivo) { rotation = Quaternion.LookRotation(objetivo - position); }
		public void Rotate(Vector3 euler) { rotacion_local = rotacion_local * Quaternion.Euler(euler); }
		public void Rotate(Vector3 eje, float angulo) { rotacion_local = rotacion_local * Quaternion.AngleAxis(angulo, eje); }

		public void RotateAround(Vector3 punto, Vector3 eje, float angulo)
		{
			Quaternion q = Quaternion.AngleAxis(angulo, eje);
			position = punto + q * (position - punto);
			rotation = q * rotation;
		}

		/// <summary>A child by name, or a path of names separated by '/'; inactive children too.</summary>
		public Transform Find(string nombre)
		{
			Transform actual = this;
			foreach (string parte in nombre.Split('/'))
			{
				Transform encontrado = null;
				foreach (Transform h in actual.hijos)
					if (h.name == parte)
					{
						encontrado = h;
						break;
					}
				if (encontrado == null)
					return null;
				actual = encontrado;
			}
			return actual;
		}
	}
}
