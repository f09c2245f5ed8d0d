// Stand-in for the game engine's Instantiate and serialization: copies an object tree, its
// components and their serializable fields.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Instantiation
	{
		internal static Object Copy(Object original, Action<GameObject> place)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			bool wasAssets = Engine.makingAssets;
			Engine.makingAssets = false;
			GameObject root;
			try { root = CopyTree(source, null, map); }
			finally { Engine.makingAssets = wasAssets; }
			root.name = source.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			if (place != null) place(root);
			Engine.AwakeSubtree(root);
			return original is GameObject ? root : map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			copy.activeSelfFlag = source.activeSelfFlag;
			Transform st = source.transform, ct = copy.transform;
			ct.SetParentLocal(parent);
			ct.localPosition = st.localPosition; ct.localRotation = st.localRotation; ct.localScale = st.localScale;
			map[source] = copy; map[st] = ct;
			foreach (Component c in source.components.Skip(1))
			{
				var nc = (Component)Activator.CreateInstance(c.GetType());
				nc.gameObject = copy;
				copy.components.Add(nc);
				map[c] = nc;
			}
			foreach (Transform child in st) CopyTree(child.gameObject, ct, map);
			return copy;
		}

		internal static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsInitOnly && !f.IsNotSerialized)
						yield return f;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(from.GetType()))
			{
				object value = f.GetValue(from);
				if (Copyable(f.FieldType)) f.SetValue(to, CopyValue(value, map));
			}
		}

		static bool Copyable(Type t)
		{
			if (t.IsArray) return Copyable(t.GetElementType());
			return t.IsPrimitive || t.IsEnum || t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
				|| t == typeof(GUIStyle) || (t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t.Namespace != "UnityScript.Lang");
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value == null) return null;
			Object o = value as Object;
			if (o != null) { Object mapped; return map.TryGetValue(o, out mapped) ? mapped : o; }
			Array a = value as Array;
			if (a != null)
			{
				Array na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) na.SetValue(CopyValue(a.GetValue(i), map), i);
				return na;
			}
			if (value is GUIStyle) return new GUIStyle((GUIStyle)value);
			// A [Serializable] class is rebuilt from its public and [SerializeField] fields only,
			// so a List<T> field comes out as a new empty list, whereas Unity copies the list's
			// elements.
			if (value.GetType().IsClass && !(value is string))
			{
				object copy = Activator.CreateInstance(value.GetType());
				foreach (FieldInfo f in SerializedFields(value.GetType())) f.SetValue(copy, CopyValue(f.GetValue(value), map));
				return copy;
			}
			return value;
		}

		/// <summary>A new component's null GUIStyle or [Serializable] fields are filled, as the engine's serializer does.</summary>
		internal static void FillDefaults(Component c)
		{
			if (!(c is MonoBehaviour)) return;
			foreach (FieldInfo f in SerializedFields(c.GetType()))
			{
				if (f.GetValue(c) != null) continue;
				Type t = f.FieldType;
				if (t == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
				else if (t.IsClass && t != typeof(object) && !typeof(Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false)
					&& t.Namespace != "UnityScript.Lang" && t.GetConstructor(Type.EmptyTypes) != null)
					f.SetValue(c, Activator.CreateInstance(t));
			}
		}
	}
}
