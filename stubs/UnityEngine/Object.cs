// Stand-in for Unity's UnityEngine: objects, components and scripts. Unity is not rebuilt; this
// keeps only what the game's scripts and the other stand-ins call, run by Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		public static bool operator ==(Object a, Object b) => (a || b) ? ReferenceEquals(a, b) : true;

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object o) => ReferenceEquals(this, o);

		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original) => Instantiate(original, null, null);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Instantiate(original, (Vector3?)position, rotation);

		private static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Copy(source, null);
			copy.name = source.name + "(Clone)";
			if (position.HasValue)
			{
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation.Value;
			}
			Engine.Awaken(copy);
			return original is Component c ? copy.components[source.components.IndexOf(c)] : copy;
		}

		private static GameObject Copy(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			// Fields are copied shallowly: a reference to an object inside the source hierarchy
			// still points at the source, unlike Unity, which points it at the matching clone, and
			// lists and arrays are shared, where Unity copies serialized ones.
			copy.transform.localScale = source.transform.localScale;
			copy.transform.rotation = source.transform.rotation;
			foreach (Component c in source.components.Skip(1))
			{
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour m)
				{
					m.awoken = m.started = false;
				}
				copy.components.Add(clone);
			}
			foreach (Transform child in source.transform.children)
			{
				Copy(child.gameObject, copy.transform);
			}
			return copy;
		}

		public static void Destroy(Object o, float t)
		{
			Engine.After(t, () => Destroy(o));
		}

		/// <summary>
		/// Takes effect at once and calls no OnDisable or OnDestroy, unlike Unity, which calls
		/// OnDestroy and removes the object only after the current frame's updates.
		/// </summary>
		public static void Destroy(Object o)
		{
			if (!o)
			{
				return;
			}
			o.destroyed = true;
			if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			if (!(o is GameObject go))
			{
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				Destroy(child.gameObject);
			}
			go.transform.parent = null;
			foreach (Component component in go.components)
			{
				component.destroyed = true;
			}
			Engine.objects.Remove(go);
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.keep = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<T>().FirstOrDefault();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		internal bool keep;

		internal bool prefab;

		public bool activeSelf { get; internal set; } = true;

		public string tag = "Untagged";

		public int layer;

		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => this.activeSelf && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

		public bool active => this.activeInHierarchy;

		public void SetActive(bool value)
		{
			this.activeSelf = value;
			if (value)
			{
				Engine.Awaken(this);
			}
		}

		/// <summary>
		/// Matches the name only, unlike Unity, which also accepts a path of names split by
		/// slashes.
		/// </summary>
		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);

		public T GetComponent<T>() => this.components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => this.components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			this.components.Add(c);
			if (c is MonoBehaviour)
			{
				Engine.Awaken(this);
			}
			return c;
		}

		public Collider collider => this.GetComponent<Collider>();

		public Collider2D collider2D => this.GetComponent<Collider2D>();

		public Rigidbody2D rigidbody2D => this.GetComponent<Rigidbody2D>();

		/// <summary>Calls the method on every script of the object, private ones included.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour m in this.GetComponents<MonoBehaviour>())
			{
				Engine.Call(m, methodName, value == null ? new object[0] : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => this.gameObject.transform;

		public string tag => this.gameObject.tag;

		public T GetComponent<T>() => this.gameObject.GetComponent<T>();

		public T[] GetComponents<T>() => this.gameObject.GetComponents<T>();

		public Collider2D collider2D => this.gameObject.collider2D;

		public Rigidbody2D rigidbody2D => this.gameObject.rigidbody2D;

		public Renderer renderer => this.GetComponent<Renderer>();

		public AudioSource audio => this.GetComponent<AudioSource>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.After(time, () => Engine.Invoke(this, methodName), this, methodName);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.After(time, () =>
			{
				this.InvokeRepeating(methodName, repeatRate, repeatRate);
				Engine.Invoke(this, methodName);
			}, this, methodName);
		}

		public bool IsInvoking(string methodName) => Engine.timers.Any(t => t.owner == this && t.method == methodName);

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}
	}

	public class Transform : Component
	{
		private Transform parentTransform;

		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;

		public Vector3 localScale = Vector3.one;

		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get => this.parentTransform;
			set
			{
				this.parentTransform?.children.Remove(this);
				this.parentTransform = value;
				value?.children.Add(this);
			}
		}

		/// <summary>A child sits at its local position scaled by its parent's scale, rotation aside.</summary>
		public Vector3 position
		{
			get => this.parent == null ? this.localPosition : this.parent.position + Vector3.Scale(this.localPosition, this.parent.localScale);
			set => this.localPosition = this.parent == null ? value : Vector3.Scale(value - this.parent.position, new Vector3(1f / this.parent.localScale.x, 1f / this.parent.localScale.y, 1f / this.parent.localScale.z));
		}

		public Vector3 right => this.rotation * Vector3.right;

		public Vector3 up => this.rotation * Vector3.up;

		public Transform Find(string name) => this.children.FirstOrDefault(t => t.gameObject.name == name);
	}
}
