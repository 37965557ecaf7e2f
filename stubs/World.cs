// Engine stand-in: the world of live objects and one frame of the engine's loop (Start, FixedUpdate,
// Update, Invoke, coroutines, LateUpdate, end-of-frame destruction and scene loading), and the
// copying of objects for Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class World
	{
		private static readonly List<GameObject> objects = new List<GameObject>();
		private static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		private class Invocation { public MonoBehaviour target; public string method; public float at, repeat; }
		private static readonly List<Invocation> invokes = new List<Invocation>();
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static float fixedTime;
		// Objects made inside Host.Build: they wake when the build ends.
		public static List<GameObject> pending;

		public static void Register(GameObject go) { objects.Add(go); pending?.Add(go); }
		private static bool Held(GameObject go) { return pending != null && pending.Contains(go); }
		public static List<GameObject> Live() { return objects.Where(g => !g.destroyed).ToList(); }

		// Every behaviour of the live objects, in hierarchy order.
		private static List<MonoBehaviour> Behaviours()
		{
			return Live().Where(g => g.activeInHierarchy).SelectMany(g => g.components)
				.OfType<MonoBehaviour>().Where(b => !b.destroyed && b.enabled).ToList();
		}

		private static void Send(MonoBehaviour b, string message)
		{
			Messages.Call(b, message, null, false);
		}

		// A component on an object that is (or becomes) active: Awake once, then OnEnable if enabled.
		public static void Activate(Component c)
		{
			if (!(c is Behaviour b) || b.destroyed || Held(b.go)) return;
			if (!b.awoken)
			{
				b.awoken = true;
				if (b is MonoBehaviour m) Send(m, "Awake");
			}
			if (b.enabled && !b.onEnableCalled && b.go.activeInHierarchy && !b.destroyed)
			{
				b.onEnableCalled = true;
				if (b is MonoBehaviour m) Send(m, "OnEnable");
			}
		}

		private static void Deactivate(Behaviour b)
		{
			if (!b.onEnableCalled) return;
			b.onEnableCalled = false;
			if (b is MonoBehaviour m)
			{
				Send(m, "OnDisable");
			}
		}

		public static void EnabledChanged(Behaviour b)
		{
			if (b.enabled) Activate(b);
			else Deactivate(b);
		}

		public static void ActivationChanged(GameObject go, bool before)
		{
			bool now = go.activeInHierarchy;
			if (before == now || Held(go)) return;
			List<Transform> all = go.transform.Descendants(true).ToList();
			if (now)
			{
				// Awake runs for the whole hierarchy first, then OnEnable, as the engine does.
				foreach (Transform t in all)
					if (t.gameObject.activeInHierarchy)
						foreach (Component c in t.gameObject.components.ToList())
							if (c is Behaviour b && !b.awoken && !b.destroyed)
							{
								b.awoken = true;
								if (b is MonoBehaviour m) Send(m, "Awake");
							}
				foreach (Transform t in all)
					if (t.gameObject.activeInHierarchy)
						foreach (Component c in t.gameObject.components.ToList()) Activate(c);
			}
			else
			{
				foreach (Transform t in all)
					if (!t.gameObject.activeInHierarchy)
					{
						foreach (Component c in t.gameObject.components.ToList())
							if (c is Behaviour b) Deactivate(b);
						coroutines.RemoveAll(r => r.owner != null && r.owner.go == t.gameObject);
					}
			}
		}

		public static void ScheduleDestroy(Object obj, float t) { destroys.Add((obj, Time.time + t)); }

		public static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform t in go.transform.Descendants(true).Reverse().ToList())
				{
					foreach (Component c in t.gameObject.components.ToList()) DestroyComponent(c);
					t.gameObject.destroyed = true;
				}
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				objects.RemoveAll(g => g.destroyed);
			}
			else if (obj is Transform tr) DestroyNow(tr.gameObject);
			else if (obj is Component c)
			{
				DestroyComponent(c);
				c.go.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		private static void DestroyComponent(Component c)
		{
			if (c.destroyed) return;
			if (c is Behaviour b)
			{
				Deactivate(b);
				if (b.awoken && b is MonoBehaviour m) Send(m, "OnDestroy");
			}
			c.destroyed = true;
			invokes.RemoveAll(i => i.target == c);
			coroutines.RemoveAll(r => r.owner == c);
		}

		public static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { target = target, method = method, at = Time.time + time, repeat = repeat });
		}
		public static void CancelInvoke(MonoBehaviour target, string method)
		{
			invokes.RemoveAll(i => i.target == target && (method == null || i.method == method));
		}
		public static bool IsInvoking(MonoBehaviour target, string method)
		{
			return invokes.Exists(i => i.target == target && i.method == method);
		}

		public static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			var co = new Coroutine { routine = routine, owner = owner };
			if (!owner.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			coroutines.Add(co);
			Advance(co);
			return co;
		}
		private static void Finish(Coroutine c) { c.done = true; coroutines.Remove(c); }

		private static bool Ready(Coroutine c)
		{
			switch (c.waiting)
			{
				case null: return true;
				case WaitForSeconds _: return Time.time >= c.resumeAt;
				case Coroutine inner: return inner.done;
				case AsyncOperation op: return op.isDone;
				case IEnumerator e: return !e.MoveNext();
				default: return true;
			}
		}

		private static void Advance(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception ex) { Debug.LogException(ex); more = false; }
			if (!more) { Finish(c); return; }
			c.waiting = c.routine.Current;
			if (c.waiting is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
			if (c.waiting is IEnumerator nested)
				c.waiting = c.owner.StartCoroutine(nested);
		}

		// One frame of the engine's loop.
		public static void Frame(float dt)
		{
			Time.Advance(dt);
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && !b.destroyed && b.isActiveAndEnabled)
				{
					b.started = true;
					Send(b, "Start");
				}
			fixedTime += Time.deltaTime;
			// No maximumDeltaTime limits the steps as in Unity: a 1 s frame with fixedDeltaTime
			// 0.02 runs 50 rounds of FixedUpdate.
			while (fixedTime >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0)
			{
				fixedTime -= Time.fixedDeltaTime;
				foreach (MonoBehaviour b in Behaviours()) if (b.started && b.isActiveAndEnabled) Send(b, "FixedUpdate");
			}
			foreach (MonoBehaviour b in Behaviours()) if (b.started && b.isActiveAndEnabled) Send(b, "Update");
			foreach (Invocation i in invokes.Where(i => i.at <= Time.time).OrderBy(i => i.at).ToList())
			{
				if (!invokes.Contains(i) || i.target.destroyed) continue;
				if (i.repeat > 0) i.at += i.repeat;
				else invokes.Remove(i);
				Messages.Call(i.target, i.method, null, false);
			}
			// A coroutine started earlier in this frame (in Start or Update) that yielded null is
			// in this list and ready, so it advances a second time in the same frame; in Unity,
			// yield return null resumes only in the next frame.
			foreach (Coroutine c in coroutines.ToList())
				if (!c.done && coroutines.Contains(c) && Ready(c)) Advance(c);
			foreach (MonoBehaviour b in Behaviours()) if (b.started && b.isActiveAndEnabled) Send(b, "LateUpdate");
			EndOfFrame();
		}

		public static void EndOfFrame()
		{
			Input.keysDown.Clear();
			foreach (var d in destroys.Where(d => d.at <= Time.time).ToList())
			{
				destroys.Remove(d);
				DestroyNow(d.obj);
			}
			SceneManagement.SceneManager.LoadPending();
		}

		// Destroys every object (all of them, or those not kept across scene loads).
		public static void Clear(bool all)
		{
			foreach (GameObject g in Live().Where(g => g.transform.parent == null)) DestroyNow(g);
			destroys.RemoveAll(d => d.obj.destroyed);
			if (all) { invokes.Clear(); coroutines.Clear(); destroys.Clear(); }
		}
	}

	// Instantiate: copies a hierarchy with its components and their serialized fields; references
	// into the copied hierarchy point into the copy.
	internal static class Cloner
	{
		public static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			GameObject srcRoot = original as GameObject ?? (original as Component)?.gameObject;
			if (srcRoot == null) return original.ShallowCopy();
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = CopyObject(srcRoot, null, map);
			foreach (var pair in map.ToList())
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			Transform t = copy.transform;
			if (parent != null) t.SetParent(parent, false);
			if (position.HasValue) t.position = position.Value;
			if (rotation.HasValue) t.rotation = rotation.Value;
			if (position == null && parent == null) { t.position = srcRoot.transform.position; t.rotation = srcRoot.transform.rotation; }
			copy.activeSelfFlag = srcRoot.activeSelf;
			if (copy.activeInHierarchy) World.ActivationChanged(copy, false);
			return original is GameObject ? copy : (Object)map[original];
		}

		private static GameObject CopyObject(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			var go = new GameObject(src.name + (parent == null ? "(Clone)" : ""));
			go.activeSelfFlag = parent == null ? false : src.activeSelf;
			go.tag = src.tag;
			go.layer = src.layer;
			map[src] = go;
			map[src.transform] = go.transform;
			if (parent != null) go.transform.SetParent(parent, false);
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(n);
				map[c] = n;
			}
			foreach (Transform child in src.transform.children) CopyObject(child.gameObject, go.transform, map);
			return go;
		}

		// As the engine's serializer leaves them: no serialized field of a script is null.
		public static void FillDefaults(object target, int depth = 0)
		{
			if (depth > 4) return;
			for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!Serialized(f) || f.DeclaringType.Assembly == typeof(Object).Assembly || f.GetValue(target) != null) continue;
					Type ft = f.FieldType;
					if (ft == typeof(string)) f.SetValue(target, "");
					else if (ft.IsArray) f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(target, Activator.CreateInstance(ft));
					else if (ft.IsClass && !typeof(Object).IsAssignableFrom(ft) && ft.IsDefined(typeof(SerializableAttribute), false) && ft.GetConstructor(Type.EmptyTypes) != null)
					{
						object v = Activator.CreateInstance(ft);
						FillDefaults(v, depth + 1);
						f.SetValue(target, v);
					}
				}
		}

		private static bool Serialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized) return false;
			if (f.DeclaringType.Assembly == typeof(Object).Assembly) return true;
			return f.IsPublic || f.IsDefined(typeof(SerializeField), true);
		}

		private static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f)) f.SetValue(to, Remap(f.GetValue(from), map, 0));
			if (to is Component c) c.AfterClone();
			if (from is Behaviour fb && to is Behaviour tb) tb.enabled = fb.enabled;
		}

		private static object Remap(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
			if (v is Object o) return map.TryGetValue(o, out object m) ? m : v;
			if (depth > 8) return v;
			if (v is Array a)
			{
				var n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map, depth + 1), i);
				return n;
			}
			Type type = v.GetType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var list = (IList)Activator.CreateInstance(type);
				foreach (object e in (IList)v) list.Add(Remap(e, map, depth + 1));
				return list;
			}
			if (type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly != typeof(Object).Assembly && !type.IsValueType)
			{
				object n = Activator.CreateInstance(type, true);
				for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsStatic && !f.IsInitOnly) f.SetValue(n, Serialized(f) ? Remap(f.GetValue(v), map, depth + 1) : f.GetValue(v));
				return n;
			}
			// Any other reference, such as a Dictionary, is passed on unchanged, so original and
			// copy share one object; Unity does not serialize such fields, and its copy keeps the
			// value of its own field initializer.
			return v;
		}
	}
}
