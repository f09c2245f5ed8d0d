// Stand-in for the game engine's assets and built-in components (audio, textures, materials,
// renderers, lights, animation, particles, GUI textures and texts, cameras): each holds its state;
// nothing is drawn or heard. Headless; see ENGINE.md.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length = 1;
		public AudioClip() { }
		public AudioClip(string name) { this.name = name; }
	}

	public class Texture : Object
	{
		public int width = 64, height = 64;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, string name) : this(width, height) { this.name = name; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset, mainTextureScale = new Vector2(1, 1);
		public Material() { }
		public Material(string name) { this.name = name; }
		public Material(Material other) { name = other.name; color = other.color; mainTexture = other.mainTexture; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1;
		public bool loop, mute, playOnAwake = true;
		public bool isPlaying;
		/// <summary>Every clip this source was asked to play once, in order.</summary>
		public List<string> oneShots = new List<string>();
		/// <summary>Every clip played at a point, in order.</summary>
		public static List<string> PlayedAtPoint = new List<string>();
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip c) { PlayOneShot(c, 1); }
		public void PlayOneShot(AudioClip c, float volumeScale) { oneShots.Add(c == null ? "" : c.name); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { PlayClipAtPoint(c, position, 1); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { PlayedAtPoint.Add(c == null ? "" : c.name); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial = new Material("material");
		bool ownMaterial;
		/// <summary>This renderer's own copy of the shared material, made on first use.</summary>
		public Material material
		{
			get { if (!ownMaterial) { sharedMaterial = new Material(sharedMaterial); ownMaterial = true; } return sharedMaterial; }
			set { sharedMaterial = value; ownMaterial = true; }
		}
		public Material[] materials { get { return new[] { material }; } set { material = value[0]; } }
	}
	public class MeshRenderer : Renderer { }

	public class Light : Behaviour
	{
		public float intensity = 1, range = 10;
		public Color color = Color.white;
	}

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

	public class AnimationState
	{
		public string name;
		public float time, speed = 1, weight = 1, length = 1;
		public float normalizedSpeed { get { return speed / length; } set { speed = value * length; } }
		public bool enabled;
		public int layer;
		public WrapMode wrapMode;
		public float normalizedTime { get { return time / length; } set { time = value * length; } }
	}

	/// <summary>Clips are known by name only; a clip that was never named is made on first use, 1 s long.</summary>
	public class Animation : Behaviour
	{
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		public List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string clip]
		{
			get
			{
				AnimationState s = states.FirstOrDefault(x => x.name == clip);
				if (s == null) states.Add(s = new AnimationState { name = clip });
				return s;
			}
		}
		public bool isPlaying { get { return states.Any(s => s.enabled); } }
		public bool IsPlaying(string clip) { return this[clip].enabled; }
		public bool Play() { return states.Count > 0 && Play(states[0].name); }
		public bool Play(string clip) { return Play(clip, PlayMode.StopSameLayer); }
		public bool Play(string clip, PlayMode mode)
		{
			AnimationState s = this[clip];
			foreach (AnimationState o in states) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) o.enabled = false;
			s.enabled = true; s.time = 0;
			return true;
		}
		public void CrossFade(string clip) { Play(clip); }
		public void CrossFade(string clip, float fade) { Play(clip); }
		public void CrossFade(string clip, float fade, PlayMode mode) { Play(clip, mode); }
		public void Blend(string clip) { this[clip].enabled = true; }
		public void Blend(string clip, float weight) { this[clip].enabled = true; }
		public void PlayQueued(string clip) { Play(clip); }
		public void Stop() { foreach (AnimationState s in states) s.enabled = false; }
		public void Stop(string clip) { this[clip].enabled = false; }
		public void Rewind(string clip) { this[clip].time = 0; }
		public void Sample() { }

		internal void Advance(float dt)
		{
			if (!enabled) return;
			foreach (AnimationState s in states.Where(x => x.enabled))
			{
				s.time += dt * s.speed;
				WrapMode w = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
				if (s.time >= s.length && (w == WrapMode.Default || w == WrapMode.Once)) { s.enabled = false; s.time = 0; }
			}
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true, enabled = true;
		public float minSize = 0.1f, maxSize = 0.1f, minEnergy = 1, maxEnergy = 1, minEmission = 10, maxEmission = 10;
		public int emitted;
		public void Emit() { emitted++; }
		public void Emit(int count) { emitted += count; }
		public void ClearParticles() { emitted = 0; }
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = Color.gray;
		public Rect pixelInset;
		public bool HitTest(Vector3 screenPosition) { return pixelInset.Contains(screenPosition); }
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Material material = new Material("font");
		public Vector2 pixelOffset;
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000, depth;
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }

		/// <summary>The first enabled camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get { return Engine.LiveObjects().Where(g => g.tag == "MainCamera").Select(g => g.camera).FirstOrDefault(c => c != null && c.enabled); }
		}
		public static Camera[] allCameras
		{
			get { return Engine.LiveObjects().Select(g => g.camera).Where(c => c != null && c.enabled).ToArray(); }
		}

		float Tan { get { return Mathf.Sin(fieldOfView * 0.5f * Mathf.Deg2Rad) / Mathf.Cos(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

		/// <summary>Screen point (origin bottom left) to a ray from the camera.</summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			float nx = (p.x / Screen.width) * 2 - 1, ny = (p.y / Screen.height) * 2 - 1;
			Vector3 local = new Vector3(nx * Tan * aspect, ny * Tan, 1);
			return new Ray(transform.position, transform.TransformDirection(local));
		}
		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			if (l.z == 0) l.z = 1e-5f;
			float nx = l.x / (l.z * Tan * aspect), ny = l.y / (l.z * Tan);
			return new Vector3((nx + 1) * 0.5f * Screen.width, (ny + 1) * 0.5f * Screen.height, l.z);
		}
	}
}
