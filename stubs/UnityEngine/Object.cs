// Stand-in for Unity 4's UnityEngine: objects, components, scripts and the transform hierarchy.
// Not Unity: it keeps the state the game's scripts read and write; Engine.cs plays the engine's part.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

		public static bool operator ==(Object x, Object y)
		{
			if (IsNull(x) || IsNull(y)) return IsNull(x) && IsNull(y);
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public static implicit operator bool(Object exists) { return !IsNull(exists); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && IsNull(this); }

		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Clones a GameObject with its children and components, names it "name(Clone)" and runs its Awakes at once.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			GameObject copy = source.CloneTree(null, map);
			foreach (var pair in map)
				if (pair.Value is MonoBehaviour script) script.CopyFieldsFrom((MonoBehaviour)pair.Key, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Awaken(copy);
			return original is GameObject ? copy : map[original];
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) Engine.destroyQueue.Add(obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool isPrefab;
		readonly Transform ownTransform;

		public string tag { get; set; } = "Untagged";

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			ownTransform = new Transform();
			Attach(ownTransform);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		internal bool activeInHierarchy
		{
			get { return active && !isPrefab && !destroyed && (transform.parentT == null || transform.parentT.gameObject.activeInHierarchy); }
		}

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			if (value) Engine.Activated(this);
			else Engine.StopCoroutinesIn(this);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed) return found;
			return null;
		}

		/// <summary>Host side: adds a component, as the editor would.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			if (Engine.inFrame && !Engine.loading) Engine.Awaken(this);
			return c;
		}

		internal void Attach(Component c)
		{
			c.owner = this;
			components.Add(c);
		}

		public static GameObject Find(string name)
		{
			// Only an exact match of the whole name is found. Unity, by contrast, walks a name
			// that contains '/' as a path through the hierarchy.
			return Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// In this stub a tag that is not defined gives null, unlike Unity, which throws for an
			// undefined tag.
			return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
		}

		public override string ToString() { return name + " (UnityEngine.GameObject)"; }

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (Transform child in transform.children.ToList())
				foreach (GameObject g in child.gameObject.Tree()) yield return g;
		}

		internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name) { tag = tag, active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.CopyLocal(transform, parent);
			foreach (Component c in components)
			{
				if (c is Transform || c.destroyed) continue;
				Component clone = c.Clone();
				copy.Attach(clone);
				map[c] = clone;
			}
			foreach (Transform child in transform.children)
				child.gameObject.CloneTree(copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public string tag { get { return owner.tag; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public AudioSource audio { get { return owner.audio; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Rigidbody2D rigidbody2D { get { return owner.rigidbody2D; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		/// <summary>A copy for Instantiate; engine components copy all their state.</summary>
		internal virtual Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public void StopAllCoroutines() { Engine.StopCoroutines(this); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Invoke { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}

		/// <summary>A fresh script (field initialisers run) with the public, serialised fields of the original.</summary>
		internal override Component Clone()
		{
			var copy = (MonoBehaviour)System.Activator.CreateInstance(GetType());
			copy.enabled = enabled;
			return copy;
		}

		internal void CopyFieldsFrom(MonoBehaviour original, Dictionary<Object, Object> map)
		{
			foreach (var field in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
			{
				if (field.IsInitOnly) continue;
				object value = field.GetValue(original);
				if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
				else if (value is System.Array array && array.GetType().GetElementType().IsSubclassOf(typeof(Object)))
				{
					var items = (System.Array)array.Clone();
					for (int i = 0; i < items.Length; i++)
						if (items.GetValue(i) is Object item && map.TryGetValue(item, out Object m)) items.SetValue(m, i);
					value = items;
				}
				// Unity copies serialised fields by value. This copies every public writable field
				// as it stands, so a List or an array of non-Object values is shared by the
				// original and the clone. Public fields Unity would not serialise, such as
				// dictionaries or NonSerialized fields, are copied too. Private SerializeField
				// fields are not.
				field.SetValue(this, value);
			}
		}
	}

	/// <summary>Position, scale and rotation. A child keeps its offset from its parent; rotation and scale move no child.</summary>
	public class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local;

		public Vector3 position
		{
			get { return parentT == null ? local : parentT.position + local; }
			set { local = parentT == null ? value : value - parentT.position; }
		}

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 world = position;
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		internal Vector3 lossyScale
		{
			get
			{
				Vector3 s = localScale;
				for (Transform p = parentT; p != null; p = p.parentT)
					s = new Vector3(s.x * p.localScale.x, s.y * p.localScale.y, s.z * p.localScale.z);
				return s;
			}
		}

		public void Rotate(Vector3 eulerAngles)
		{
			Vector3 e = rotation.eulerAngles + eulerAngles;
			rotation = Quaternion.Euler(e);
		}

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }

		internal void CopyLocal(Transform from, Transform newParent)
		{
			parentT = newParent;
			if (newParent != null) newParent.children.Add(this);
			local = from.local;
			localScale = from.localScale;
			rotation = from.rotation;
		}

		internal override Component Clone() { return null; }
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class HideInInspector : System.Attribute
	{
	}
}
