// Stand-in for the Unity engine, which is not part of this project and is not rebuilt. It holds only the
// members that the game's scripts, the example and the tests call: one scene of GameObjects with their
// components, tags, children and active flags; SendMessage; Instantiate and Destroy; Resources found as blank
// files beside the library; PlayerPrefs kept in memory for the run; the time scale and audio flags. Nothing
// is drawn and no physics runs: the host (the tests or the example) sends Awake, Start, Update and the
// button handlers itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI {
}

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static Object Instantiate(Object original) {
			if(original == null)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			return new GameObject(original.name + "(Clone)");
		}

		/** A GameObject leaves the scene with its children and its parent's child list. */
		public static void Destroy(Object obj) {
			GameObject go = obj as GameObject;
			if(go == null || go.destroyed)
			{
				return;
			}
			go.destroyed = true;
			GameObject.scene.Remove(go);
			if(go.transform.parent != null)
			{
				go.transform.parent.children.Remove(go.transform);
			}
			foreach(Transform child in go.transform.children.ToArray())
			{
				Destroy(child.gameObject);
			}
		}

		public static void DontDestroyOnLoad(Object obj) {
			GameObject go = obj as GameObject;
			if(go != null)
			{
				go.kept = true;
			}
		}

		/** The active objects of the scene, and their components, of type T. */
		public static T[] FindObjectsOfType<T>() where T : Object {
			return GameObject.scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.Prepend<Object>(go)).OfType<T>().ToArray();
		}

		public static implicit operator bool(Object obj) {
			return (object)obj != null && !obj.destroyed;
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public readonly Transform transform;
		public string tag = "Untagged";

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			scene.Add(this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf { get; private set; } = true;

		internal bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		/** Calls nothing: the host sends Awake once the fields are wired, as the editor sets them first. */
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		/** Calls the parameterless method of that name, public or private, on each component. */
		public void SendMessage(string methodName) {
			foreach(Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
				if(method != null)
				{
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
				}
			}
		}

		public static GameObject FindWithTag(string tag) {
			return scene.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return FindWithTag(tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion rotation;

		/** The parent's position plus the local one; parents' rotation and scale are left out. */
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value + parent.position * -1f; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if(parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if(value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public Transform root {
			get { return parent == null ? this : parent.root; }
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		/** The z axis turned by the Euler angles (the y turn after the x turn; z leaves it as it is). */
		public Vector3 forward {
			get {
				double x = rotation.eulerAngles.x * Math.PI / 180, y = rotation.eulerAngles.y * Math.PI / 180;
				return new Vector3((float)(Math.Sin(y) * Math.Cos(x)), (float)-Math.Sin(x), (float)(Math.Cos(y) * Math.Cos(x)));
			}
		}

		public void Rotate(float x, float y, float z) {
			Vector3 angles = rotation.eulerAngles;
			rotation = Quaternion.Euler(angles.x + x, angles.y + y, angles.z + z);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	/** Kept as Euler angles in degrees. */
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public static class Resources {
		/** The asset named by the path's last part when Resources/<path>.prefab lies beside the library, else null. */
		public static Object Load(string path) {
			if(!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab")))
			{
				return null;
			}
			return new Object { name = Path.GetFileName(path) };
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static string loadedLevelName { get; private set; } = "";

		/** Destroys the scene's objects but those given to DontDestroyOnLoad. */
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			foreach(GameObject go in GameObject.scene.ToArray())
			{
				if(go.transform.parent == null && !go.kept)
				{
					Object.Destroy(go);
				}
			}
		}

		public static void Quit() {
			Console.WriteLine("Application.Quit: the app would close");
		}

		public static void OpenURL(string url) {
			Console.WriteLine("Application.OpenURL: " + url);
		}
	}

	public enum KeyCode {
		Escape,
		LeftControl
	}

	public static class Input {
		/** The keys pressed in this frame; the host fills it for one frame. */
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) {
			return keysDown.Contains(key);
		}
	}

	public static class Time {
		public static float timeScale = 1f;

		/** One frame at 50 frames a second, scaled as the engine does. */
		public static float deltaTime {
			get { return timeScale / 50f; }
		}
	}

	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		/** The force is added to the velocity at once, as an impulse on a mass of one. */
		public void AddForce(Vector3 force) {
			velocity = velocity + force;
		}
	}

	/** Kept in memory for the run; the engine keeps them on the device. */
	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) {
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll() {
			ints.Clear();
		}
	}
}
