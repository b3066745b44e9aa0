// Stand-in for the Unity engine (not rebuilt): time, input, scenes, settings, audio, animation, physics.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>
		/// Every frame reports the same 0.02 s scaled by timeScale, whereas Unity measures the real
		/// time since the last frame.
		/// </summary>
		public static float deltaTime { get { return Host.frameTime * timeScale; } }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1280 by 720, whereas Unity reports the real screen size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	/// <summary>
	/// Only Escape exists here, whereas Unity's KeyCode names every key.
	/// </summary>
	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 acceleration { get { return Host.acceleration; } }

		public static bool GetKeyDown(KeyCode key)
		{
			return Host.key == key;
		}

		public static float GetAxis(string axisName)
		{
			// Any axis but Horizontal reads 0 here, even Vertical, which Unity reads from its
			// input settings.
			return axisName == "Horizontal" ? Host.horizontal : 0f;
		}
	}

	public static class Application
	{
		public static bool isEditor { get { return Host.editor; } }

		public static void LoadLevel(int index)
		{
			Host.Load(Host.scenes[index].name, false);
		}

		public static void LoadLevel(string name)
		{
			Host.Load(name, false);
		}

		public static void LoadLevelAdditive(string name)
		{
			Host.Load(name, true);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			Host.Log("loading scene in the background: " + name);
			AsyncOperation load = new AsyncOperation { level = name };
			Host.loads.Add(load);
			return load;
		}

		public static void Quit()
		{
			Host.Log("application quits");
			Host.quit = true;
		}

		public static void OpenURL(string url)
		{
			Host.Log("opens " + url);
		}
	}

	public class AsyncOperation
	{
		internal string level;
		public float progress;
	}

	// Kept as key=value lines in a file in the working folder, read on first use, written by Save.
	public static class PlayerPrefs
	{
		public const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
					values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				return values;
			}
		}

		public static string GetString(string key)
		{
			return Values.TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Values.ContainsKey(key);
		}

		public static void Save()
		{
			File.WriteAllLines(file, Values.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Log(message.ToString());
		}
	}

	public enum AndroidActivityIndicatorStyle { DontShow }

	public static class Handheld
	{
		public static void Vibrate()
		{
			Host.Log("phone vibrates");
		}

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			Host.Log("activity indicator style " + style);
		}

		public static void StartActivityIndicator()
		{
			Host.Log("activity indicator starts");
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Host.Log(name + " plays " + clip + (loop ? " in a loop" : ""));
		}

		public void Stop()
		{
			isPlaying = false;
			Host.Log(name + " stops " + clip);
		}

		public void PlayOneShot(AudioClip oneShot, float volumeScale = 1f)
		{
			Host.Log(name + " plays " + oneShot + " once");
		}
	}

	public class AnimationState
	{
		internal string clip;
		float clipSpeed = 1f;

		public float speed
		{
			get { return clipSpeed; }
			set { clipSpeed = value; Host.Log("animation " + clip + " plays at speed " + value); }
		}
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] { get { return states.GetValueOrDefault(name); } }

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { clip = newName };
		}
	}

	public enum ForceMode { Force }

	public class Rigidbody : Component
	{
		public float mass = 1f;
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity += force / mass * Time.deltaTime;
		}

		/// <summary>
		/// The body moves by velocity alone, with no gravity or collisions, whereas a Unity
		/// Rigidbody falls under gravity by default.
		/// </summary>
		void FixedUpdate()
		{
			transform.position += velocity * Time.deltaTime;
		}
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collision(GameObject other)
		{
			gameObject = other;
		}

		public Transform transform { get { return gameObject.transform; } }
	}
}
