// A stand-in for the Unity engine (not Unity's code): scene objects and their components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Like Unity, a missing or destroyed object tests false.
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.destroyed;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only GameObjects can be copied here, because Engine.Instantiate casts to GameObject
			// and throws for anything else, unlike Unity, which also clones a component with its
			// object.
			return Engine.Instantiate(original, position, rotation);
		}

		public static void Destroy(Object obj)
		{
			// Any non-GameObject fails this cast and throws, unlike Unity, which destroys just
			// that component.
			Engine.Destroy((GameObject)obj);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool active = true;

		// A new object joins the scene, as in Unity.
		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(required.type) == null)
				{
					AddComponent(required.type);
				}
			}
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		internal Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion rotation;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		// Children move with their parent; rotation and scale don't carry over.
		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}
	}
}
