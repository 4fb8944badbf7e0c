// Stand-in for Unity 4's runtime services: Time, Input, Screen, SystemInfo, Application (scene loads),
// PlayerPrefs (in memory), Debug and the yield instructions. Engine.cs drives them.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
		internal static float time { get; set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public enum KeyCode
	{
		A = 97, C = 99, Q = 113, R = 114, S = 115, T = 116, U = 117, W = 119, X = 120, Z = 122,
		RightArrow = 275, LeftArrow = 276
	}

	/// <summary>The host sets the pointer, the button, keys, the axis and the acceleration through Engine.</summary>
	public static class Input
	{
		internal static bool button, buttonDown, buttonUp;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		static bool lastButton;
		static HashSet<KeyCode> lastKeys = new HashSet<KeyCode>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition { get; internal set; }
		public static Vector3 acceleration { get; internal set; }

		/// <summary>
		/// Only button 0 is modelled; any other button reads false, where Unity reports the real
		/// buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && Input.button; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }

		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out float v) ? v : 0f;
		}

		/// <summary>Down and up are true for the one frame in which the state changed.</summary>
		internal static void BeginFrame()
		{
			buttonDown = button && !lastButton;
			buttonUp = !button && lastButton;
			lastButton = button;
			keysDown = new HashSet<KeyCode>(keys);
			keysDown.ExceptWith(lastKeys);
			keysUp = new HashSet<KeyCode>(lastKeys);
			keysUp.ExceptWith(keys);
			lastKeys = new HashSet<KeyCode>(keys);
		}

		internal static void Reset()
		{
			button = buttonDown = buttonUp = lastButton = false;
			keys.Clear();
			lastKeys.Clear();
			keysDown.Clear();
			keysUp.Clear();
			axes.Clear();
			mousePosition = acceleration = Vector3.zero;
		}
	}

	/// <summary>A fixed portrait screen.</summary>
	public static class Screen
	{
		public static int width { get { return 540; } }
		public static int height { get { return 960; } }
		public static int sleepTimeout { get; set; }
	}

	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public static class SystemInfo
	{
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
	}

	/// <summary>Loads happen at the end of the frame: every scene object goes, then the host's builder for that scene runs.</summary>
	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(string name) { Engine.pendingLoad = name; }

		public static void LoadLevel(int index) { Engine.pendingLoad = Engine.SceneName(index); }

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			LoadLevel(levelName);
			var op = new AsyncOperation();
			Engine.pendingOperations.Add(op);
			return op;
		}

		public static void OpenURL(string url)
		{
			// Nothing is opened: the URL is recorded for the host and printed, where Unity hands
			// it to the system to open.
			Engine.openedUrls.Add(url);
			System.Console.WriteLine("OpenURL: " + url);
		}
	}

	/// <summary>In memory, with Unity's defaults for missing keys.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> store = new Dictionary<string, object>();

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return store.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue) { return store.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static void SetInt(string key, int value) { store[key] = value; }
		public static void SetFloat(string key, float value) { store[key] = value; }
		public static void DeleteKey(string key) { store.Remove(key); }
		public static void DeleteAll() { store.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.log.Add(message?.ToString());
			System.Console.WriteLine(message);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal System.Collections.IEnumerator routine;
		internal MonoBehaviour owner;
		internal object waitingFor;
		internal double resumeAt;
		internal int yieldFrame;
		internal bool done;
	}
}
