// A stand-in for the Unity engine (not Unity's code): the scene, its frame loop, Instantiate and
// Destroy, and a text view in place of the renderer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Engine
	{
		// Each frame is this long (exact in binary, so timers add up without drift).
		public const float step = 1 / 32f;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<string> sounds = new List<string>();
		private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		private static readonly List<GameObject> doomed = new List<GameObject>();

		// Start for scripts not yet started, OnMouseOver for the clicked object's scripts, then
		// Update for all; only objects active in the hierarchy take part.
		public static void Frame(GameObject clicked)
		{
			Time.deltaTime = step;
			foreach (var script in Scripts(objects))
			{
				if (IsShown(script.gameObject) && started.Add(script))
				{
					Call(script, "Start");
				}
			}
			if (clicked != null && IsShown(clicked))
			{
				Input.clicked = true;
				foreach (var script in Scripts(new List<GameObject> { clicked }))
				{
					Call(script, "OnMouseOver");
				}
				Input.clicked = false;
			}
			foreach (var script in Scripts(objects))
			{
				if (IsShown(script.gameObject) && started.Contains(script))
				{
					Call(script, "Update");
				}
			}
			foreach (var gone in doomed)
			{
				gone.destroyed = true;
				objects.Remove(gone);
			}
			doomed.Clear();
		}

		// Keeps the object and its children out of the scene, as a prefab is.
		public static GameObject Prefab(GameObject prefab)
		{
			foreach (var part in Hierarchy(prefab))
			{
				objects.Remove(part);
			}
			return prefab;
		}

		// Empties the scene, for a new one.
		public static void Clear()
		{
			objects.Clear();
			sounds.Clear();
			started.Clear();
			doomed.Clear();
		}

		public static List<GameObject> Shown()
		{
			return objects.Where(IsShown).ToList();
		}

		// A line for each object shown, numbered, then the sounds played since the last view.
		public static string View()
		{
			var view = new StringBuilder();
			var shown = Shown();
			for (int i = 0; i < shown.Count; i++)
			{
				view.AppendLine((i + 1).ToString().PadLeft(3) + " " + Describe(shown[i]));
			}
			if (sounds.Count > 0)
			{
				view.AppendLine("sounds: " + string.Join(", ", sounds));
			}
			sounds.Clear();
			return view.ToString();
		}

		internal static string Number(float value)
		{
			return value.ToString("0.##", CultureInfo.InvariantCulture);
		}

		internal static void Destroy(GameObject gameObject)
		{
			doomed.AddRange(Hierarchy(gameObject));
		}

		// Copies the whole hierarchy with its components and fields; references inside it point
		// at the copies. The copy joins the scene at the given place.
		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var root = (GameObject)original;
			var copies = new Dictionary<Object, Object>();
			foreach (var part in Hierarchy(root))
			{
				var copy = new GameObject(part.name) { active = part.active };
				copies[part] = copy;
				copies[part.transform] = copy.transform;
				if (part != root)
				{
					copy.transform.parent = (Transform)copies[part.transform.parent];
				}
				copy.transform.localPosition = part.transform.localPosition;
				copy.transform.rotation = part.transform.rotation;
				foreach (var component in part.components.Where(component => !(component is Transform)))
				{
					copies[component] = copy.AddComponent(component.GetType());
				}
			}
			foreach (var pair in copies.Where(pair => pair.Key is Component && !(pair.Key is Transform)))
			{
				for (var type = pair.Key.GetType(); type != typeof(Component); type = type.BaseType)
				{
					foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						var value = field.GetValue(pair.Key);
						if (value is Object reference && copies.ContainsKey(reference))
						{
							value = copies[reference];
						}
						field.SetValue(pair.Value, value);
					}
				}
			}
			var rootCopy = (GameObject)copies[root];
			rootCopy.name = root.name + "(Clone)";
			rootCopy.transform.position = position;
			rootCopy.transform.rotation = rotation;
			return rootCopy;
		}

		private static List<GameObject> Hierarchy(GameObject root)
		{
			var parts = new List<GameObject> { root };
			foreach (var child in root.transform.children)
			{
				parts.AddRange(Hierarchy(child.gameObject));
			}
			return parts;
		}

		private static bool IsShown(GameObject gameObject)
		{
			var parent = gameObject.transform.parent;
			return gameObject.active && (parent == null || IsShown(parent.gameObject));
		}

		private static IEnumerable<MonoBehaviour> Scripts(List<GameObject> gameObjects)
		{
			return gameObjects.SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();
		}

		private static void Call(MonoBehaviour script, string message)
		{
			script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(script, null);
		}

		private static string Describe(GameObject gameObject)
		{
			var line = gameObject.name + " at " + gameObject.transform.position;
			var turn = gameObject.transform.rotation.eulerAngles;
			if (turn.x != 0 || turn.y != 0 || turn.z != 0)
			{
				line += " turned " + turn;
			}
			var renderer = gameObject.GetComponent<Renderer>();
			if (renderer != null && renderer.material.mainTexture != null)
			{
				line += " texture " + renderer.material.mainTexture.name;
			}
			var textMesh = gameObject.GetComponent<TextMesh>();
			if (textMesh != null)
			{
				line += " text \"" + textMesh.text.Replace("\n", "\\n") + "\"" + (textMesh.color.a < 1 ? " alpha " + Number(textMesh.color.a) : "");
			}
			if (gameObject.guiTexture != null)
			{
				line += " inset " + gameObject.guiTexture.pixelInset;
			}
			if (gameObject.guiText != null)
			{
				line += " font " + gameObject.guiText.fontSize + " offset " + gameObject.guiText.pixelOffset;
			}
			return line;
		}
	}
}
