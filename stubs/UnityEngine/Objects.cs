// Stand-in for the Unity engine, which is not here: its objects, components and behaviours, with
// only the members that src/ and the player stand-in call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// A destroyed or missing object is false, as in Unity.
		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}

		public static Object Instantiate(Object original)
		{
			Transform from = ((GameObject)original).transform;
			return Instantiate(original, from.position, from.rotation);
		}

		// Clones the object with its components and their field values, then wakes the clone at once.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear();
			foreach (Component component in source.components)
			{
				// Fields are copied shallowly, so references still point at the original's objects
				// and children are not cloned; Unity clones the hierarchy and remaps references to
				// the copy.
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (MonoBehaviour behaviour in copy.Behaviours())
				Engine.Send(behaviour, "Awake");
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			// Only a GameObject can be destroyed here, and a component throws; Unity also destroys
			// components.
			Engine.doomed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).persistent = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default(T);
		}

		public void SetActive(bool value)
		{
			// No OnEnable or OnDisable is sent here, unlike Unity.
			active = value;
		}

		public bool CompareTag(string tag)
		{
			// A tag that is not defined just compares false here; Unity throws.
			return this.tag == tag;
		}

		// Calls the method of that name on every behaviour of the object that has one.
		public void SendMessage(string methodName, object value = null)
		{
			// A missing receiver is ignored here; Unity logs an error by default.
			foreach (MonoBehaviour behaviour in Behaviours())
				Engine.Send(behaviour, methodName, value);
		}

		// Active objects only, the first in creation order.
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
		}

		internal MonoBehaviour[] Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (Component component in components)
				if (component is MonoBehaviour behaviour)
					behaviours.Add(behaviour);
			return behaviours.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string tag)
		{
			return gameObject.CompareTag(tag);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>
		/// Setting parent keeps localPosition, so the world position moves; Unity's parent setter
		/// keeps the world position.
		/// </summary>
		public Transform parent;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.localScale, localPosition); }
			set { localPosition = parent == null ? value : Vector3.Scale(Quaternion.Inverse(parent.rotation) * (value - parent.position), new Vector3(1 / parent.localScale.x, 1 / parent.localScale.y, 1 / parent.localScale.z)); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.Later(this, methodName, null, time);
		}

		// Runs the routine up to its first yield now; WaitForSeconds resumes it that much later.
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Step(this, routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
