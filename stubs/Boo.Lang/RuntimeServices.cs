// Stand-in for Boo.Lang's runtime services, which the compiled UnityScript calls for its
// late-bound operations; Boo.Lang is not served by any package registry here. Plain reflection
// and conversion, only the members the scripts call.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy;

		public static object GetProperty(object target, string name)
		{
			Type t = target.GetType();
			PropertyInfo p = t.GetProperty(name, Members);
			if (p != null) return p.GetValue(target, null);
			FieldInfo f = t.GetField(name, Members);
			if (f != null) return f.GetValue(target);
			throw new MissingMemberException(t.Name, name);
		}

		public static object SetProperty(object target, string name, object value)
		{
			Type t = target.GetType();
			PropertyInfo p = t.GetProperty(name, Members);
			if (p != null) { p.SetValue(target, Coerce(value, p.PropertyType), null); return value; }
			FieldInfo f = t.GetField(name, Members);
			if (f != null) { f.SetValue(target, Coerce(value, f.FieldType)); return value; }
			throw new MissingMemberException(t.Name, name);
		}

		public static object Invoke(object target, string name, object[] args)
		{
			// This stub takes the first method with the right parameter count and coerces the
			// arguments to it. Boo's runtime chooses among overloads by the argument types.
			foreach (MethodInfo m in target.GetType().GetMethods(Members))
				if (m.Name == name && m.GetParameters().Length == args.Length)
				{
					ParameterInfo[] ps = m.GetParameters();
					object[] converted = new object[args.Length];
					for (int i = 0; i < args.Length; i++) converted[i] = Coerce(args[i], ps[i].ParameterType);
					return m.Invoke(target, converted);
				}
			throw new MissingMethodException(target.GetType().Name, name);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (value is IConvertible && (toType.IsPrimitive || toType.IsEnum)) return Convert.ChangeType(value, toType.IsEnum ? Enum.GetUnderlyingType(toType) : toType);
			return value;
		}

		static bool IsNumber(object o) { return o is IConvertible && !(o is string) && !(o is bool) && !(o is char) && o.GetType().IsPrimitive; }

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == rhs) return true;
			if (lhs == null) return rhs.Equals(null);
			if (rhs == null) return lhs.Equals(null);
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		public static int UnboxInt32(object value) { return Convert.ToInt32(value); }

		public static int NormalizeArrayIndex(Array array, int index) { return index < 0 ? index + array.Length : index; }
	}
}
