// Stand-in for the Unity engine: the components the game's scripts switch, colour, play and
// read. There is no screen or sound device here, so each one only keeps the state it is given.
namespace UnityEngine
{
	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Color color = Color.white;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		// A one-shot plays over whatever plays and leaves the source as it was.
		public void PlayOneShot(AudioClip clip)
		{
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class ParticleSystem : Component
	{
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

	public class Animator : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		// A phone screen's shape until a script fixes it.
		public float aspect = 16f / 9f;

		public static Camera main => GameObject.Find("Main Camera").GetComponent<Camera>();

		// The stand-in's screen is measured in world units.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Color color = Color.white;
	}
}
