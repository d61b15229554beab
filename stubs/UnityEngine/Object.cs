// Stand-in for the Unity 3 engine (UnityEngine.dll): Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with Unity 3's own `active` flag, lookups by name and tag and SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool m_bDestroyed;
		string m_sName;

		public virtual string name { get { return m_sName; } set { m_sName = value; } }

		static bool IsDead(Object o) { return (object)o == null || o.m_bDestroyed; }

		// As in Unity, a destroyed object equals null
		public static bool operator ==(Object a, Object b)
		{
			return (object)a == (object)b || (IsDead(a) && IsDead(b));
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		/// <summary>
		/// Unity copies the whole object with its components and children and returns a copy of
		/// what was passed. This stub makes an empty GameObject with only the name plus "(Clone)",
		/// the tag, the layer and the position, ignores the rotation, and returns the GameObject
		/// even for a component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject goOriginal = original is Component ? ((Component)original).gameObject : (GameObject)original;
			GameObject goClone = new GameObject(goOriginal.name + "(Clone)");
			goClone.tag = goOriginal.tag;
			goClone.layer = goOriginal.layer;
			goClone.transform.position = position;
			return goClone;
		}

		public static void Destroy(Object obj) { Engine.Destroy(obj); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : (GameObject)target;
			go.m_bKeep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> m_listComponents = new List<Component>();
		internal bool m_bKeep;
		bool m_bActive = true;

		/// <summary>
		/// Any string is taken as a tag in this stub, where Unity throws for a tag not defined in
		/// the project.
		/// </summary>
		public string tag { get; set; }
		public int layer { get; set; }
		public Transform transform { get; private set; }

		public bool active
		{
			get { return m_bActive; }
			set { m_bActive = value; }
		}

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			Engine.Register(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.m_goOwner = this;
			m_listComponents.Add(component);
			Engine.Added(component);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in m_listComponents)
				if (c is T && !c.m_bDestroyed)
					return c as T;
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			return m_listComponents.FindAll(c => c is T && !c.m_bDestroyed).ConvertAll(c => c as T).ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in m_listComponents.ToArray())
				if (c is MonoBehaviour)
					Engine.Call((MonoBehaviour)c, methodName, value);
		}

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (Transform child in transform.m_listChildren)
				child.gameObject.SetActiveRecursively(state);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.s_listObjects)
				if (go.active && go.name == name)
					return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub; Unity throws for it.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.s_listObjects.FindAll(go => go.active && go.tag == tag).ToArray();
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
	}

	public class Component : Object
	{
		internal GameObject m_goOwner;

		public GameObject gameObject { get { return m_goOwner; } }
		public Transform transform { get { return m_goOwner.transform; } }
		public override string name { get { return m_goOwner.name; } set { m_goOwner.name = value; } }

		// Unity 3: a component's active flag is its game object's
		public bool active { get { return m_goOwner.active; } set { m_goOwner.active = value; } }

		public T GetComponent<T>() where T : class { return m_goOwner.GetComponent<T>(); }

		public AudioSource audio { get { return m_goOwner.audio; } }
		public Rigidbody rigidbody { get { return m_goOwner.rigidbody; } }
		public Collider collider { get { return m_goOwner.collider; } }
		public Camera camera { get { return m_goOwner.camera; } }
		public Renderer renderer { get { return m_goOwner.renderer; } }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool m_bAwoken;
		internal bool m_bStarted;

		public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }

		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }

		public void StartCoroutine(string methodName)
		{
			Engine.StartCoroutine(this, (IEnumerator)Engine.FindMethod(GetType(), methodName, 0).Invoke(this, null));
		}
	}

	public class Transform : Component
	{
		internal List<Transform> m_listChildren = new List<Transform>();
		Transform m_tParent;

		public Vector3 position { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Vector3 eulerAngles { get; set; }

		public Transform parent
		{
			get { return m_tParent; }
			set
			{
				if (m_tParent != null) m_tParent.m_listChildren.Remove(this);
				m_tParent = value;
				if (value != null) value.m_listChildren.Add(this);
			}
		}

		public void Translate(float x, float y, float z) { position += new Vector3(x, y, z); }
	}
}
