// Stand-in for Unity's UnityScript runtime (UnityScript.Lang), whose growable array two scripts still
// use: only what they call.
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

		public void Sort() { elementos.Sort(); }
	}
}
