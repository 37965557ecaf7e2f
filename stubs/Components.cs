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
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	// A world-aligned box around the transform's position (the stand-in ignores rotation).
	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		public new Bounds bounds { get { return new Bounds(transform.position + center, size); } }
	}
	public class SphereCollider : Collider { public float radius = 0.5f; public Vector3 center; }
	public class CapsuleCollider : Collider { public float radius = 0.5f, height = 2f; public Vector3 center; }

	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	// Moves its transform by the motion asked for; nothing blocks it and it is always grounded.
	public class CharacterController : Collider
	{
		public float height = 2f, radius = 0.5f, slopeLimit = 45f, stepOffset = 0.3f;
		public Vector3 center;
		public Vector3 velocity;
		public bool isGrounded = true;
		public CollisionFlags Move(Vector3 motion)
		{
			transform.position += motion;
			velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
			return CollisionFlags.Below;
		}
		public bool SimpleMove(Vector3 speed) { Move(speed * Time.deltaTime); return true; }
	}

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Rigidbody : Component
	{
		public float mass = 1f, drag, angularDrag = 0.05f;
		public bool isKinematic, useGravity = true, detectCollisions = true;
		public Vector3 velocity, angularVelocity;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public float sleepThreshold = 0.005f;
		public bool IsSleeping() { return isKinematic || velocity.sqrMagnitude < sleepThreshold && angularVelocity.sqrMagnitude < sleepThreshold; }
		public void Sleep() { velocity = angularVelocity = Vector3.zero; }
		public void WakeUp() { }
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (isKinematic) return;
			switch (mode)
			{
				case ForceMode.Force: velocity += force / mass * Time.fixedDeltaTime; break;
				case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				default: velocity += force; break;
			}
		}
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
		{
			AddForce(force, mode);
			if (!isKinematic) angularVelocity += Vector3.Cross(position - transform.position, force) / mass;
		}
	}

	public class Joint : Component
	{
		public Rigidbody connectedBody;
		public bool enableCollision, enablePreprocessing = true;
		public Vector3 axis = Vector3.right, anchor;
	}
	public struct JointMotor { public float targetVelocity, force; public bool freeSpin; }
	public struct JointSpring { public float spring, damper, targetPosition; }
	public struct JointLimits { public float min, max; }

	// The hinge's angle is the host's to set (no simulation).
	public class HingeJoint : Joint
	{
		public bool useMotor, useSpring, useLimits;
		public JointMotor motor;
		public JointSpring spring;
		public JointLimits limits;
		public float angle;
		public float velocity;
	}

	public enum JointProjectionMode { None, PositionAndRotation }
	public struct JointDrive { public float positionSpring, positionDamper, maximumForce; }
	public class ConfigurableJoint : Joint
	{
		public JointDrive slerpDrive, angularXDrive, angularYZDrive, xDrive, yDrive, zDrive;
		public JointProjectionMode projectionMode;
		public float projectionDistance, projectionAngle;
		public Quaternion targetRotation = Quaternion.identity;
	}

	public class Texture : Object
	{
		public int width, height;
	}
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Material : Object
	{
		private readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material() { }
		public Material(Material source) { props = new Dictionary<string, object>(source.props); name = source.name; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Color GetColor(string n) { return props.TryGetValue(n, out object v) ? (Color)v : Color.white; }
		public void SetColor(string n, Color c) { props[n] = c; }
		public Texture GetTexture(string n) { return props.TryGetValue(n, out object v) ? (Texture)v : null; }
		public void SetTexture(string n, Texture t) { props[n] = t; }
		public float GetFloat(string n) { return props.TryGetValue(n, out object v) ? (float)v : 0f; }
		public void SetFloat(string n, float f) { props[n] = f; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public Vector2[] uv2 = new Vector2[0];
		public int[] triangles = new int[0];
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		public Mesh mesh { get { return sharedMesh ?? (sharedMesh = new Mesh()); } set { sharedMesh = value; } }
	}

	// Visible while enabled, active and inside the view of an enabled camera.
	public class Renderer : Behaviour
	{
		private Material instance;
		public Material sharedMaterial;
		public Material[] sharedMaterials = new Material[0];
		public Vector4 lightmapScaleOffset = new Vector4(1, 1, 0, 0);
		public int lightmapIndex = -1;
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
		public Material[] materials { get { return sharedMaterials; } set { sharedMaterials = value; } }
		internal override void AfterClone() { instance = null; }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }
	public class LineRenderer : Renderer { }

	public enum LightType { Spot, Directional, Point }
	public class Light : Behaviour
	{
		public LightType type = LightType.Point;
		public float intensity = 1f, range = 10f;
		public Color color = Color.white;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth;
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public int cullingMask = -1;

		public static Camera main { get { return allCameras.FirstOrDefault(c => c.CompareTag("MainCamera")) ; } }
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
		public static void Box(Rect r, string text) { }
		public static void Label(Rect r, string text) { }
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationClip : Object
	{
		public float length = 1f;
		public WrapMode wrapMode;
	}

	public class AnimationState
	{
		public string name;
		public float length = 1f, speed = 1f, time, weight;
		public bool enabled;
		public WrapMode wrapMode;
		public AnimationClip clip;
		public float normalizedTime { get { return length > 0 ? time / length : 0; } set { time = value * length; } }
	}

	// Legacy animation: a clip plays until its length passes (1 s unless set), then stops.
	public class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		private string playing;
		private float started;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public IEnumerator GetEnumerator() { return states.Values.ToList().GetEnumerator(); }
		public void AddClip(AnimationClip c, string name) { this[name].length = c.length; this[name].clip = c; }

		private string Current()
		{
			if (playing == null) return null;
			AnimationState s = this[playing];
			bool loop = s.wrapMode == WrapMode.Loop || s.wrapMode == WrapMode.PingPong || (s.wrapMode == WrapMode.Default && wrapMode == WrapMode.Loop);
			s.time = (Time.time - started) * Mathf.Abs(s.speed);
			if (!loop && s.time >= s.length) { s.enabled = false; playing = null; }
			return playing;
		}
		public bool isPlaying { get { return Current() != null; } }
		public bool IsPlaying(string name) { return Current() == name; }
		public bool Play() { return Play(clip != null ? clip.name ?? "default" : "default"); }
		public bool Play(string name)
		{
			if (playing != null) this[playing].enabled = false;
			playing = name;
			started = Time.time;
			this[name].enabled = true;
			this[name].time = 0;
			return true;
		}
		public void CrossFade(string name) { Play(name); }
		public void CrossFade(string name, float fade) { Play(name); }
		public void Stop() { if (playing != null) this[playing].enabled = false; playing = null; }
		public void Stop(string name) { if (playing == name) Stop(); }
		public void Rewind() { started = Time.time; }
		public void Sample() { }
		internal override void AfterClone()
		{
			states = states.ToDictionary(p => p.Key, p => new AnimationState { name = p.Value.name, length = p.Value.length, speed = p.Value.speed, wrapMode = p.Value.wrapMode, clip = p.Value.clip });
			playing = null;
		}
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips = new AnimationClip[0];
	}
	public class AnimatorOverrideController : RuntimeAnimatorController
	{
		private readonly Dictionary<string, AnimationClip> overrides = new Dictionary<string, AnimationClip>();
		public RuntimeAnimatorController runtimeAnimatorController;
		public AnimatorOverrideController() { }
		public AnimatorOverrideController(RuntimeAnimatorController controller) { runtimeAnimatorController = controller; }
		public AnimationClip this[string name]
		{
			get { return overrides.TryGetValue(name, out AnimationClip c) ? c : null; }
			set { overrides[name] = value; }
		}
		public AnimationClip this[AnimationClip original]
		{
			get { return this[original.name]; }
			set { this[original.name] = value; }
		}
	}

	public struct AnimatorStateInfo
	{
		public int fullPathHash, shortNameHash, tagHash;
		public float normalizedTime, length, speed;
		public int nameHash { get { return fullPathHash; } }
		public bool IsName(string name) { int h = Animator.StringToHash(name); return h == fullPathHash || h == shortNameHash; }
		public bool IsTag(string tag) { return Animator.StringToHash(tag) == tagHash; }
		public bool loop;
	}

	public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }

	// Keeps parameters and triggers; each layer's current state changes by Play and by the host.
	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public bool applyRootMotion = true;
		public float speed = 1f;
		public AnimatorCullingMode cullingMode;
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
		public void SetFloat(string n, float v) { SetFloat(StringToHash(n), v); }
		public void SetFloat(int id, float v) { parameters[id] = v; }
		public void SetFloat(string n, float v, float damp, float dt) { SetFloat(n, v); }
		public float GetFloat(string n) { return GetFloat(StringToHash(n)); }
		public float GetFloat(int id) { return parameters.TryGetValue(id, out object v) && v is float f ? f : 0f; }
		public void SetTrigger(string n) { SetTrigger(StringToHash(n)); }
		public void SetTrigger(int id) { parameters[id] = "trigger"; }
		public void ResetTrigger(string n) { ResetTrigger(StringToHash(n)); }
		public void ResetTrigger(int id) { parameters.Remove(id); }
		// Host side: whether a trigger is set (and not yet consumed).
		public bool IsTriggerSet(string n) { return parameters.TryGetValue(StringToHash(n), out object v) && (v as string) == "trigger"; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
		{
			return layerStates.TryGetValue(layer, out AnimatorStateInfo s) ? s : new AnimatorStateInfo();
		}
		public bool IsInTransition(int layer) { return transitions.TryGetValue(layer, out bool t) && t; }
		public void Play(string state) { Play(state, 0, 0f); }
		public void Play(string state, int layer) { Play(state, layer, 0f); }
		public void Play(string state, int layer, float normalizedTime)
		{
			SetState(layer < 0 ? 0 : layer, state, null, normalizedTime);
		}
		public void CrossFade(string state, float duration) { Play(state, 0, 0f); }
		public void CrossFade(string state, float duration, int layer) { Play(state, layer, 0f); }

		// Host side: the state a layer is in (as the controller's graph would put it).
		public void SetState(int layer, string fullPath, string tag, float normalizedTime, bool inTransition = false)
		{
			string shortName = fullPath.Contains('.') ? fullPath.Substring(fullPath.LastIndexOf('.') + 1) : fullPath;
			layerStates[layer] = new AnimatorStateInfo
			{
				fullPathHash = StringToHash(fullPath.Contains('.') ? fullPath : "Base Layer." + fullPath),
				shortNameHash = StringToHash(shortName),
				tagHash = tag == null ? 0 : StringToHash(tag),
				normalizedTime = normalizedTime,
				length = 1f,
				speed = 1f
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
		public static AudioClip Create(string name, float length) { return new AudioClip { name = name, length = length }; }
	}

	// Keeps what it is asked to play; nothing sounds.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, pitch = 1f, time, spatialBlend, minDistance = 1f, maxDistance = 500f;
		public bool loop, mute, playOnAwake = true, ignoreListenerPause, ignoreListenerVolume;
		public int priority = 128;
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
		public void PlayOneShot(AudioClip c) { playedAtPoint.Add(c); }
		public void PlayOneShot(AudioClip c, float volumeScale) { playedAtPoint.Add(c); }
		public void Stop() { playRequested = false; }
		public void Pause() { playRequested = false; }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position) { playedAtPoint.Add(c); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { playedAtPoint.Add(c); }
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
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~4;

		// True when the segment crosses an enabled, non-trigger box collider on a layer in the mask.
		public static bool Linecast(Vector3 start, Vector3 end) { return Linecast(start, end, out RaycastHit hit, DefaultRaycastLayers); }
		public static bool Linecast(Vector3 start, Vector3 end, int layerMask) { return Linecast(start, end, out RaycastHit hit, layerMask); }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo) { return Linecast(start, end, out hitInfo, DefaultRaycastLayers); }
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
		{
			Vector3 d = end - start;
			float len = d.magnitude;
			return Raycast(start, len > 0 ? d / len : Vector3.forward, out hitInfo, len, layerMask);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			return Raycast(origin, direction, out RaycastHit hit, maxDistance, layerMask);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(origin, direction, out hitInfo, maxDistance, DefaultRaycastLayers);
		}
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			direction = Vector3.Normalize(direction);
			float best = float.MaxValue;
			foreach (BoxCollider box in World.Live().Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0)
				.SelectMany(g => g.GetComponents<BoxCollider>()).Where(b => b.enabled && !b.isTrigger))
			{
				if (!Slab(origin, direction, box.bounds, out float t, out Vector3 normal) || t > maxDistance || t >= best) continue;
				best = t;
				hitInfo = new RaycastHit { collider = box, distance = t, point = origin + direction * t, normal = normal };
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
