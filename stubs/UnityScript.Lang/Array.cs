// Stand-in for UnityScript's runtime library (UnityScript.Lang): the growable Array, the
// late-bound Invoke that starts a returned coroutine, and the length extension. Only the
// members the scripts call.
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : CollectionBase
	{
		ArrayList items { get { return InnerList; } }

		public Array(params object[] values) { items.AddRange(values); }

		public object this[int index]
		{
			get { return items[index]; }
			set { while (items.Count <= index) items.Add(null); items[index] = value; }
		}
		public int length { get { return items.Count; } }
		public int Push(object value) { items.Add(value); return items.Count; }
		public System.Array ToBuiltin(System.Type type)
		{
			System.Array result = System.Array.CreateInstance(type, items.Count);
			for (int i = 0; i < items.Count; i++) result.SetValue(items[i], i);
			return result;
		}
	}

	public static class UnityRuntimeServices
	{
		public static object Invoke(object target, string name, object[] args, System.Type scriptBaseType)
		{
			object result = Boo.Lang.Runtime.RuntimeServices.Invoke(target, name, args);
			if (result is IEnumerator && target is UnityEngine.MonoBehaviour)
				((UnityEngine.MonoBehaviour)target).StartCoroutine((IEnumerator)result);
			return result;
		}
	}

	public static class Extensions
	{
		public static int get_length(System.Array array) { return array.Length; }
	}
}
