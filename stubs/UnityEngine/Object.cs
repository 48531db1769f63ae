// Stands in for the Unity engine: Object, GameObject, Component, Behaviour, MonoBehaviour, coroutines and attributes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal string _name = "";
		internal bool destroyed;

		public string name
		{
			get { return this is Component c && !(c.go is null) ? c.go._name : _name; }
			set { if (this is Component c && !(c.go is null)) c.go._name = value; else _name = value; }
		}

		internal static bool Dead(Object o) => o is null || o.destroyed;
		internal Object CloneAsset() => (Object)MemberwiseClone();

		/// <summary>A destroyed object compares equal to null and is false as a bool.</summary>
		public static implicit operator bool(Object exists) => !Dead(exists);
		public static bool operator ==(Object x, Object y) => Dead(x) ? Dead(y) : !Dead(y) && ReferenceEquals(x, y);
		public static bool operator !=(Object x, Object y) => !(x == y);

		/// <summary>Destroys at the end of the frame, or of the first frame t seconds (scaled) later.</summary>
		public static void Destroy(Object obj, float t = 0f) => Engine.Destroy(obj, t);
		public static Object Instantiate(Object original) => Engine.Instantiate(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate(original, position, rotation);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool _active = true;
		readonly Transform _transform;

		public GameObject(string name)
		{
			_name = name;
			Engine.Register(this);
			_transform = (Transform)Engine.AddComponent(this, typeof(Transform));
		}

		public Transform transform => _transform;
		public GameObject gameObject => this;
		/// <summary>
		/// Any string is accepted as a tag in this stub, unlike Unity, which rejects a tag that is
		/// not defined in its tag settings.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool activeSelf => _active;
		public bool activeInHierarchy => _active && (_transform.parent is null || _transform.parent.go.activeInHierarchy);
		public void SetActive(bool value) => Engine.SetActive(this, value);

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c))
					return c;
			return null;
		}

		/// <summary>Itself and its active descendants, depth first, in child order.</summary>
		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> found = new List<Component>();
			foreach (GameObject g in Engine.ActiveTree(this))
				foreach (Component c in g.components)
					if (!c.destroyed && type.IsInstanceOfType(c))
						found.Add(c);
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type componentType) => Engine.AddComponent(this, componentType);
	}

	public class Component : Object
	{
		internal GameObject go;
		internal int order;
		internal bool awoken, started, isOn;

		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public string tag { get => go.tag; set => go.tag = value; }
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
		public Component[] GetComponentsInChildren(Type type) => go.GetComponentsInChildren(type);
	}

	public class Behaviour : Component
	{
		internal bool _enabled = true;
		/// <summary>Turning it on or off calls OnEnable or OnDisable while the object is active.</summary>
		public bool enabled
		{
			get => _enabled;
			set { if (_enabled == value) return; _enabled = value; Engine.EnabledChanged(this); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
		public bool IsInvoking(string methodName) => Engine.IsInvoking(this, methodName);
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public static void print(object message) => Debug.Log(message);
	}

	public class YieldInstruction { }

	/// <summary>A running coroutine; yielding it waits until it ends.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal int stepFrame;
		internal bool done;
		internal Coroutine() { }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// The constructor keeps nothing of the type it is given, unlike Unity's attribute, which
		/// stores the required component types.
		/// </summary>
		public RequireComponent(Type requiredComponent) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
