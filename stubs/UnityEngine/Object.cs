// Stand-in for the Unity engine (UnityEngine.dll), which does not run here: objects, components and
// the lifecycle calls Unity makes, no rendering, audio device or physics. The host side is Engine.cs.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string _name = "";

		public virtual string name { get { return _name; } set { _name = value; } }

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			return IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return !IsNull(o);
		}

		public override bool Equals(object o)
		{
			return base.Equals(o);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static void Destroy(Object o)
		{
			Engine.Destroy(o);
		}

		/// <summary>
		/// Only a GameObject is accepted here, since the cast throws for a component, while Unity
		/// also takes a component and keeps its whole object.
		/// </summary>
		public static void DontDestroyOnLoad(Object o)
		{
			((GameObject)o).keep = true;
		}

		/// <summary>
		/// Only components on active objects are found.
		/// </summary>
		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Engine.Objects.ToArray())
			{
				if (go.activeInHierarchy && go.GetComponent<T>())
					return go.GetComponent<T>();
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool keep;
		bool _active = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.Objects.Add(this);
			transform = new Transform { gameObject = this };
			components.Add(transform);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return _active; } }

		public bool activeInHierarchy
		{
			get { return _active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool Kept
		{
			get { return keep || (transform.parent != null && transform.parent.gameObject.Kept); }
		}

		public void SetActive(bool value)
		{
			_active = value;
			Engine.Refresh(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Refresh(this);
			return c;
		}

		public T GetComponent<T>() where T : Object
		{
			foreach (Component c in components)
			{
				if (c is T && !c.destroyed)
					return c as T;
			}
			return null;
		}

		/// <summary>
		/// Looks at this object first, then depth first at its active children.
		/// </summary>
		public T GetComponentInChildren<T>() where T : Object
		{
			T found = GetComponent<T>();
			for (int i = 0; found == null && i < transform.childCount; i++)
			{
				if (transform.GetChild(i).gameObject.activeSelf)
					found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		public static GameObject Find(string name)
		{
			return Engine.Objects.Find(go => go.name == name && go.activeInHierarchy);
		}

		/// <summary>
		/// Calls the method on every script of this object that has it; the others are skipped.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			// When no script has the method, nothing is logged, unlike Unity, whose SendMessage by
			// default logs an error for a message without a receiver.
			foreach (Component c in components.ToArray())
			{
				if (c is MonoBehaviour)
					Engine.Call(c, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Object
		{
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Object
		{
			return gameObject.GetComponentInChildren<T>();
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// position is a plain field that does not follow the parent, unlike Unity, where moving a
		/// parent moves the world position of its children.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;
		internal List<Transform> children = new List<Transform>();
		Transform _parent;

		public Quaternion localRotation
		{
			get { return Quaternion.Euler(localEulerAngles.x, localEulerAngles.y, localEulerAngles.z); }
			set { localEulerAngles = value.eulerAngles; }
		}

		public Transform parent
		{
			get { return _parent; }
			set
			{
				if (_parent != null)
					_parent.children.Remove(this);
				_parent = value;
				if (value != null)
					value.children.Add(this);
				Engine.Refresh(gameObject);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Rotate(Vector3 eulers)
		{
			localEulerAngles = localEulerAngles + eulers;
		}

		public void Rotate(float x, float y, float z)
		{
			Rotate(new Vector3(x, y, z));
		}

		/// <summary>
		/// Turns the yaw (y) and pitch (x) towards the target.
		/// </summary>
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float yaw = (float)(System.Math.Atan2(d.x, d.z) * 180 / System.Math.PI);
			float pitch = (float)(-System.Math.Atan2(d.y, System.Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / System.Math.PI);
			localEulerAngles = new Vector3(pitch, yaw, 0);
		}
	}

	public class RectTransform : Transform
	{
	}

	public class Behaviour : Component
	{
		bool _enabled = true;

		public bool enabled
		{
			get { return _enabled; }
			set { _enabled = value; Engine.Refresh(gameObject); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awakened, started, live;

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, null, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Schedule(this, methodName, null, time, repeatRate);
		}

		/// <summary>
		/// Runs the routine at once up to its first yield; a WaitForSeconds resumes it after that
		/// much game time, anything else on the next frame.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			// Returns nothing, unlike Unity, which returns a Coroutine that StopCoroutine can
			// take.
			Engine.Resume(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class SerializeField : System.Attribute
	{
	}

	public class HideInInspector : System.Attribute
	{
	}
}
