// Stand-in for the game engine's player loop: the objects of the loaded scene, the frame
// (FixedUpdate, mouse, Start, Update, coroutines, OnGUI, destroys, level loads) on virtual time,
// and the host's side of it (building scenes, prefabs, the log). Headless.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> pendingDestroys = new List<KeyValuePair<Object, float>>();
		static List<Component> pendingAwakes;
		internal static bool makingAssets;
		static int pendingLevel = -1;
		internal static int frame;
		static float fixedTime;

		/// <summary>Builds scene N (the host's scene table); set by the start.</summary>
		public static Action<int> SceneBuilder = n => { };
		/// <summary>Every log line, in order; also written to standard output when Echo is on.</summary>
		public static readonly List<string> Log = new List<string>();
		public static bool Echo = true;
		public static bool QuitRequested;

		/// <summary>Forgets every object and all state: a fresh engine.</summary>
		public static void Reset()
		{
			objects.Clear(); pendingDestroys.Clear(); Log.Clear();
			Coroutine.all.Clear();
			pendingLevel = -1; frame = 0; fixedTime = 0; QuitRequested = false;
			Time.Reset(); Input.Clear(); GUI.Reset(); Physics.Reset(); AudioSource.PlayedAtPoint.Clear();
			Application.loadedLevel = 0; Screen.lockCursor = false;
		}

		internal static void Write(string line)
		{
			Log.Add(line);
			if (Echo) Console.WriteLine(line);
		}

		/// <summary>Makes objects that are assets (prefabs): outside the scene, not found, not run.</summary>
		public static T MakeAsset<T>(Func<T> make)
		{
			bool was = makingAssets; makingAssets = true;
			try { return make(); } finally { makingAssets = was; }
		}

		internal static void Register(GameObject go) { objects.Add(go); }
		internal static IEnumerable<GameObject> LiveObjects() { return objects.Where(g => g.Live); }
		internal static IEnumerable<MonoBehaviour> LiveBehaviours()
		{
			return objects.ToList().Where(g => g.Live).SelectMany(g => g.components.ToList()).OfType<MonoBehaviour>();
		}
		static bool Runs(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.Live; }

		internal static void AwakeComponent(Component c)
		{
			if (c.awoken) return;
			if (pendingAwakes != null) { pendingAwakes.Add(c); return; }
			c.awoken = true;
			if (c is MonoBehaviour) Messages.Call((MonoBehaviour)c, "Awake");
		}
		internal static void AwakeSubtree(GameObject go)
		{
			if (go.isAsset || !go.activeInHierarchy) return;
			foreach (GameObject g in go.Subtree(false).ToList())
				foreach (Component c in g.components.ToList()) AwakeComponent(c);
		}

		/// <summary>Loads scene N now: every object not kept is destroyed, then the builder runs;
		/// Awake runs once the whole scene is built.</summary>
		public static void LoadLevel(int n)
		{
			pendingLevel = -1;
			foreach (GameObject g in objects.ToList())
				if (!g.isAsset && g.transform.parent == null && !g.keptOnLoad) DestroyNow(g);
			Application.loadedLevel = n;
			Write("scene " + n);
			pendingAwakes = new List<Component>();
			try { SceneBuilder(n); }
			finally
			{
				List<Component> awakes = pendingAwakes;
				pendingAwakes = null;
				foreach (Component c in awakes) if (!c.destroyed && c.gameObject.activeInHierarchy) AwakeComponent(c);
			}
		}
		internal static void RequestLevel(int n) { pendingLevel = n; }

		internal static void ScheduleDestroy(Object o, float delay)
		{
			pendingDestroys.Add(new KeyValuePair<Object, float>(o, Time.time + delay));
		}
		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			o.destroyed = true;
			Component c = o as Component;
			if (c != null)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = (GameObject)o;
			foreach (Transform child in go.transform) DestroyNow(child.gameObject);
			foreach (Component comp in go.components) comp.destroyed = true;
			go.transform.SetParentLocal(null);
			objects.Remove(go);
		}

		/// <summary>Runs one frame of 1/60 s real time.</summary>
		public static void Frame()
		{
			frame++;
			Time.Advance();
			for (float now = Time.time; fixedTime + Time.fixedDeltaTime <= now; Time.fixedStepTime = -1)
			{
				fixedTime += Time.fixedDeltaTime;
				Time.fixedStepTime = fixedTime;
				// FixedUpdate runs here for a behaviour whose Start has not yet run, because Start
				// is called further down this frame; Unity calls Start before a script's first
				// FixedUpdate.
				foreach (MonoBehaviour b in LiveBehaviours()) if (Runs(b)) Messages.Call(b, "FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
			}
			if (Input.GetMouseButtonDown(0)) Physics.SendMouseDown();
			foreach (MonoBehaviour b in LiveBehaviours())
				if (Runs(b) && !b.started) { b.started = true; Messages.Call(b, "Start"); }
			foreach (MonoBehaviour b in LiveBehaviours()) if (Runs(b) && b.started) Messages.Call(b, "Update");
			Coroutine.StepAll();
			GUI.BeginFrame();
			foreach (MonoBehaviour b in LiveBehaviours())
				if (Runs(b)) { GUI.BeginBehaviour(); Messages.Call(b, "OnGUI"); }
			GUI.EndFrame();
			foreach (var d in pendingDestroys.Where(d => d.Value <= Time.time).ToList())
			{
				pendingDestroys.Remove(d);
				DestroyNow(d.Key);
			}
			if (pendingLevel >= 0) LoadLevel(pendingLevel);
			Input.EndFrame();
		}

		/// <summary>Runs frames for the given seconds of real time.</summary>
		public static void Wait(float seconds)
		{
			for (int i = 0, n = (int)Math.Round(seconds * 60); i < n && !QuitRequested; i++) Frame();
		}
	}

	internal static class Messages
	{
		static readonly Dictionary<string, MethodInfo> cache = new Dictionary<string, MethodInfo>();

		internal static MethodInfo Find(Type type, string name, int args)
		{
			string key = type.FullName + ":" + name + ":" + args;
			MethodInfo found;
			if (cache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				var candidates = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethod).ToList();
				found = candidates.FirstOrDefault(m => m.GetParameters().Length == args) ?? candidates.FirstOrDefault();
			}
			cache[key] = found;
			return found;
		}

		internal static object Convert(object value, Type to)
		{
			if (value == null || to.IsInstanceOfType(value)) return value;
			if (value is IConvertible && (to.IsPrimitive || to == typeof(decimal))) return System.Convert.ChangeType(value, to);
			return value;
		}

		/// <summary>Calls the behaviour's method of that name; a returned IEnumerator is started as a coroutine.</summary>
		internal static bool Call(MonoBehaviour b, string name, object value = null, bool hasValue = false)
		{
			MethodInfo m = Find(b.GetType(), name, hasValue ? 1 : 0);
			if (m == null) return false;
			ParameterInfo[] ps = m.GetParameters();
			object[] args = ps.Length == 0 ? null : new[] { Convert(value, ps[0].ParameterType) };
			object result;
			try { result = m.Invoke(b, args); }
			catch (TargetInvocationException e) { LogException(e.InnerException, b, name); return true; }
			if (result is IEnumerator) Coroutine.Start(b, (IEnumerator)result, name);
			return true;
		}

		/// <summary>A script's exception is logged, as the engine does, and the frame goes on.</summary>
		internal static void LogException(Exception e, MonoBehaviour b, string name)
		{
			Engine.Write(e.GetType().Name + ": " + e.Message + " (" + b.GetType().Name + "." + (name ?? "coroutine") + ")");
		}

		internal static void Send(IEnumerable<GameObject> targets, string name, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (GameObject g in targets.ToList())
			{
				if (g.destroyed || !g.activeInHierarchy) continue;
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList())
					if (!b.destroyed && Call(b, name, value, value != null)) received = true;
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		internal static IEnumerator CallLater(MonoBehaviour b, string name, float delay)
		{
			yield return new WaitForSeconds(delay);
			Call(b, name);
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForFixedUpdate : YieldInstruction { }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal static readonly List<Coroutine> all = new List<Coroutine>();
		readonly MonoBehaviour owner;
		readonly string name;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal bool done;
		float resumeAt = -1;
		Coroutine waitingFor;
		int lastFrame;

		Coroutine(MonoBehaviour owner, IEnumerator routine, string name)
		{
			this.owner = owner; this.name = name; stack.Push(routine);
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var c = new Coroutine(owner, routine, name) { lastFrame = Engine.frame };
			all.Add(c);
			c.Step();
			return c;
		}

		internal static void Stop(MonoBehaviour owner, string name)
		{
			foreach (Coroutine c in all)
				if (c.owner == owner && (name == null || c.name == name)) c.done = true;
		}

		internal static void StepAll()
		{
			foreach (Coroutine c in all.ToList())
			{
				if (c.done || c.lastFrame == Engine.frame) continue;
				c.lastFrame = Engine.frame;
				c.Step();
			}
			all.RemoveAll(c => c.done);
		}

		void Step()
		{
			while (!done)
			{
				if (owner.destroyed || !owner.gameObject.activeInHierarchy) { done = true; return; }
				if (resumeAt >= 0 && Time.time < resumeAt) return;
				resumeAt = -1;
				if (waitingFor != null && !waitingFor.done) return;
				waitingFor = null;
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Messages.LogException(e, owner, name); done = true; return; }
				if (!more)
				{
					stack.Pop();
					if (stack.Count == 0) done = true;
					continue;
				}
				object y = top.Current;
				if (y is WaitForSeconds) { resumeAt = Time.time + ((WaitForSeconds)y).seconds; return; }
				if (y is Coroutine) { waitingFor = (Coroutine)y; return; }
				if (y is IEnumerator) { stack.Push((IEnumerator)y); continue; }
				// Any other yielded value resumes at the next frame's coroutine step. That
				// includes null, WaitForFixedUpdate and WaitForEndOfFrame. Unity instead resumes
				// WaitForFixedUpdate after the next fixed step, and WaitForEndOfFrame at the end
				// of the current frame.
				return;
			}
		}
	}
}
