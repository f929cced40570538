// Stand-in for the Unity player's loop: it keeps the objects of the open scene, calls the scripts'
// life-cycle messages, runs coroutines and Invoke, steps time and physics, destroys objects and swaps
// scenes. The host registers a builder for each scene and calls Frame once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Scene
		{
			public int index;
			public string name;
			public Action build;
		}

		class PendingInvoke
		{
			public MonoBehaviour owner;
			public string method;
			public float at;
		}

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Scene> scenes = new List<Scene>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static int building;
		static int pendingLoad = -1;
		static AsyncOperation pendingAsync;
		static int pendingAsyncLevel;
		static float fixedAccumulator;

		/// <summary>Called when the game quits (Application.Quit).</summary>
		public static event Action QuitRequested;

		internal static void Quit()
		{
			// Nothing closes here: the loop keeps running unless a QuitRequested handler stops it,
			// whereas Unity's Application.Quit shuts the player down.
			if (QuitRequested != null) QuitRequested();
		}

		/// <summary>Destroys every object and forgets scenes, coroutines, time and input, for a fresh start.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null) DestroyNow(go);
			objects.Clear();
			scenes.Clear();
			coroutines.Clear();
			invokes.Clear();
			destroys.Clear();
			pendingLoad = -1;
			pendingAsync = null;
			fixedAccumulator = 0f;
			QuitRequested = null;
			Time.ResetClock();
			Input.Reset();
			Application.loadedLevel = -1;
			Application.loadedLevelName = "";
			GUIUtility.hotControl = 0;
			AudioListener.volume = 1f;
		}

		public static void RegisterScene(int index, string name, Action build)
		{
			scenes.RemoveAll(s => s.index == index);
			scenes.Add(new Scene { index = index, name = name, build = build });
		}

		internal static int SceneIndex(string name)
		{
			foreach (Scene s in scenes)
				if (s.name == name) return s.index;
			return -1;
		}

		/// <summary>
		/// Objects made inside this call wake only when it ends, after their fields are set, as a
		/// scene or prefab does when it loads.
		/// </summary>
		static void Build(Action build)
		{
			int first = objects.Count;
			building++;
			try { build(); }
			finally { building--; }
			if (building > 0) return;
			List<GameObject> made = objects.GetRange(first, objects.Count - first);
			foreach (GameObject go in made)
				if (!go.destroyed && go.transform.parent == null && go.activeInHierarchy) Activate(go);
		}

		public static IEnumerable<GameObject> Objects()
		{
			return objects.ToArray();
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static GameObject Find(string path)
		{
			string[] parts = path.TrimStart('/').Split('/');
			foreach (GameObject go in objects)
			{
				if (go.destroyed || go.name != parts[parts.Length - 1] || !go.activeInHierarchy) continue;
				Transform t = go.transform;
				bool match = true;
				for (int i = parts.Length - 2; i >= 0 && match; i--)
				{
					t = t.parent;
					match = t != null && t.name == parts[i];
				}
				if (match && (!path.StartsWith("/") || t.parent == null)) return go;
			}
			return null;
		}

		// ---- life cycle ----

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
				foreach (GameObject g in Tree(child.gameObject)) yield return g;
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			if (building > 0) return;
			if (nowActive) Activate(go);
			else Deactivate(go);
		}

		static void Activate(GameObject root)
		{
			foreach (GameObject go in Tree(root))
			{
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray()) Wake(c as MonoBehaviour);
			}
		}

		static void Wake(MonoBehaviour b)
		{
			if (b == null || !b.gameObject.activeInHierarchy) return;
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			if (b.enabled && !b.onEnableCalled && b.gameObject.activeInHierarchy)
			{
				b.onEnableCalled = true;
				Call(b, "OnEnable");
			}
		}

		static void Deactivate(GameObject root)
		{
			foreach (GameObject go in Tree(root))
			{
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.onEnableCalled)
					{
						b.onEnableCalled = false;
						Call(b, "OnDisable");
					}
				}
				coroutines.RemoveAll(co => co.owner.gameObject == go);
			}
		}

		internal static void ComponentAdded(Component c)
		{
			if (building == 0) Wake(c as MonoBehaviour);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour m = b as MonoBehaviour;
			if (m == null || building > 0 || !m.gameObject.activeInHierarchy) return;
			if (m.enabled) Wake(m);
			else if (m.onEnableCalled)
			{
				m.onEnableCalled = false;
				Call(m, "OnDisable");
			}
		}

		internal static void KeepOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		// ---- messages ----

		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			string key = type.FullName + "." + name + "/" + args;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args) { found = m; break; }
			methods[key] = found;
			return found;
		}

		/// <summary>Calls a message on a script, as Unity does: a thrown exception is logged and the game goes on.</summary>
		internal static bool Call(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo m = FindMethod(b.GetType(), message, args.Length);
			if (m == null && args.Length == 1) m = FindMethod(b.GetType(), message, 0);
			if (m == null) return false;
			try
			{
				object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
				IEnumerator routine = result as IEnumerator;
				if (routine != null) StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
			}
			return true;
		}

		/// <summary>Sends a message to every enabled script on the object.</summary>
		public static void SendMessage(GameObject go, string message, object arg)
		{
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.destroyed || !b.enabled || !go.activeInHierarchy) continue;
				if (arg == null) Call(b, message);
				else Call(b, message, arg);
			}
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && !b.destroyed && b.enabled) live.Add(b);
				}
			}
			return live;
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in LiveBehaviours())
				if (!b.destroyed && b.isActiveAndEnabled && b.started) Call(b, message);
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour b in LiveBehaviours())
			{
				if (b.started || b.destroyed || !b.isActiveAndEnabled) continue;
				b.started = true;
				Call(b, "Start");
			}
		}

		// ---- the frame ----

		/// <summary>Runs one frame of dt seconds of real time.</summary>
		public static void Frame(float dt)
		{
			Time.BeginFrame(dt);
			RunStarts();
			fixedAccumulator += Time.deltaTime;
			while (fixedAccumulator >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				Time.inFixedStep = true;
				Broadcast("FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
				Time.inFixedStep = false;
			}
			RunStarts();
			Broadcast("Update");
			Animator.UpdateAll(Time.deltaTime);
			StepCoroutines();
			RunInvokes();
			Broadcast("LateUpdate");
			// OnGUI is sent once a frame here. Unity sends it at least twice a frame, for its
			// layout and repaint events, and again for input events.
			Broadcast("OnGUI");
			RunDestroys();
			StepAsyncLoad();
			if (pendingLoad >= 0)
			{
				int level = pendingLoad;
				pendingLoad = -1;
				LoadNow(level);
			}
			Input.EndFrame();
		}

		// ---- coroutines and Invoke ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine(owner, routine);
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static bool Ready(Coroutine co)
		{
			object w = co.waitingOn;
			if (w == null) return true;
			if (w is WaitForSeconds) return Time.time >= co.resumeAt;
			if (w is Coroutine) return ((Coroutine)w).done;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			return true;
		}

		static void Advance(Coroutine co)
		{
			while (co.stack.Count > 0)
			{
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Debug.LogException(e);
					more = false;
					co.stack.Clear();
				}
				if (!more)
				{
					if (co.stack.Count > 0) co.stack.Pop();
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator)
				{
					co.stack.Push((IEnumerator)y);
					continue;
				}
				co.waitingOn = y;
				if (y is WaitForSeconds) co.resumeAt = Time.time + ((WaitForSeconds)y).seconds;
				return;
			}
			co.done = true;
			coroutines.Remove(co);
		}

		static void StepCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || !coroutines.Contains(co)) continue;
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
				{
					coroutines.Remove(co);
					continue;
				}
				if (Ready(co)) Advance(co);
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay)
		{
			invokes.Add(new PendingInvoke { owner = owner, method = method, at = Time.time + delay });
		}

		static void RunInvokes()
		{
			foreach (PendingInvoke i in invokes.ToArray())
			{
				if (i.owner.destroyed) { invokes.Remove(i); continue; }
				if (Time.time < i.at) continue;
				invokes.Remove(i);
				Call(i.owner, i.method);
			}
		}

		// ---- destroying ----

		internal static void Destroy(Object obj, float delay)
		{
			if (ReferenceEquals(obj, null)) return;
			destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
			{
				if (Time.time + 1e-6f < d.Value) continue;
				destroys.Remove(d);
				DestroyNow(d.Key);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = obj as Component;
				if (c == null) { obj.destroyed = true; return; }
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.onEnableCalled) { b.onEnableCalled = false; Call(b, "OnDisable"); }
				if (b != null && b.awoken) Call(b, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			if (go.activeInHierarchy) Deactivate(go);
			foreach (GameObject g in Tree(go))
			{
				foreach (Component c in g.components)
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.awoken) Call(b, "OnDestroy");
					c.destroyed = true;
				}
				g.destroyed = true;
				objects.Remove(g);
			}
			coroutines.RemoveAll(co => co.owner.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		// ---- scenes ----

		internal static void RequestLoad(int index)
		{
			if (scenes.Exists(s => s.index == index)) pendingLoad = index;
			else Debug.LogError("Scene " + index + " couldn't be loaded: it is not in the build settings.");
		}

		internal static AsyncOperation RequestLoadAsync(int index)
		{
			AsyncOperation op = new AsyncOperation { started = Time.realtimeSinceStartup };
			if (!scenes.Exists(s => s.index == index))
			{
				Debug.LogError("Scene " + index + " couldn't be loaded: it is not in the build settings.");
				return op;
			}
			pendingAsync = op;
			pendingAsyncLevel = index;
			return op;
		}

		static void StepAsyncLoad()
		{
			AsyncOperation op = pendingAsync;
			if (op == null) return;
			// Progress here rises with real time and reaches 0.9 half a second after the request;
			// 0.25 s in, for example, gives 0.9 × 0.25 / 0.5 = 0.45. The scene then swaps in that
			// frame and progress jumps to 1. In Unity, progress follows the actual loading work.
			op.progress = Math.Min(0.9f, 0.9f * (Time.realtimeSinceStartup - op.started) / 0.5f);
			if (op.progress < 0.9f) return;
			pendingAsync = null;
			LoadNow(pendingAsyncLevel);
			op.progress = 1f;
			op.isDone = true;
		}

		/// <summary>Swaps the open scene for the given one at once (the host's start uses it).</summary>
		public static void LoadNow(int index)
		{
			Scene scene = scenes.Find(s => s.index == index);
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			destroys.RemoveAll(d => d.Key.destroyed);
			List<GameObject> kept = new List<GameObject>(objects);
			Application.loadedLevel = index;
			Application.loadedLevelName = scene.name;
			Build(scene.build);
			foreach (GameObject go in kept)
				if (!go.destroyed) SendMessage(go, "OnLevelWasLoaded", index);
		}

		// ---- Instantiate ----

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject copy;
			building++;
			try
			{
				copy = CopyTree(source, map);
				foreach (KeyValuePair<Object, Object> pair in map)
					if (pair.Key is Component) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			}
			finally { building--; }
			copy.name = source.name + "(Clone)";
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			if (building == 0 && copy.activeInHierarchy) Activate(copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.activeSelfFlag = source.activeSelfFlag;
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType());
				cc.Attach(copy);
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.SetParent(copy.transform, false);
			}
			return copy;
		}

		static IEnumerable<FieldInfo> CopiedFields(Type type)
		{
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				bool engineType = t.Namespace == "UnityEngine";
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					if (engineType || f.IsPublic || f.IsDefined(typeof(SerializeField), false)) yield return f;
				}
			}
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			Behaviour fb = from as Behaviour;
			if (fb != null) ((Behaviour)to).enabled = fb.enabled;
			if (from is Transform)
			{
				Transform ft = (Transform)from, tt = (Transform)to;
				tt.localPosition = ft.localPosition;
				tt.localRotation = ft.localRotation;
				tt.localScale = ft.localScale;
				return;
			}
			foreach (FieldInfo f in CopiedFields(from.GetType()))
				f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null))
			{
				Object copy;
				return map.TryGetValue(o, out copy) ? copy : o;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			IDictionary dict = value as IDictionary;
			if (dict != null)
			{
				// A dictionary field gets a new dictionary with the same entries, and its values
				// are not remapped. Unity does not serialize dictionary fields, so its Instantiate
				// leaves them out of the copy.
				IDictionary copy = (IDictionary)Activator.CreateInstance(value.GetType());
				foreach (DictionaryEntry e in dict) copy[e.Key] = e.Value;
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			return value;
		}
	}
}
