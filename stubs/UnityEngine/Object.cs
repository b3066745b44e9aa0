// Stand-in for the Unity engine (not rebuilt): objects, components, transforms and MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Host.building = true;
			// Only a GameObject can be cloned here; passing a component throws
			// InvalidCastException, where Unity clones the component's whole object and returns
			// the copied component.
			GameObject clone = ((GameObject)original).Clone(null);
			Host.building = false;
			clone.name = original.name + "(Clone)";
			clone.transform.localPosition = position;
			clone.transform.localRotation = rotation;
			Host.Refresh(clone);
			return clone;
		}

		public static void Destroy(Object obj)
		{
			// Only GameObjects can be destroyed here; a component throws InvalidCastException,
			// where Unity removes just that component.
			Host.destroyQueue.Add((GameObject)obj);
		}

		public override string ToString()
		{
			// Gives the bare name, where Unity appends the type in parentheses.
			return name;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.roots.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null ? Host.roots.Contains(this) : transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Host.Refresh(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default(T);
		}

		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
				if (found == null && child.gameObject.activeSelf)
					found = child.gameObject.GetComponentInChildren<T>();
			return found;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(new T());
		}

		internal Component AddComponent(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			Host.Refresh(this);
			return c;
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject g in Host.All())
				if (g.name == name && g.activeInHierarchy)
					return g;
			return null;
		}

		// The copy Instantiate makes: fields of every component copied, lists copied rather
		// than shared.
		internal GameObject Clone(Transform parent)
		{
			GameObject g = new GameObject(name);
			g.tag = tag;
			g.active = active;
			g.transform.parent = parent;
			g.transform.localPosition = transform.localPosition;
			g.transform.localRotation = transform.localRotation;
			foreach (Component c in components)
			{
				if (c is Transform)
					continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = f.GetValue(c);
						if (value is IList)
							value = Activator.CreateInstance(value.GetType(), value);
						// Fields that point at other objects keep pointing at the originals, where
						// Unity redirects references inside the cloned hierarchy to the copies.
						f.SetValue(copy, value);
					}
				g.AddComponent(copy);
			}
			foreach (Transform child in transform.children)
				child.gameObject.Clone(g.transform);
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, live, started;

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; Host.Refresh(gameObject); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add(new Host.Pending { target = this, method = methodName, due = Host.time + time, frame = Host.frame });
		}

		public void CancelInvoke(string methodName)
		{
			Host.invokes.RemoveAll(p => p.target == this && p.method == methodName);
		}

		public static void print(object message)
		{
			Host.Log(message == null ? "Null" : message.ToString());
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		// Keeps the local position and rotation, as SetParent(parent, false) does.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform == null)
					Host.roots.Remove(gameObject);
				else
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value == null)
					Host.roots.Add(gameObject);
				else
					value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		public Vector3 InverseTransformDirection(Vector3 direction)
		{
			return Quaternion.Inverse(rotation) * direction;
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}
}
