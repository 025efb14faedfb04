// A stand-in for the Unity engine, not the engine: only the members that the scripts in src/ call,
// the few that the example and tests need to drive and read them, and a small player loop that
// runs them as Unity would. Nothing is rendered, played, animated or simulated: what a device would
// show or play is printed, one line each, and kept in PlayerLoop.log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable 660, 661
	public class Object
	{
		public string name;

		internal bool destroyed;

		// The object goes at the end of the frame in which t seconds have passed.
		public static void Destroy(Object obj, float t = 0)
		{
			PlayerLoop.dying.Add((obj, Time.time + t));
		}

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			return ReferenceEquals(a, b) || (a is null || a.destroyed) && (b is null || b.destroyed);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}
	}
#pragma warning restore 660, 661

	public class GameObject : Object
	{
		public string tag = "Untagged";

		public Transform transform;

		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		// Calls the method on every behaviour of the object that has it, as animation events and
		// trigger messages do; one that returns IEnumerator runs as a coroutine.
		public void SendMessage(string method, object value = null)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) PlayerLoop.Call(behaviour, method, value);
		}

		public static GameObject Find(string name) => PlayerLoop.objects.Find(o => o.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal void Say(string what) => PlayerLoop.Say(gameObject.name + ": " + what);
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Transform parent;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	}

	public class Collider : Component
	{
	}

	public class Renderer : Component
	{
		private bool shown = true;

		public bool enabled
		{
			get => shown;
			set { if (value != shown) Say(value ? "shown" : "hidden"); shown = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SpriteRenderer : Renderer
	{
	}

	public class TextMesh : Component
	{
		private string shown;

		public string text
		{
			get => shown;
			set { shown = value; Say("text " + value); }
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Say("play " + clip?.name);
		}

		public void Stop()
		{
			isPlaying = false;
			Say("stop");
		}

		public void PlayOneShot(AudioClip clip, float volume)
		{
			Say(FormattableString.Invariant($"play once {clip?.name} at {volume}"));
		}
	}

	public class Animator : Component
	{
		private Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) => Set(name, value);

		public void SetInteger(string name, int value) => Set(name, value);

		public bool GetBool(string name) => parameters.TryGetValue(name, out var value) && (bool)value;

		public int GetInteger(string name) => parameters.TryGetValue(name, out var value) ? (int)value : 0;

		private void Set(string name, object value)
		{
			parameters[name] = value;
			Say(name + " = " + value);
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value) => ints[key] = value;

		public static int GetInt(string key) => ints.GetValueOrDefault(key);
	}

	public static class Application
	{
		public static string loadedLevelName = "";

		internal static string next;

		// The scene changes at the end of the frame, as in Unity.
		public static void LoadLevel(string name) => next = name;

		public static void Quit() => PlayerLoop.Say("quit");
	}

	public static class Time
	{
		public static float deltaTime, time;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext()) PlayerLoop.waiting.Add((this, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}

	// The player loop: one call of Frame a frame.
	public static class PlayerLoop
	{
		public static List<string> log = new List<string>();

		// Builds the named scene's objects; the host sets it, as Unity reads its scene files.
		public static Action<string> sceneLoader;

		internal static List<GameObject> objects = new List<GameObject>();

		internal static List<(Object obj, float at)> dying = new List<(Object, float)>();

		internal static List<(MonoBehaviour owner, IEnumerator routine, float at)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

		public static void Reset()
		{
			log.Clear();
			objects.Clear();
			dying.Clear();
			waiting.Clear();
			PlayerPrefs.ints.Clear();
			Application.loadedLevelName = "";
			Application.next = null;
			Time.time = Time.deltaTime = 0;
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (var behaviour in behaviours.Where(b => !b.started)) {
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (var behaviour in behaviours) Call(behaviour, "Update");
			foreach (var wait in waiting.ToList()) {
				if (wait.owner.destroyed) waiting.Remove(wait);
				else if (Time.time >= wait.at) {
					waiting.Remove(wait);
					wait.owner.StartCoroutine(wait.routine);
				}
			}
			foreach (var death in dying.ToList().Where(d => Time.time >= d.at)) {
				dying.Remove(death);
				Kill(death.obj, true);
			}
			if (Application.next == null) return;
			foreach (var o in objects.ToList()) Kill(o, false);
			Application.loadedLevelName = Application.next;
			Application.next = null;
			Say("scene " + Application.loadedLevelName);
			sceneLoader(Application.loadedLevelName);
		}

		// Start and Update, animation events and messages are found by name, as Unity does.
		internal static void Call(MonoBehaviour behaviour, string method, object value = null)
		{
			var found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found?.Invoke(behaviour, found.GetParameters().Length == 0 ? null : new[] { value }) is IEnumerator routine) behaviour.StartCoroutine(routine);
		}

		internal static void Say(string line)
		{
			log.Add(line);
			Console.WriteLine(FormattableString.Invariant($"{Time.time,7:0.00}  {line}"));
		}

		// A GameObject takes its components and its transform's children with it, as in Unity.
		private static void Kill(Object obj, bool say)
		{
			if (obj.destroyed) return;
			obj.destroyed = true;
			objects.Remove(obj as GameObject);
			if (say) Say(obj.name + " destroyed");
			if (obj is not GameObject gameObject) return;
			foreach (var component in gameObject.components) component.destroyed = true;
			foreach (var child in objects.Where(o => ReferenceEquals(o.transform.parent, gameObject.transform)).ToList()) Kill(child, say);
		}
	}
}
