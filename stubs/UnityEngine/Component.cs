// Stand-in for the game engine's components (Component, Behaviour, MonoBehaviour, Transform,
// Collider, Rigidbody, Animator): a plain stand-in with no physics or animation, only the state the
// scripts set and read. MonoBehaviour's Invoke timers run on scaled game time in PlayerLoop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();

		internal virtual Component Clone() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		List<(string method, double due, float rate)> invokes = new List<(string, double, float)>();

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			invokes.Add((methodName, PlayerLoop.time + time, repeatRate));

		public static void print(object message) => Debug.Log(message);

		internal override Component Clone()
		{
			var clone = (MonoBehaviour)base.Clone();
			clone.awoken = clone.started = false;
			clone.invokes = new List<(string, double, float)>();
			return clone;
		}

		/// <summary>Runs the Invokes that are due, earliest first; a repeating one is due again after its rate.</summary>
		internal void RunInvokes()
		{
			while (!destroyed)
			{
				var due = invokes.Where(i => i.due <= PlayerLoop.time + 1e-6).OrderBy(i => i.due).ToList();
				if (due.Count == 0) return;
				invokes.Remove(due[0]);
				if (due[0].rate > 0) invokes.Add((due[0].method, due[0].due + due[0].rate, due[0].rate));
				Call(due[0].method);
			}
		}

		/// <summary>Calls a method of the script by name, as the engine does: an exception is printed and play goes on.</summary>
		internal void Call(string method, object value = null)
		{
			var m = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null || destroyed) return;
			try
			{
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public void LookAt(Transform target) => rotation = Quaternion.Facing(target.position - position, rotation);

		public void Translate(Vector3 translation) => position = position + rotation * translation;
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}

	public class Collider : Component
	{
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}

	public class Animator : Behaviour
	{
		public Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => bools[name] = value;

		public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;

		internal override Component Clone()
		{
			var clone = (Animator)base.Clone();
			clone.bools = new Dictionary<string, bool>(bools);
			return clone;
		}
	}

	public class HeaderAttribute : System.Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}
}
