// Stand-in for the game engine's assets and built-in components (audio, textures, materials,
// renderers, lights, animation, particles, GUI textures and texts, cameras): each holds its state;
// nothing is drawn or heard. Headless.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class Texture : Object
	{
		public int width = 64, height = 64;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height, string name) { this.width = width; this.height = height; this.name = name; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Material(string name) { this.name = name; }
		public Material(Material other) { name = other.name; mainTexture = other.mainTexture; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;
		/// <summary>Every clip this source was asked to play once, in order.</summary>
		public List<string> oneShots = new List<string>();
		/// <summary>Every clip played at a point, in order.</summary>
		public static List<string> PlayedAtPoint = new List<string>();
		public void Play() { isPlaying = clip != null; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip c) { oneShots.Add(c == null ? "" : c.name); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { PlayedAtPoint.Add(c == null ? "" : c.name); }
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
		}
	}
	public class MeshRenderer : Renderer { }

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class AnimationState
	{
		public string name;
		public bool enabled;
		public float normalizedSpeed = 1;
	}

	/// <summary>Clips are known by name only; a clip that was never named is made on first use.
	/// Playing one marks it, and only it, as playing.</summary>
	public class Animation : Behaviour
	{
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
		public void Play(string clip)
		{
			AnimationState s = this[clip];
			foreach (AnimationState o in states) o.enabled = o == s;
		}
		public void Stop(string clip) { this[clip].enabled = false; }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public class GUIText : GUIElement
	{
		public string text = "";
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, farClipPlane = 1000;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		/// <summary>The first enabled camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get { return Engine.LiveObjects().Where(g => g.tag == "MainCamera").Select(g => g.camera).FirstOrDefault(c => c != null && c.enabled); }
		}
		public static Camera[] allCameras
		{
			get { return Engine.LiveObjects().Select(g => g.camera).Where(c => c != null && c.enabled).ToArray(); }
		}

		float Tan { get { return (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }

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
