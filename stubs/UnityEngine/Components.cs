// Stand-in for the Unity engine (UnityEngine): cameras, animation, sound, colliders, navigation,
// assets, HTTP (WWW) and the Android device. Plain: it lets the project's code run; it renders
// nothing, plays nothing, and its store answers unpaid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		/// <summary>
		/// Finds the object named "Main Camera", whether or not its camera is enabled; Unity
		/// instead returns the first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { GameObject go = GameObject.Find("Main Camera"); return go == null ? null : go.GetComponent<Camera>(); } }
		public static Camera mainCamera { get { return main; } }
		public static Camera[] allCameras
		{
			get
			{
				List<Camera> list = new List<Camera>();
				foreach (GameObject go in Engine.objects.ToArray())
				{
					Camera c = go.activeInHierarchy ? Engine.Find<Camera>(go) : null;
					if (c != null && c.enabled) list.Add(c);
				}
				return list.ToArray();
			}
		}
		float Tan { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float z = l.z == 0 ? 1e-5f : l.z;
			return new Vector3(0.5f + l.x / (2 * z * Tan * Aspect), 0.5f + l.y / (2 * z * Tan), l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float z = position.z;
			Vector3 l = new Vector3((position.x - 0.5f) * 2 * z * Tan * Aspect, (position.y - 0.5f) * 2 * z * Tan, z);
			return transform.position + transform.rotation * l;
		}
		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 far = ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, 1));
			return new Ray(transform.position, far - transform.position);
		}
	}

	public sealed class AnimationState
	{
		public string name;
		public float speed { get; set; } = 1f;
	}

	/// <summary>Legacy animation without clips (missing art): a clip plays through the frame after the one it starts in, so every script sees it once.</summary>
	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;
		int playFrame = -1;
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				// Any name gets a state made on first use; Unity's indexer gives null for a clip
				// the component doesn't have.
				if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState { name = name };
				return s;
			}
		}
		public IEnumerator GetEnumerator() { return new List<AnimationState>(states.Values).GetEnumerator(); }
		string queued;
		public bool isPlaying
		{
			get
			{
				// A queued clip starts once the one before it has had its frame.
				if (queued != null && playFrame < Engine.Frame - 1) Play(queued);
				return playing != null && playFrame >= Engine.Frame - 1;
			}
		}
		public bool IsPlaying(string name) { return isPlaying && playing == name; }
		/// <summary>
		/// Returns true for any name; Unity returns false when there is no such clip.
		/// </summary>
		public bool Play(string animation) { AnimationState s = this[animation]; playing = animation; playFrame = Engine.Frame; queued = null; return true; }
		/// <summary>
		/// The play mode is ignored; every call simply replaces the playing clip.
		/// </summary>
		public bool Play(string animation, PlayMode mode) { return Play(animation); }
		/// <summary>
		/// The fade length is ignored: the clip switches at once rather than blending.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		public AnimationState CrossFadeQueued(string animation)
		{
			if (isPlaying) queued = animation; else Play(animation);
			return this[animation];
		}
		public AnimationState CrossFadeQueued(string animation, float fadeLength) { return CrossFadeQueued(animation); }
		public void Stop() { playing = null; }
		public void Stop(string name) { if (playing == name) playing = null; }
	}

	public sealed class AudioClip : Object { }
	public sealed class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;
		public void PlayOneShot(AudioClip clip) { }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger;
		internal virtual Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
	}
	public sealed class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(transform.lossyScale, size)); } }
	}
	public sealed class CharacterController : Collider
	{
		public float radius { get; set; } = 0.5f;
		public float height = 2f;
		internal override Bounds bounds { get { return new Bounds(transform.position + new Vector3(0, height / 2, 0), new Vector3(radius * 2, height, radius * 2)); } }
	}
	public class Collision
	{
		readonly Collider other;
		public Collision(Collider other) { this.other = other; }
		public GameObject gameObject { get { return other.gameObject; } }
		public Collider collider { get { return other; } }
	}

	public sealed class Light : Behaviour { public float intensity { get; set; } = 1f; }
	public class Renderer : Component { public Material material { get; set; } = new Material(null); }
	public class SkinnedMeshRenderer : Renderer { }
	public sealed class Shader : Object { public static Shader Find(string name) { return new Shader { name = name }; } }
	public class Material : Object
	{
		public Material(Shader shader) { this.shader = shader; }
		public Shader shader { get; set; }
		public Texture mainTexture { get; set; }
	}
	public class Texture : Object { }
	public sealed class Texture2D : Texture { }
	public sealed class TextAsset : Object
	{
		readonly byte[] data;
		internal TextAsset(byte[] data) { this.data = data; }
		public byte[] bytes { get { return data; } }
		public string text { get { return Encoding.UTF8.GetString(data); } }
	}

	/// <summary>Walks its transform in a straight line toward the destination (its own position until one is set); there is no mesh.</summary>
	public sealed class NavMeshAgent : Behaviour
	{
		Vector3 target;
		bool moving, hasTarget;
		public float speed { get; set; } = 3.5f;
		public float angularSpeed { get; set; } = 120f;
		public float acceleration { get; set; } = 8f;
		public float radius { get; set; } = 0.5f;
		public Vector3 destination { get { return hasTarget ? target : transform.position; } set { target = value; moving = hasTarget = true; } }
		public void Stop() { moving = false; }
		/// <summary>
		/// Always gives a straight two-corner path and true, with no obstacles; Unity computes the
		/// path over the baked mesh and can fail.
		/// </summary>
		public bool CalculatePath(Vector3 targetPosition, NavMeshPath path) { path.corners = new[] { transform.position, targetPosition }; return true; }
		internal void Walk(float dt)
		{
			if (!moving) return;
			Vector3 d = new Vector3(target.x, transform.position.y, target.z) - transform.position;
			if (d.magnitude > 1e-3f) transform.rotation = Quaternion.LookRotation(d, Vector3.up);
			transform.position = Vector3.MoveTowards(transform.position, transform.position + d, speed * dt);
			if (d.magnitude <= speed * dt) moving = false;
		}
	}
	public sealed class NavMeshPath { public Vector3[] corners { get; internal set; } = new Vector3[0]; }

	/// <summary>An asset bundle: every asset in it is missing art, a blank placeholder.</summary>
	public sealed class AssetBundle : Object
	{
		public Object Load(string name) { return Resources.Prefab(name, typeof(Object)); }
		public Object Load(string name, Type type) { return Resources.Prefab(name, type); }
		public void Unload(bool unloadAllLoadedObjects) { }
	}

	public sealed class Caching { public static bool ready { get { return true; } } }

	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	/// <summary>Real HTTP GET and form POST, and file:// reads; as in Unity, the reply is there a frame later at the earliest.</summary>
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };
		readonly byte[] data = new byte[0];
		readonly string url;
		readonly int frame = Engine.Frame;
		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			try
			{
				if (url.StartsWith("file://")) { data = File.ReadAllBytes(url.Substring(7)); return; }
				// Blocks the calling thread until the whole reply has arrived (up to the 20-second
				// timeout), unlike Unity's WWW, which downloads in the background; only isDone is
				// held back a frame.
				HttpResponseMessage r = form == null ? http.GetAsync(url).Result : http.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
				data = r.Content.ReadAsByteArrayAsync().Result;
				if (!r.IsSuccessStatusCode) error = (int)r.StatusCode + " " + r.ReasonPhrase;
			}
			catch (Exception e) { error = (e.InnerException ?? e).Message; }
		}
		/// <summary>
		/// The version is ignored and nothing is cached: each call downloads anew.
		/// </summary>
		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
		public string error { get; private set; }
		public bool isDone { get { return Engine.Frame > frame; } }
		public float progress { get { return isDone ? 1f : 0f; } }
		public byte[] bytes { get { return data; } }
		public string text { get { return Encoding.UTF8.GetString(data); } }
		/// <summary>
		/// Gives an empty texture named after the address; the downloaded bytes are not decoded as
		/// an image, as Unity would.
		/// </summary>
		public Texture2D texture { get { return new Texture2D { name = url }; } }
		public AssetBundle assetBundle { get { return error == null ? new AssetBundle { name = Path.GetFileName(url) } : null; } }
		public void Dispose() { }
	}

	/// <summary>The Android device: Java calls go to the host's DeviceCall; unset, they answer -1 (the store: not paid).</summary>
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public ReturnType Call<ReturnType>(string methodName, params object[] args) { return Answer<ReturnType>(methodName, args); }
		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (typeof(FieldType) == typeof(AndroidJavaObject)) return (FieldType)(object)new AndroidJavaObject(className + "." + fieldName);
			return Answer<FieldType>(fieldName, new object[0]);
		}
		static T Answer<T>(string name, object[] args)
		{
			if (Engine.DeviceCall != null) return (T)Engine.DeviceCall(name, args);
			return typeof(T) == typeof(int) ? (T)(object)(-1) : default(T);
		}
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) : base(className) { } }
	/// <summary>The device's vibration: nothing happens on the stand-in.</summary>
	public static class Handheld { public static void Vibrate() { } }
	public sealed class AndroidJNI { public static int AttachCurrentThread() { return 0; } }
}
