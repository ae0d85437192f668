// A stand-in for the Unity engine (not Unity's code): art, sound, text and GUI components.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		private Material ownMaterial;

		// As in Unity, each renderer gets a material of its own the first time it is asked.
		public Material material
		{
			get { return ownMaterial ?? (ownMaterial = new Material()); }
			set { ownMaterial = value; }
		}
	}

	public class AudioClip : Object
	{
	}

	// Keeps whether its clip is playing and tells the engine each sound; stopping a silent source
	// is no sound.
	public class AudioSource : Component
	{
		public AudioClip clip;
		private bool playing;

		public void Play()
		{
			playing = true;
			Engine.sounds.Add("play " + clip.name);
		}

		public void Stop()
		{
			if (playing)
			{
				Engine.sounds.Add("stop " + clip.name);
			}
			playing = false;
		}

		public void PlayOneShot(AudioClip oneShot)
		{
			Engine.sounds.Add(oneShot.name);
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;
	}

	public class GUIText : Component
	{
		public int fontSize;
		public Vector2 pixelOffset;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}
}
