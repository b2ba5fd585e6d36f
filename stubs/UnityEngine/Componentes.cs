// Stand-in for the Unity engine (headless, not Unity itself): the built-in components and assets that
// the game's scripts use. Nothing is drawn or heard: they keep the values the scripts give them.
// The physics solver is not rebuilt either: the host sets velocities and the ground under the wheels
// and delivers triggers and collisions (Motor.EnviarMensaje).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
	}

	/// <summary>A blank clip, short, so that waits on its length end.</summary>
	public class AudioClip : Object
	{
		public float length { get { return 0.1f; } }
	}

	public class GUIElement : Behaviour
	{
		/// <summary>True when the point lies in the element's screen rectangle, as in Unity, whether the
		/// element is shown or not (scripts test activeInHierarchy themselves where it matters).</summary>
		public bool HitTest(Vector3 punto)
		{
			return RectanguloPantalla().Contains(punto);
		}

		/// <summary>The element's rectangle in pixels: its position in viewport units times the screen size, plus its inset.</summary>
		public virtual Rect RectanguloPantalla()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width, p.y * Screen.height, 0f, 0f);
		}
	}

	public class GUITexture : GUIElement
	{
		private Color color_textura = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		private Rect inset;

		public Color color { get { return color_textura; } set { color_textura = value; } }
		public Rect pixelInset { get { return inset; } set { inset = value; } }
		public Texture texture { get; set; }

		public override Rect RectanguloPantalla()
		{
			Rect r = base.RectanguloPantalla();
			return new Rect(r.x + inset.x, r.y + inset.y, inset.width, inset.height);
		}
	}

	public class GUIText : GUIElement
	{
		private string texto = "";
		private Color color_texto = Color.white;
		private Vector2 desplazamiento;

		public string text { get { return texto; } set { texto = value; } }
		public Color color { get { return color_texto; } set { color_texto = value; } }
		public int fontSize { get; set; }
		public Vector2 pixelOffset { get { return desplazamiento; } set { desplazamiento = value; } }
	}

	public class AudioSource : Behaviour
	{
		private AudioClip clip_fuente = new AudioClip();
		private float volumen = 1f;
		private float tono = 1f;

		public AudioClip clip { get { return clip_fuente; } set { clip_fuente = value; } }
		public bool isPlaying { get; private set; }
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; }
		public float pitch { get { return tono; } set { tono = value; } }
		public float volume { get { return volumen; } set { volumen = Mathf.Clamp01(value); } }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumen) { }
	}

	public static class AudioListener
	{
		private static float volumen = 1f;

		public static float volume { get { return volumen; } set { volumen = value; } }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float farClipPlane { get; set; }
		public float nearClipPlane { get; set; }
		public float orthographicSize { get; set; }
		public Rect pixelRect { get; set; }

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Motor.ObjetosEscena())
				{
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled && go.activeInHierarchy && go.tag == "MainCamera")
						return c;
				}
				return null;
			}
		}

		/// <summary>Pixels from the bottom-left of the screen; z is the distance in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 punto)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (punto - transform.position);
			float mitad = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float z = Math.Abs(local.z) < 1e-5f ? 1e-5f : local.z;
			float x = Screen.width * 0.5f + local.x / (z * mitad) * Screen.height * 0.5f;
			float y = Screen.height * 0.5f + local.y / (z * mitad) * Screen.height * 0.5f;
			return new Vector3(x, y, local.z);
		}
	}

	public enum LightShadows { None, Hard, Soft }

	public class Light : Behaviour
	{
		public float intensity { get; set; }
		public LightShadows shadows { get; set; }
	}

	public class Renderer : Component
	{
		public Material material { get; set; }
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission { get; set; }
		public float startSpeed { get; set; }
	}

	public class Collider : Component
	{
		private bool habilitado = true;

		public bool enabled { get { return habilitado; } set { habilitado = value; } }
	}

	public struct WheelFrictionCurve
	{
		public float extremumSlip { get; set; }
		public float extremumValue { get; set; }
		public float asymptoteSlip { get; set; }
		public float asymptoteValue { get; set; }
		public float stiffness { get; set; }
	}

	public struct WheelHit
	{
		public Collider collider { get; set; }
		public float sidewaysSlip { get; set; }
	}

	public class WheelCollider : Collider
	{
		private float radio = 0.4f;
		private WheelFrictionCurve friccion_longitudinal;
		private WheelFrictionCurve friccion_lateral;

		public float motorTorque { get; set; }
		public float brakeTorque { get; set; }
		public float steerAngle { get; set; }
		public float suspensionDistance { get; set; }
		public Vector3 center { get; set; }
		public float radius { get { return radio; } set { radio = value; } }
		public WheelFrictionCurve forwardFriction { get { return friccion_longitudinal; } set { friccion_longitudinal = value; } }
		public WheelFrictionCurve sidewaysFriction { get { return friccion_lateral; } set { friccion_lateral = value; } }

		/// <summary>Set by the host, which plays the solver: the collider the wheel stands on (null: in the
		/// air) and the wheel's sideways slip.</summary>
		public Collider suelo { get; set; }
		public float deslizamiento_lateral { get; set; }

		/// <summary>Turns a minute, from the forward speed of the car's body.</summary>
		public float rpm
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
					if (rb != null)
						return Vector3.Dot(rb.velocity, t.forward) / (2f * Mathf.PI * radio) * 60f;
				}
				return 0f;
			}
		}

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit();
			if (suelo == null)
				return false;
			hit.collider = suelo;
			hit.sidewaysSlip = deslizamiento_lateral;
			return true;
		}
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	/// <summary>No solver integrates forces here: the host sets the velocity, as the solver would.</summary>
	public class Rigidbody : Component
	{
		private Vector3 velocidad;

		public Vector3 velocity { get { return velocidad; } set { velocidad = value; } }
		public Vector3 centerOfMass { get; set; }
		public RigidbodyConstraints constraints { get; set; }
		public float drag { get; set; }

		public void AddForce(Vector3 fuerza, ForceMode modo) { }
		public void AddExplosionForce(float fuerza, Vector3 centro, float radio, float elevacion) { }
	}

	public struct RaycastHit
	{
		public Collider collider { get; set; }
		public Vector3 point { get; set; }
	}

	public struct ContactPoint
	{
		public Vector3 point { get; set; }
	}

	/// <summary>What a collision message carries; the host builds it.</summary>
	public class Collision
	{
		public GameObject gameObject { get; set; }
		public Vector3 relativeVelocity { get; set; }
		public ContactPoint[] contacts { get; set; }
	}

	public static class Physics
	{
		public static void IgnoreLayerCollision(int capa1, int capa2, bool ignorar) { }

		/// <summary>The enabled colliders of active objects within the radius.</summary>
		public static Collider[] OverlapSphere(Vector3 centro, float radio)
		{
			List<Collider> encontrados = new List<Collider>();
			foreach (GameObject go in Motor.ObjetosEscena())
				if (go.activeInHierarchy && Vector3.Distance(go.transform.position, centro) <= radio)
					foreach (Component c in go.componentes)
						if (c is Collider && ((Collider)c).enabled)
							encontrados.Add((Collider)c);
			return encontrados.ToArray();
		}

		// No solver, so no scene geometry: a ray hits nothing.
		public static bool Raycast(Vector3 origen, Vector3 direccion, out RaycastHit hit, float distancia)
		{
			hit = new RaycastHit();
			return false;
		}

		public static bool Raycast(Vector3 origen, Vector3 direccion, out RaycastHit hit, float distancia, int capas)
		{
			return Raycast(origen, direccion, out hit, distancia);
		}
	}

	public enum FogMode { Linear, Exponential, ExponentialSquared }

	public static class RenderSettings
	{
		public static Color ambientLight { get; set; }
		public static bool fog { get; set; }
		public static Color fogColor { get; set; }
		public static float fogDensity { get; set; }
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; }
		public static FogMode fogMode { get; set; }
		public static Material skybox { get; set; }
	}

	// Editor-only drawing.
	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawLine(Vector3 desde, Vector3 hasta) { }
	}
}
