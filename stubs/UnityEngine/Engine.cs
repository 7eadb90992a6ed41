// Stand-in for the Unity engine (UnityEngine): the player loop, script messages, coroutines,
// scene loading and object life, plus the small non-Unity entry (Engine) that the host uses to
// step frames, build scenes and reset. Plain: it lets the project's code run; it renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the engine: not part of Unity.</summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		class Routine { public MonoBehaviour owner; public Stack<IEnumerator> stack = new Stack<IEnumerator>(); public object wait; public float until; public Coroutine handle; }
		static List<Routine> routines = new List<Routine>();
		static List<KeyValuePair<float, Object>> doomed = new List<KeyValuePair<float, Object>>();
		static List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();
		static Dictionary<string, Collider[]> touching = new Dictionary<string, Collider[]>();
		static string pendingLevel;
		static AsyncOperation pendingAsync;

		/// <summary>Called with a scene's name after it is loaded; the host builds its objects.</summary>
		public static Action<string> SceneHook;
		/// <summary>Every exception a script message threw; Unity logs them and goes on, and so does this.</summary>
		public static List<Exception> Errors = new List<Exception>();
		public static int Frame;
		public static bool QuitRequested;
		public static float FrameTime = 1f / 30f;
		public static string ResourcesPath = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static string PersistentDataPath = Path.Combine(Path.GetTempPath(), "unity-persistent");
		public static string DataPath = AppContext.BaseDirectory;
		public static RuntimePlatform Platform = RuntimePlatform.Android;
		public static HashSet<KeyCode> KeysHeld = new HashSet<KeyCode>();
		public static Dictionary<string, float> Axes = new Dictionary<string, float>();
		public static Vector3 MousePosition;
		/// <summary>The device's answer to a Java call (class or method, args); unset, calls answer -1: not paid.</summary>
		public static Func<string, object[], object> DeviceCall;
		/// <summary>The host's part of missing art: the scripts a prefab of that path carries.</summary>
		public static Action<string, GameObject> PrefabHook;

		/// <summary>Forgets every object, routine and setting, as a fresh player.</summary>
		public static void Reset()
		{
			objects.Clear(); routines.Clear(); doomed.Clear(); invokes.Clear(); touching.Clear(); Errors.Clear();
			pendingLevel = null; pendingAsync = null; Frame = 0; QuitRequested = false;
			Time.time = 0; Time.timeScale = 1; Screen.width = 1280; Screen.height = 720;
			Application.loadedLevelName = string.Empty; KeysHeld.Clear(); Axes.Clear(); DeviceCall = null; SceneHook = null; PrefabHook = null;
			Platform = RuntimePlatform.Android; MousePosition = Vector3.zero;
		}

		/// <summary>Loads a scene at once, as the player does with the first scene.</summary>
		public static void LoadScene(string name) { pendingLevel = name; FinishLevel(); }

		/// <summary>Runs one frame: Start, Update, coroutines, navigation, overlaps, OnGUI, destroys, level loads.</summary>
		public static void Step()
		{
			Frame++;
			Time.deltaTimeRaw = FrameTime;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in Live()) if (!b.started) { b.started = true; Call(b, "Start", null); }
			// FixedUpdate is never sent, unlike Unity, which calls it on a fixed timestep.
			foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "Update", null);
			foreach (KeyValuePair<float, Action> i in invokes.ToArray())
				if (i.Key <= Time.time) { invokes.Remove(i); Guard(i.Value); }
			foreach (Routine r in routines.ToArray()) if (Ready(r)) Advance(r);
			foreach (GameObject go in objects.ToArray())
			{
				NavMeshAgent a = go.activeInHierarchy ? Find<NavMeshAgent>(go) : null;
				if (a != null && a.enabled) a.Walk(Time.deltaTime);
			}
			Overlaps();
			foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "LateUpdate", null);
			// OnGUI is sent once a step; Unity sends it at least twice a frame (layout and
			// repaint) and again for input events.
			foreach (MonoBehaviour b in Live()) if (b.started) Call(b, "OnGUI", null);
			foreach (KeyValuePair<float, Object> d in doomed.ToArray())
				if (d.Key <= Time.time) { doomed.Remove(d); DestroyNow(d.Value); }
			if (pendingAsync != null && pendingAsync.frames++ > 0) { pendingAsync.isDone = true; pendingAsync = null; }
			if (pendingLevel != null && pendingAsync == null) FinishLevel();
		}

		public static void Step(int frames) { for (int i = 0; i < frames; i++) Step(); }

		/// <summary>Steps frames until the condition holds or the limit passes; tells which.</summary>
		public static bool StepUntil(Func<bool> done, int maxFrames)
		{
			for (int i = 0; i < maxFrames; i++) { if (done()) return true; Step(); }
			return done();
		}

		static void FinishLevel()
		{
			string name = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.kept && !go.destroyed) DestroyNow(go);
			Application.loadedLevelName = name;
			if (SceneHook != null) SceneHook(name);
		}

		internal static void LoadLevel(string name) { pendingLevel = name; }
		internal static AsyncOperation LoadLevelAsync(string name) { pendingLevel = name; return pendingAsync = new AsyncOperation(); }

		internal static T Find<T>(GameObject go) where T : Component { return (T)Find(go, typeof(T)); }
		internal static Component Find(GameObject go, Type type)
		{
			foreach (Component c in go.components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour && !c.destroyed && ((MonoBehaviour)c).enabled) list.Add((MonoBehaviour)c);
			return list;
		}

		// ---- messages ----
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethod) { m = mi; break; }
			return methods[key] = m;
		}

		/// <summary>Calls a script message on one component, as Unity does; an exception is logged.</summary>
		public static bool Call(Component c, string name, object arg)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return false;
			object[] args = m.GetParameters().Length == 0 ? new object[0] : new object[] { arg };
			object result = null;
			Guard(() => result = m.Invoke(c, args));
			if (result is IEnumerator && c is MonoBehaviour) StartCoroutine((MonoBehaviour)c, (IEnumerator)result);
			return true;
		}

		static void Guard(Action a)
		{
			try { a(); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
			catch (Exception e) { Report(e); }
		}
		static void Report(Exception e) { Errors.Add(e); Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }

		internal static void Send(GameObject go, string name, object arg)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) Call(c, name, arg);
		}

		internal static void Awake(Component c)
		{
			Behaviour b = c as Behaviour;
			if (b == null || b.awoken) return;
			b.awoken = true;
			Call(b, "Awake", null);
			if (b.enabled && !b.destroyed) Call(b, "OnEnable", null);
		}

		internal static void Activate(GameObject go)
		{
			Walk(go.transform, t =>
			{
				if (!t.gameObject.activeInHierarchy) return;
				foreach (Component c in t.gameObject.components.ToArray())
				{
					Behaviour b = c as Behaviour;
					if (b != null && b.awoken) { if (b.enabled) Call(b, "OnEnable", null); }
					else Awake(c);
				}
			});
		}
		internal static void Deactivate(GameObject go)
		{
			Walk(go.transform, t => { foreach (Component c in t.gameObject.components.ToArray()) if (c is Behaviour && ((Behaviour)c).awoken && ((Behaviour)c).enabled) Call(c, "OnDisable", null); });
			routines.RemoveAll(r => r.owner.transform.IsChildOf(go.transform));
		}

		internal static void Walk(Transform t, Action<Transform> f)
		{
			f(t);
			foreach (Transform c in t.children.ToArray()) Walk(c, f);
		}

		internal static bool PathMatches(Transform t, string path)
		{
			string[] parts = path.TrimStart('/').Split('/');
			for (int i = parts.Length - 1; i >= 0; i--, t = t.parent)
				if (t == null || t.name != parts[i]) return false;
			return !path.StartsWith("/") || t == null;
		}

		internal static Transform NewChild(Transform parent, string name)
		{
			GameObject go = new GameObject(name, parent.gameObject.isAsset);
			go.placeholder = true;
			go.transform.parentT = parent;
			parent.children.Add(go.transform);
			return go.transform;
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Routine r = new Routine { owner = owner, handle = new Coroutine() };
			r.stack.Push(routine);
			routines.Add(r);
			Advance(r);
			return r.handle;
		}

		static bool Ready(Routine r)
		{
			if (!routines.Contains(r)) return false;
			if (r.owner.destroyed || r.owner.gameObject.destroyed) { routines.Remove(r); return false; }
			object w = r.wait;
			if (w is WaitForSeconds) return Time.time >= r.until;
			if (w is WWW) return ((WWW)w).isDone;
			if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
			if (w is Coroutine) return ((Coroutine)w).done;
			return true;
		}

		static void Advance(Routine r)
		{
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				bool more = false;
				Guard(() => more = top.MoveNext());
				if (!routines.Contains(r)) return;
				if (!more) { r.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator) { r.stack.Push((IEnumerator)y); continue; }
				r.wait = y;
				if (y is WaitForSeconds) r.until = Time.time + ((WaitForSeconds)y).seconds;
				return;
			}
			r.handle.done = true;
			routines.Remove(r);
		}

		internal static void Invoke(MonoBehaviour b, string name, float time)
		{
			invokes.Add(new KeyValuePair<float, Action>(Time.time + time, () => { if (!b.destroyed) Call(b, name, null); }));
		}

		// ---- object life ----
		internal static void Destroy(Object obj, float t)
		{
			if ((object)obj != null) doomed.Add(new KeyValuePair<float, Object>(Time.time + t, obj));
		}

		internal static void DestroyNow(Object obj)
		{
			if ((object)obj == null || obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = obj as Component;
				// Only OnDestroy is sent to the component; Unity also sends OnDisable first to an
				// enabled behaviour being destroyed.
				if (c != null && !(c is Transform)) { if (c is Behaviour && ((Behaviour)c).awoken) Call(c, "OnDestroy", null); c.destroyed = true; c.gameObject.components.Remove(c); }
				else obj.destroyed = true;
				return;
			}
			foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
			// As for a single component, no OnDisable goes out before OnDestroy here, unlike
			// Unity.
			foreach (Component c in go.components.ToArray())
				if (c is Behaviour && ((Behaviour)c).awoken) Call(c, "OnDestroy", null);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
			objects.Remove(go);
			routines.RemoveAll(r => r.owner.gameObject == go);
		}

		internal static void Quit()
		{
			QuitRequested = true;
			foreach (MonoBehaviour b in Live()) Call(b, "OnApplicationQuit", null);
		}

		// ---- assets and clones ----
		/// <summary>A blank placeholder of a prefab: missing art, answering every child and component it is asked for.</summary>
		public static GameObject Placeholder(string name)
		{
			GameObject go = new GameObject(name, true);
			go.placeholder = true;
			return go;
		}

		// A component that a placeholder makes gets blank placeholders in its empty public object
		// fields, as the real prefab would have them wired.
		static int blankDepth;
		internal static void FillBlanks(Component c)
		{
			if (blankDepth > 1) return;
			blankDepth++;
			try { FillFields(c); } finally { blankDepth--; }
		}
		static void FillFields(Component c)
		{
			foreach (FieldInfo f in PublicFields(c.GetType()))
				if (typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(c) == null)
				{
					GameObject blank = Placeholder(f.Name);
					if (f.FieldType == typeof(GameObject) || f.FieldType == typeof(Object)) f.SetValue(c, blank);
					else if (typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(c, blank.GetComponent(f.FieldType));
				}
		}

		internal static Object Clone(Object original)
		{
			GameObject src = original is Component ? ((Component)original).gameObject : original as GameObject;
			if (src == null) return original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(src.transform, null, map).gameObject;
			copy.name = src.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Key is Component && !(p.Key is Transform)) CopyFields(p.Key, p.Value, map);
			if (copy.activeInHierarchy) Activate(copy);
			return original is Component ? map[original] : copy;
		}

		static Transform CloneTree(Transform t, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject src = t.gameObject;
			GameObject go = new GameObject(src.name, false);
			go.selfActive = src.selfActive;
			go.placeholder = src.placeholder; go.layer = src.layer; go.tag = src.tag;
			map[src] = go; map[t] = go.transform;
			go.transform.localPosition = t.localPosition; go.transform.localRotation = t.localRotation; go.transform.localScale = t.localScale;
			if (parent != null) { go.transform.parentT = parent; parent.children.Add(go.transform); }
			foreach (Component c in src.components)
				if (!(c is Transform) && !c.destroyed)
				{
					Component n = (Component)Activator.CreateInstance(c.GetType(), true);
					n.go = go;
					go.components.Add(n);
					map[c] = n;
				}
			foreach (Transform child in t.children) CloneTree(child, go.transform, map);
			return go.transform;
		}

		// The public fields a script declares below the engine's own classes.
		static IEnumerable<FieldInfo> PublicFields(Type type)
		{
			for (; type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
					yield return f;
		}

		// Copies what Unity serializes: public fields of plain values, Unity objects and arrays of them.
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			// Private fields marked for serialization, lists and plain serializable classes are
			// not copied; such fields keep the new instance's initial values, where Unity would
			// copy them.
			foreach (FieldInfo f in PublicFields(from.GetType()))
			{
				object v = f.GetValue(from);
				Type ft = f.FieldType;
				// An array is copied shallowly: objects inside it still point at the original's
				// children rather than the clone's, whereas Unity remaps references within the
				// copied hierarchy.
				if (v is Object) { Object o; f.SetValue(to, map.TryGetValue((Object)v, out o) ? o : v); }
				else if (v is Array) f.SetValue(to, ((Array)v).Clone());
				else if (ft.IsValueType || ft == typeof(string) || v == null) f.SetValue(to, v);
			}
			if (to is Behaviour) ((Behaviour)to).enabled = ((Behaviour)from).enabled;
		}

		// ---- physics: overlaps once a frame; navigation walks straight ----
		static void Overlaps()
		{
			List<Collider> live = new List<Collider>();
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy)
				{
					// A blank model that walks stands for character art, which has a controller.
					if (go.placeholder && go.components.Exists(c => c is NavMeshAgent) && !go.components.Exists(c => c is Collider)) go.AddComponent<CharacterController>();
					foreach (Component c in go.components) if (c is Collider && ((Collider)c).enabled) live.Add((Collider)c);
				}
			Dictionary<string, Collider[]> now = new Dictionary<string, Collider[]>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
					if (live[i].gameObject != live[j].gameObject && live[i].bounds.Intersects(live[j].bounds))
						now[live[i].GetHashCode() + ":" + live[j].GetHashCode()] = new[] { live[i], live[j] };
			foreach (KeyValuePair<string, Collider[]> p in now) Collide(p.Value[0], p.Value[1], touching.ContainsKey(p.Key) ? "Stay" : "Enter");
			foreach (KeyValuePair<string, Collider[]> p in touching) if (!now.ContainsKey(p.Key)) Collide(p.Value[0], p.Value[1], "Exit");
			touching = now;
		}
		static void Collide(Collider a, Collider b, string phase)
		{
			// A collider switched off by an earlier message of this step gets no more.
			if (a.destroyed || b.destroyed || !a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy || !a.enabled || !b.enabled) return;
			if (a.isTrigger || b.isTrigger)
			{
				Send(a.gameObject, "OnTrigger" + phase, b);
				Send(b.gameObject, "OnTrigger" + phase, a);
			}
			else
			{
				Send(a.gameObject, "OnCollision" + phase, new Collision(b));
				Send(b.gameObject, "OnCollision" + phase, new Collision(a));
			}
		}

		internal static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			float best = float.MaxValue;
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components)
					{
						Collider col = c as Collider;
						float d;
						if (col != null && col.enabled && Hit(ray, col.bounds, out d) && d < best)
						{
							best = d;
							hit = new RaycastHit { point = ray.origin + ray.direction * d, collider = col, distance = d };
						}
					}
			return best < float.MaxValue;
		}
		static bool Hit(Ray r, Bounds b, out float dist)
		{
			float tmin = 0, tmax = float.MaxValue;
			float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
			float[] lo = { b.min.x, b.min.y, b.min.z }, hi = { b.max.x, b.max.y, b.max.z };
			dist = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2)); tmax = Math.Min(tmax, Math.Max(t1, t2));
				if (tmin > tmax) return false;
			}
			// A ray starting inside a box hits it at distance 0; Unity's raycast does not detect a
			// collider that contains the ray's origin.
			dist = tmin;
			return true;
		}
	}

	public sealed class Time
	{
		internal static float deltaTimeRaw = 1f / 30f;
		public static float deltaTime { get { return deltaTimeRaw * timeScale; } }
		public static float timeScale { get; set; } = 1f;
		public static float time { get; internal set; }
	}

	public sealed class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
		public static int sleepTimeout { get; set; }
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public sealed class SleepTimeout { public const int NeverSleep = -1; }

	public enum KeyCode { Escape = 27 }
	public enum RuntimePlatform { WindowsEditor = 7, Android = 11 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

	public sealed class Input
	{
		public static Vector3 mousePosition { get { return Engine.MousePosition; } }
		public static bool GetKey(KeyCode key) { return Engine.KeysHeld.Contains(key); }
		public static float GetAxis(string axisName) { float v; return Engine.Axes.TryGetValue(axisName, out v) ? v : 0f; }
	}

	public sealed class Application
	{
		public static string loadedLevelName { get; internal set; } = string.Empty;
		public static string persistentDataPath { get { Directory.CreateDirectory(Engine.PersistentDataPath); return Engine.PersistentDataPath; } }
		public static string dataPath { get { return Engine.DataPath; } }
		public static RuntimePlatform platform { get { return Engine.Platform; } }
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.LoadLevelAsync(levelName); }
		public static void Quit() { Engine.Quit(); }
	}

	public sealed class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public sealed class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		/// <summary>A .txt or .bytes file under Resources/ is a TextAsset; anything else is missing art: a blank placeholder.</summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			string name = Path.GetFileName(path);
			foreach (string ext in new[] { ".txt", ".bytes" })
			{
				string file = Path.Combine(Engine.ResourcesPath, path + ext);
				if (File.Exists(file)) return new TextAsset(File.ReadAllBytes(file)) { name = name };
			}
			// A missing path gives a blank placeholder of the asked type (null only for a
			// TextAsset); in Unity, Resources.Load gives null for any path that is not there.
			return Prefab(path, systemTypeInstance);
		}

		/// <summary>Missing art, a prefab the host's hook may give its scripts, as a bundle's prefab also comes.</summary>
		internal static Object Prefab(string path, Type systemTypeInstance)
		{
			Object blank = Blank(Path.GetFileName(path), systemTypeInstance);
			GameObject prefab = blank is Component ? ((Component)blank).gameObject : blank as GameObject;
			if (Engine.PrefabHook != null && prefab != null) Engine.PrefabHook(path, prefab);
			return blank;
		}

		internal static Object Blank(string name, Type type)
		{
			if (type == typeof(Object) || type == typeof(GameObject)) return Engine.Placeholder(name);
			if (type == typeof(Texture)) type = typeof(Texture2D);
			if (typeof(Component).IsAssignableFrom(type)) return Engine.Placeholder(name).GetComponent(type);
			if (type == typeof(TextAsset)) return null;
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}
	}

	public sealed class GUI
	{
		public static void Label(Rect position, string text) { }
	}

	public sealed class RenderSettings
	{
		public static Color ambientLight { get; set; }
		public static Color fogColor { get; set; }
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Engine.Raycast(ray, out hitInfo); }
	}
}
