// Stand-in for the Unity engine: scene objects, components, meshes and sound, as the game's scripts call them.
// Not Unity itself: nothing is rendered or heard; objects keep what they are given so that a host can run the frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		// the engine destroys after t seconds; here at once
		public static void Destroy(Object obj, float t) {
			GameObject go = obj as GameObject;
			if (go != null) GameObject.scene.Remove(go);
		}
	}

	public class GameObject : Object {
		// the live objects of the loaded scene, as Find sees them
		public static List<GameObject> scene = new List<GameObject>();

		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name) {
			return scene.Find(g => g.name == name);
		}

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		// by type name, looked up in the engine and in the loaded scripts
		public Component AddComponent(string type_name) {
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type t = a.GetType("UnityEngine." + type_name) ?? a.GetType(type_name);
				if (t != null && typeof(Component).IsAssignableFrom(t)) return AddComponent(t);
			}
			throw new ArgumentException("no component type " + type_name);
		}

		public Component GetComponent(Type type) {
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		// calls the named method (Awake, Update, OnGUI, LateUpdate ...) when this component has one
		public void SendMessage(string method) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) {
				try { m.Invoke(this, null); }
				catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			}
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Camera : Behaviour {
		public float fov = 60;

		// the overlay plane is 1280x720 around the origin: a screen point falls on it in proportion
		public Ray ScreenPointToRay(Vector3 pos) {
			float px = pos.x / Screen.width * 1280 - 640;
			float py = pos.y / Screen.height * 720 - 360;
			return new Ray(new Vector3(px, py, -1), new Vector3(0, 0, 1));
		}
	}

	public class BoxCollider : Component {
		// the collider is the overlay plane at z = 0: a ray towards it meets it there
		public bool Raycast(Ray ray, out RaycastHit hit, float max_distance) {
			hit = new RaycastHit();
			if (ray.direction.z == 0) return false;
			float t = -ray.origin.z / ray.direction.z;
			if (t < 0 || t > max_distance) return false;
			hit.point = ray.origin + ray.direction * t;
			return true;
		}
	}

	public class Material : Object {
		public int renderQueue;
	}

	public class Texture2D : Object {
	}

	public class GUISkin : Object {
	}

	public class Renderer : Component {
		public Material material;
	}

	public class MeshRenderer : Renderer {
	}

	public class MeshFilter : Component {
		public Mesh mesh = new Mesh();
	}

	public class Mesh : Object {
		public Vector3[] vertices;
		public Vector2[] uv;
		public Color[] colors;
		public int[] triangles;
		public Bounds bounds;

		public void Clear() {
			vertices = null;
			uv = null;
			colors = null;
			triangles = null;
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioLowPassFilter : Behaviour {
		public float cutoffFrequency = 5000;
		public float lowpassResonaceQ = 1;
	}

	public class AudioSource : Behaviour {
		// the clips started by PlayClipAtPoint, newest last
		public static List<AudioClip> played_at_point = new List<AudioClip>();

		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool loop;
		public int priority = 128;
		public float time;
		public bool isPlaying;

		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; time = 0; }
		public void Pause() { isPlaying = false; }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) {
			if (volume > 0) played_at_point.Add(clip);
		}
	}
}
