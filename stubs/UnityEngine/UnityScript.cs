// Stand-in for Unity's UnityScript runtime (UnityScript.Lang, Boo.Lang.Runtime), which the scripts that
// were converted from UnityScript still import: only what they call.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	/// <summary>UnityScript's growable array of objects.</summary>
	public class Array
	{
		private readonly ArrayList elementos;

		public Array(int longitud)
		{
			elementos = new ArrayList(new object[longitud]);
		}

		public object this[int i]
		{
			get { return elementos[i]; }
			set { elementos[i] = value; }
		}

		public int length { get { return elementos.Count; } }

		public void Sort() { elementos.Sort(); }

		/// <summary>A typed .NET array of the same length; empty slots get the type's default value.</summary>
		public System.Array ToBuiltin(Type tipo)
		{
			System.Array resultado = System.Array.CreateInstance(tipo, elementos.Count);
			for (int i = 0; i < elementos.Count; i++)
				if (elementos[i] != null)
					resultado.SetValue(tipo.IsInstanceOfType(elementos[i]) ? elementos[i] : Convert.ChangeType(elementos[i], tipo), i);
			return resultado;
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object valor, Type tipo)
		{
			if (valor == null || tipo.IsInstanceOfType(valor))
				return valor;
			return tipo == typeof(string) ? valor.ToString() : Convert.ChangeType(valor, tipo);
		}

		public static string op_Addition(string a, object b) { return a + b; }
	}
}
