// Stand-in for the Unity engine (headless, not Unity itself): the value types and the maths that the
// game's scripts call. Real maths, value types as in Unity.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ")"; }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
		public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public Vector3 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1e-5f ? this / m : zero;
			}
		}

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return a + (b - a) * t;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2); }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		// Unity's order: z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
		}

		public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }

		public static Quaternion AngleAxis(float angulo, Vector3 eje)
		{
			eje = eje.normalized;
			double medio = angulo * Mathf.Deg2Rad * 0.5;
			float s = (float)Math.Sin(medio);
			return new Quaternion(eje.x * s, eje.y * s, eje.z * s, (float)Math.Cos(medio));
		}

		public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }

		public static Quaternion LookRotation(Vector3 adelante)
		{
			if (adelante.magnitude < 1e-6f)
				return identity;
			adelante = adelante.normalized;
			float guinada = (float)Math.Atan2(adelante.x, adelante.z) * Mathf.Rad2Deg;
			float cabeceo = -(float)Math.Asin(Mathf.Clamp(adelante.y, -1f, 1f)) * Mathf.Rad2Deg;
			return Euler(cabeceo, guinada, 0f);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float coseno = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (coseno < 0f)
			{
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				coseno = -coseno;
			}
			if (coseno > 0.9995f)
				return Lerp(a, b, t);
			double angulo = Math.Acos(coseno);
			float wa = (float)(Math.Sin((1 - t) * angulo) / Math.Sin(angulo));
			float wb = (float)(Math.Sin(t * angulo) / Math.Sin(angulo));
			return new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		}

		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			if (a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0f)
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
			Quaternion q = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float m = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / m, q.y / m, q.z / m, q.w / m);
		}

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 adelante = this * Vector3.forward;
				Vector3 arriba = this * Vector3.up;
				float cabeceo = -(float)Math.Asin(Mathf.Clamp(adelante.y, -1f, 1f)) * Mathf.Rad2Deg;
				float guinada;
				float alabeo;
				if (Math.Abs(adelante.y) < 0.9999f)
				{
					guinada = (float)Math.Atan2(adelante.x, adelante.z) * Mathf.Rad2Deg;
					Quaternion sinAlabeo = Euler(cabeceo, guinada, 0f);
					Vector3 arribaSinAlabeo = sinAlabeo * Vector3.up;
					Vector3 derechaSinAlabeo = sinAlabeo * Vector3.right;
					alabeo = (float)Math.Atan2(-Vector3.Dot(arriba, derechaSinAlabeo), Vector3.Dot(arriba, arribaSinAlabeo)) * Mathf.Rad2Deg;
				}
				else
				{
					Vector3 derecha = this * Vector3.right;
					guinada = (float)Math.Atan2(-derecha.z, derecha.x) * Mathf.Rad2Deg;
					alabeo = 0f;
				}
				return new Vector3(Angulo360(cabeceo), Angulo360(guinada), Angulo360(alabeo));
			}
		}

		private static float Angulo360(float a)
		{
			a %= 360f;
			return a < 0f ? a + 360f : a;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0f) * Inverse(q);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = (float)(Math.PI / 180.0);
		public const float Rad2Deg = (float)(180.0 / Math.PI);

		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Clamp01(float f) { return Clamp(f, 0f, 1f); }

		public static float Clamp(float f, float min, float max)
		{
			if (f < min) return min;
			if (f > max) return max;
			return f;
		}

		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		public static float SmoothDampAngle(float actual, float objetivo, ref float velocidad, float tiempo)
		{
			float diferencia = (objetivo - actual) % 360f;
			if (diferencia > 180f) diferencia -= 360f;
			if (diferencia < -180f) diferencia += 360f;
			return SmoothDamp(actual, actual + diferencia, ref velocidad, tiempo);
		}

		private static float SmoothDamp(float actual, float objetivo, ref float velocidad, float tiempo)
		{
			float dt = Time.deltaTime;
			if (dt <= 0f)
				return actual;
			tiempo = Math.Max(0.0001f, tiempo);
			float omega = 2f / tiempo;
			float x = omega * dt;
			float exp = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float cambio = actual - objetivo;
			float temp = (velocidad + omega * cambio) * dt;
			velocidad = (velocidad - omega * temp) * exp;
			return objetivo + (cambio + temp) * exp;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color grey { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
		public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 p) { return p.x >= x && p.x <= x + width && p.y >= y && p.y <= y + height; }
	}

	public static class Random
	{
		private static System.Random generador = new System.Random();

		// The host may fix the seed so that a run can be repeated.
		public static void InitState(int semilla) { generador = new System.Random(semilla); }

		public static int Range(int min, int max) { return max <= min ? min : generador.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)generador.NextDouble() * (max - min); }
	}
}
