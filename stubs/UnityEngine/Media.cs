// Stand-in for the Unity engine, which is not here: sound, sprites and animation state, with nothing
// heard or drawn. A source plays from Play until Stop.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class Material : Object
	{
		public Vector2 mainTextureScale = new Vector2(1, 1);
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Animator : Component
	{
		Dictionary<string, bool> values;

		public void SetBool(string name, bool value)
		{
			(values = values ?? new Dictionary<string, bool>())[name] = value;
		}
	}
}
