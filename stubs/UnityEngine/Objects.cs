// Stand-in for the Unity engine, which cannot be had here: scene objects, components and scripts.
// Written from what the game's scripts call; Host.cs holds the calls through which the host plays Unity.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string ownName;
		internal bool destroyed;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		// As in Unity, a destroyed object tests false.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

		/// <summary>
		/// This stub accepts only a GameObject and throws on any other Object, whereas Unity also
		/// clones a component, together with its object, or an asset.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			Transform t = ((GameObject)original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		// Copies the object with its components; each copied script is woken at once.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
				copy.Join(c.Copy());
			foreach (MonoBehaviour script in copy.components.OfType<MonoBehaviour>().ToList())
				Host.Call(script, "Awake");
			return copy;
		}

		/// <summary>
		/// Removes at once and takes only a GameObject; Unity destroys just the component when
		/// given one and finishes destroying after the current update loop.
		/// </summary>
		public static void Destroy(Object obj) { Host.Remove((GameObject)obj); }

		public static void Destroy(Object obj, float t) { Host.RemoveLater((GameObject)obj, t); }

		/// <summary>
		/// Does nothing in this stub, where no scene is ever loaded; Unity keeps the target alive
		/// when a new scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool inScene = true;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		// Wakes a script at once, as Unity does, unless the object is a prefab outside the scene.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			Join(component);
			if (inScene && component is MonoBehaviour)
				Host.Call(component, "Awake");
			return component;
		}

		internal void Join(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour script)
				Host.scripts.Add(script);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the method of that name on each script of the object, private ones too; a method
		// that takes no parameter is called without the argument.
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
			{
				MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null)
					continue;
				received = true;
				Host.Invoke(method, script, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(o => o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Light light { get { return gameObject.light; } }
		public ParticleEmitter particleEmitter { get { return gameObject.particleEmitter; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }

		internal Component Copy()
		{
			Component copy = (Component)MemberwiseClone();
			if (copy is Behaviour behaviour)
				behaviour.started = false;
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		Transform parentTransform;
		Quaternion localRotation = Quaternion.identity;
		public Vector3 localPosition;

		// Keeps the world position and rotation, as Unity's parent setter does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : parentTransform.rotation.Inverse() * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : parentTransform.rotation.Inverse() * value; }
		}

		public Vector3 up { get { return rotation * new Vector3(0, 1, 0); } }

		// Turns about the object's own axes, in degrees.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(new Vector3(xAngle, yAngle, zAngle));
		}
	}
}
