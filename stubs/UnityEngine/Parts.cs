// A stand-in for the Unity engine, not the engine: sound, camera, screen, maths, UI and scene loading,
// as far as the game's scripts call them. There is no sound device: a sound is a line on standard output.
using System;
using System.Linq;

namespace UnityEngine {
	public class AudioClip : Object { }

	public class AudioSource : Component {
		public void Play() => Console.WriteLine($"(sound) {gameObject.name}");
		public void PlayOneShot(AudioClip clip) => Console.WriteLine($"(sound) {clip.name}");
	}

	public class Camera : Component {
		public float orthographicSize;
		public static Camera main => Object.FindObjectOfType<Camera>();
	}

	// The window size, which the host sets.
	public static class Screen {
		public static int width, height;
	}

	public static class Mathf {
		public static int FloorToInt(float f) => (int)Math.Floor(f);
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public static class Resources {
		public static T[] FindObjectsOfTypeAll<T>() where T : Object => Engine.live.OfType<T>().ToArray();
	}

	public static class Application {
		// Ends the host's run, not the process.
		public static void Quit() => Engine.Quit = true;
	}
}

namespace UnityEngine.UI {
	public class Button : Component { }

	public class Text : Component {
		public string text;
	}

	public class Slider : Component {
		public float value;
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		// Takes effect at the end of the frame.
		public static void LoadScene(string sceneName) => Engine.pending = sceneName;
	}
}
