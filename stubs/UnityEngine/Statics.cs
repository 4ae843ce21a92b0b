// Stand-in for the Unity engine: input, time, logging, chance, the application and scene loading.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		// Set by the player: where the pointer is, and the keys down in this frame.
		public static Vector3 mousePosition;
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key) => keysDown.Contains(key);

		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
	}

	public static class Time
	{
		public static float deltaTime => Engine.FrameTime;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("Log: " + message);
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// The largest value is left out, as in Unity.
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loadedLevel;

		public static void LoadLevel(int index)
		{
			SceneManagement.SceneManager.LoadScene(index);
		}

		public static void OpenURL(string url)
		{
			Engine.Print("OpenURL " + url);
		}

		public static void Quit()
		{
			Engine.Print("Quit");
			Engine.quit = true;
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// The load happens at the end of the frame, as in Unity.
		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.pending = sceneBuildIndex;
		}

		public static void LoadScene(string sceneName)
		{
			LoadScene(System.Array.FindIndex(Engine.Scenes, scene => scene.name == sceneName));
		}
	}
}
