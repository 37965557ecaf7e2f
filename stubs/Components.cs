// Engine stand-in: the built-in components the scripts use. No physics simulation, no rendering,
// no sound: each keeps its state, and the few rules the scripts rely on (line casts against box
// colliders, visibility in a camera's view, animation lengths) are computed plainly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		public bool isTrigger;
	}

	// A world-aligned box around the transform's position (the stand-in ignores rotation).
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		/// <summary>
		/// Unity's bounds also follow the transform's scale; this one uses size unscaled.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position + center, size); } }
	}
	public class CapsuleCollider : Collider { }

	// Moves its transform by the motion asked for; only the ground (y = 0) blocks it, for a move
	// that starts on or above it.
	public class CharacterController : Collider
	{
		/// <summary>
		/// Returns nothing and passes through colliders, unlike Unity's Move, which returns
		/// CollisionFlags.
		/// </summary>
		public void Move(Vector3 motion)
		{
			Vector3 to = transform.position + motion;
			if (transform.position.y >= 0 && to.y < 0) to.y = 0;
			transform.position = to;
		}
	}

	/// <summary>
	/// Two modes only; Unity also has Acceleration and VelocityChange.
	/// </summary>
	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public float mass = 1f, drag, angularDrag = 0.05f;
		public bool isKinematic, useGravity = true, detectCollisions = true;
		public Vector3 velocity, angularVelocity;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public float sleepThreshold = 0.005f;
		/// <summary>
		/// Compares squared speeds with the threshold, whereas Unity's sleepThreshold is a
		/// mass-normalized kinetic energy.
		/// </summary>
		public bool IsSleeping() { return isKinematic || velocity.sqrMagnitude < sleepThreshold && angularVelocity.sqrMagnitude < sleepThreshold; }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (!isKinematic) velocity += mode == ForceMode.Impulse ? force / mass : force / mass * Time.fixedDeltaTime;
		}
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
		{
			AddForce(force, mode);
			// Spin is the cross product over mass in either mode; Unity uses the inertia tensor.
			if (!isKinematic) angularVelocity += Vector3.Cross(position - transform.position, force) / mass;
		}
	}

	// The hinge's angle is the host's to set (no simulation).
	public class HingeJoint : Component
	{
		public bool useMotor;
		public Vector3 axis = Vector3.right;
		public float angle;
	}

	public enum JointProjectionMode { None, PositionAndRotation }
	public struct JointDrive { public float positionSpring, positionDamper, maximumForce; }
	public class ConfigurableJoint : Component
	{
		public bool enableCollision, enablePreprocessing = true;
		public JointDrive slerpDrive;
		public JointProjectionMode projectionMode;
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		private readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material() { }
		public Material(Material source) { props = new Dictionary<string, object>(source.props); name = source.name; }
		public Color GetColor(string n) { return props.TryGetValue(n, out object v) ? (Color)v : Color.white; }
		public void SetColor(string n, Color c) { props[n] = c; }
		public Texture GetTexture(string n) { return props.TryGetValue(n, out object v) ? (Texture)v : null; }
		public void SetTexture(string n, Texture t) { props[n] = t; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Vector2[] uv2 = new Vector2[0];
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		/// <summary>
		/// Returns the shared mesh itself; Unity's getter first duplicates an assigned shared mesh.
		/// </summary>
		public Mesh mesh { get { return sharedMesh ?? (sharedMesh = new Mesh()); } set { sharedMesh = value; } }
	}

	// Visible while enabled, active and inside the view of an enabled camera.
	public class Renderer : Behaviour
	{
		private Material instance;
		public Material sharedMaterial;
		public Vector4 lightmapScaleOffset = new Vector4(1, 1, 0, 0);
		public int lightmapIndex = -1;
		/// <summary>
		/// Tests only the transform's position, unlike Unity, which reports whether the renderer
		/// was actually rendered.
		/// </summary>
		public bool isVisible { get { return isActiveAndEnabled && Camera.allCameras.Any(c => c.Sees(transform.position)); } }
		public Material material
		{
			get
			{
				if (instance == null) instance = sharedMaterial != null ? new Material(sharedMaterial) : new Material();
				return instance;
			}
			set { instance = value; sharedMaterial = value; }
		}
		internal override void AfterClone() { instance = null; }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class Light : Behaviour { }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera[] allCameras { get { return World.Live().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Camera>()).Where(c => c.enabled).ToArray(); } }

		// Inside the view frustum (horizontal and vertical field of view, clip planes).
		internal bool Sees(Vector3 p)
		{
			Vector3 local = transform.InverseTransformPoint(p);
			if (local.z < nearClipPlane || local.z > farClipPlane) return false;
			float tanV = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return Mathf.Abs(local.y) <= local.z * tanV && Mathf.Abs(local.x) <= local.z * tanV * aspect;
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 local = transform.InverseTransformPoint(p);
			float tanV = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float z = Mathf.Abs(local.z) < 1e-6f ? 1e-6f : local.z;
			float x = (local.x / (z * tanV * aspect) + 1) * 0.5f * Screen.width;
			float y = (local.y / (z * tanV) + 1) * 0.5f * Screen.height;
			return new Vector3(x, y, local.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			float tanV = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float x = (s.x / Screen.width * 2 - 1) * s.z * tanV * aspect;
			float y = (s.y / Screen.height * 2 - 1) * s.z * tanV;
			return transform.TransformPoint(new Vector3(x, y, s.z));
		}
		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 p = ScreenToWorldPoint(new Vector3(s.x, s.y, 1f));
			return new Ray(transform.position, p - transform.position);
		}
	}

	public static class GUI
	{
		/// <summary>
		/// Draws nothing, unlike Unity's GUI.Box.
		/// </summary>
		public static void Box(Rect r, string text) { }
	}

	public class AnimationClip : Object
	{
		public float length = 1f;
	}

	public class AnimationState
	{
		public float length = 1f, speed = 1f;
	}

	// Legacy animation: a clip plays until its length passes (1 s unless set), then stops.
	public class Animation : Behaviour
	{
		public AnimationClip clip;
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		private string playing;
		private float started;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState();
				return s;
			}
		}
		public bool isPlaying
		{
			get
			{
				// Stops after one length whatever the wrap mode, unlike Unity, where a looping
				// clip keeps playing.
				if (playing != null && (Time.time - started) * Mathf.Abs(this[playing].speed) >= this[playing].length) playing = null;
				return playing != null;
			}
		}
		public bool Play() { return Play(clip != null ? clip.name ?? "default" : "default"); }
		public bool Play(string name)
		{
			playing = name;
			started = Time.time;
			return true;
		}
		/// <summary>
		/// Switches at once, ignoring fade; Unity blends over that time.
		/// </summary>
		public void CrossFade(string name, float fade) { Play(name); }
		internal override void AfterClone()
		{
			states = states.ToDictionary(p => p.Key, p => new AnimationState { length = p.Value.length, speed = p.Value.speed });
			playing = null;
		}
	}

	public class RuntimeAnimatorController : Object { }
	public class AnimatorOverrideController : RuntimeAnimatorController { }

	public struct AnimatorStateInfo
	{
		public int fullPathHash, tagHash;
		public float normalizedTime;
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		private Dictionary<int, object> parameters = new Dictionary<int, object>();
		private Dictionary<int, AnimatorStateInfo> layerStates = new Dictionary<int, AnimatorStateInfo>();
		private Dictionary<int, bool> transitions = new Dictionary<int, bool>();

		// The engine's string hash (CRC-32 of the text).
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFF;
			foreach (char ch in name)
			{
				crc ^= (byte)ch;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
			}
			return (int)~crc;
		}

		public void SetBool(string n, bool v) { SetBool(StringToHash(n), v); }
		public void SetBool(int id, bool v) { parameters[id] = v; }
		public bool GetBool(string n) { return GetBool(StringToHash(n)); }
		public bool GetBool(int id) { return parameters.TryGetValue(id, out object v) && v is bool b && b; }
		public void SetInteger(string n, int v) { SetInteger(StringToHash(n), v); }
		public void SetInteger(int id, int v) { parameters[id] = v; }
		public int GetInteger(string n) { return GetInteger(StringToHash(n)); }
		public int GetInteger(int id) { return parameters.TryGetValue(id, out object v) && v is int i ? i : 0; }
		public void SetTrigger(string n) { SetTrigger(StringToHash(n)); }
		/// <summary>
		/// Nothing here consumes a trigger; only ResetTrigger clears it, whereas Unity clears one
		/// when a transition uses it.
		/// </summary>
		public void SetTrigger(int id) { parameters[id] = "trigger"; }
		public void ResetTrigger(string n) { parameters.Remove(StringToHash(n)); }
		// Host side: whether a trigger is set (and not yet consumed).
		public bool IsTriggerSet(string n) { return parameters.TryGetValue(StringToHash(n), out object v) && (v as string) == "trigger"; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
		{
			return layerStates.TryGetValue(layer, out AnimatorStateInfo s) ? s : new AnimatorStateInfo();
		}
		public bool IsInTransition(int layer) { return transitions.TryGetValue(layer, out bool t) && t; }
		public void Play(string state) { SetState(0, state, null, 0f); }

		// Host side: the state a layer is in (as the controller's graph would put it).
		public void SetState(int layer, string fullPath, string tag, float normalizedTime, bool inTransition = false)
		{
			layerStates[layer] = new AnimatorStateInfo
			{
				fullPathHash = StringToHash(fullPath.Contains('.') ? fullPath : "Base Layer." + fullPath),
				tagHash = tag == null ? 0 : StringToHash(tag),
				normalizedTime = normalizedTime
			};
			transitions[layer] = inTransition;
		}

		internal override void AfterClone()
		{
			parameters = new Dictionary<int, object>(parameters);
			layerStates = new Dictionary<int, AnimatorStateInfo>(layerStates);
			transitions = new Dictionary<int, bool>(transitions);
		}
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	// Keeps what it is asked to play; nothing sounds.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, ignoreListenerPause, ignoreListenerVolume;
		private float startAt = -1f;
		private bool playRequested;

		// Static list of clips played at a point (host side: what would have sounded).
		public static readonly List<AudioClip> playedAtPoint = new List<AudioClip>();

		public bool isPlaying
		{
			get
			{
				if (!playRequested) return false;
				if (!loop && clip != null && Time.time >= startAt + clip.length) playRequested = false;
				return playRequested && Time.time >= startAt;
			}
		}
		public void Play() { playRequested = true; startAt = Time.time; }
		public void PlayDelayed(float delay) { playRequested = true; startAt = Time.time + delay; }
		public void Stop() { playRequested = false; }
		/// <summary>
		/// Only records the clip; Unity plays it from a temporary source at the position.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { playedAtPoint.Add(c); }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
		public static bool pause;
	}

	public class ParticleSystem : Component
	{
		public struct MainModule
		{
			internal ParticleSystem owner;
			public bool loop { get { return owner.looping; } set { owner.looping = value; } }
		}
		internal bool looping = true, playing;
		public MainModule main { get { return new MainModule { owner = this }; } }
		public bool isPlaying { get { return playing; } }
		/// <summary>
		/// Never stops by itself; in Unity a non-looping system ends after its duration.
		/// </summary>
		public void Play() { playing = true; }
	}

	public static class Physics
	{
		// True when the segment crosses an enabled, non-trigger box collider on a layer in the mask.
		public static bool Linecast(Vector3 start, Vector3 end, int layerMask) { return Linecast(start, end, out RaycastHit hit, layerMask); }
		/// <summary>
		/// Trigger boxes are skipped and a box containing start is hit at distance zero; Unity hits
		/// triggers by default and ignores colliders containing the start.
		/// </summary>
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
		{
			hitInfo = new RaycastHit();
			Vector3 d = end - start;
			float len = d.magnitude, best = float.MaxValue;
			d = len > 0 ? d / len : Vector3.forward;
			foreach (BoxCollider box in World.Live().Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
				.SelectMany(g => g.GetComponents<BoxCollider>()).Where(b => b.enabled && !b.isTrigger))
			{
				if (!Slab(start, d, box.bounds, out float t, out Vector3 normal) || t > len || t >= best) continue;
				best = t;
				hitInfo = new RaycastHit { collider = box, distance = t, point = start + d * t, normal = normal };
			}
			return hitInfo.collider != null;
		}

		internal static bool Slab(Vector3 o, Vector3 d, Bounds b, out float tHit, out Vector3 normal)
		{
			float tMin = 0f, tMax = float.MaxValue;
			normal = Vector3.zero;
			tHit = 0;
			Vector3 min = b.min, max = b.max;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < min[i] || o[i] > max[i]) return false;
					continue;
				}
				float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
				float sign = -1;
				if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; sign = 1; }
				if (t1 > tMin) { tMin = t1; normal = Vector3.zero; normal[i] = sign; }
				tMax = Mathf.Min(tMax, t2);
				if (tMin > tMax) return false;
			}
			tHit = tMin;
			return true;
		}
	}
}
