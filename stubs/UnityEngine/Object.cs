// Stand-in for the game engine's object model (UnityEngine.Object and GameObject): a plain stand-in
// that keeps the loaded scene's objects in a list; no rendering. Only what the scripts and the
// console host call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Puts a copy of the GameObject, its components with their field values and its children
		/// into the scene; references inside the copied hierarchy point at the copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var copy = ((GameObject)original).Copy(null, map);
			var offset = position - copy.transform.position;
			foreach (var t in map.Values.OfType<Transform>())
				t.position = t.position + offset;
			copy.transform.rotation = rotation;
			foreach (var c in map.Values.OfType<Component>())
				foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped))
						f.SetValue(c, mapped);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject g)
			{
				if (g.destroyed) return;
				g.transform.parent = null;
				g.Remove();
			}
			else if (obj is Component c && !c.destroyed)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			PlayerLoop.scene.Add(this);
		}

		public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public T GetComponentInChildren<T>()
		{
			var own = GetComponent<T>();
			if (own != null) return own;
			return transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(System.Type type)
		{
			var c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>Calls the method, public or not, on each of this object's scripts that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				script.Call(methodName, value);
		}

		public static GameObject Find(string name) => PlayerLoop.scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => PlayerLoop.scene.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

		public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);

		internal GameObject Copy(Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (var c in components.Where(c => c != transform))
			{
				var clone = c.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				map[c] = clone;
			}
			foreach (var child in transform.children)
				child.gameObject.Copy(copy.transform, map);
			return copy;
		}

		internal void Remove()
		{
			destroyed = true;
			PlayerLoop.scene.Remove(this);
			foreach (var c in components)
				c.destroyed = true;
			foreach (var child in transform.children)
				child.gameObject.Remove();
		}
	}
}
