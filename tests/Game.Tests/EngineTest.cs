/*
 * Shared base for the game's xunit tests. Its helpers build scenes through Example.Scenes, write a
 * saved pet into PlayerPrefs, load the "Level" scene and drive taps and keys through Engine. The
 * assembly attribute makes tests run one at a time, because the engine and PlayerPrefs are shared
 * static state. Objects are looked up by name with GameObject.Find, so each named object must be
 * active; a missing one ends in a NullReferenceException.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	/// <summary>The engine is global: each test starts from a reset engine and fails on any exception a script threw.</summary>
	public abstract class EngineTest : IDisposable
	{
		protected EngineTest()
		{
			Engine.Reset();
			NotificationService.device.Clear();
		}

		public void Dispose()
		{
			Assert.Empty(Engine.Errors);
		}

		protected static GameObject Make(string name, float x = 0, float y = 0)
		{
			return Example.Scenes.Make(name, x, y);
		}

		protected static GameObject StartLevel()
		{
			Example.Scenes.Register();
			Engine.LoadScene("Level");
			Engine.Frame();
			return GameObject.Find("Monster");
		}

		/// <summary>
		/// Counts whole minutes from a fixed UTC start. "realTime" holds the same unit, so
		/// subtracting minutes is direct: minutesAway 30 stores MinutesNow() - 30.
		/// </summary>
		protected static int MinutesNow() { return (int)(System.DateTime.UtcNow - new System.DateTime(2014, 10, 1)).TotalMinutes; }

		/// <summary>A hatched pet wearing nothing, last seen the given minutes ago, with its saved coins and bars.</summary>
		protected static GameObject StartHatched(int coins = 100, float hunger = 100, float sleep = 100, float mood = 100, int minutesAway = 0)
		{
			PlayerPrefs.SetInt("currentMonster", 0);
			foreach (string worn in new[] { "currentMobila", "currentHat", "currentClothes", "currentGlasses", "currentMoustache", "currentLamp" })
				PlayerPrefs.SetInt(worn, -1);
			PlayerPrefs.SetInt("realTime", MinutesNow() - minutesAway);
			PlayerPrefs.SetInt("coinCount", coins);
			PlayerPrefs.SetFloat("hungerCount", hunger);
			PlayerPrefs.SetFloat("sleepcount", sleep);
			PlayerPrefs.SetFloat("hygeneCount", mood);
			return StartLevel();
		}

		protected static void Tap(string name, float frameLength = Engine.FrameLength)
		{
			Engine.Tap(GameObject.Find(name).transform.position, frameLength);
		}

		protected static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

		protected static bool Tappable(string name) { return GameObject.Find(name).GetComponent<Collider2D>().enabled; }

		/// <summary>
		/// The key needs two frames. Input.BeginFrame compares each frame's keys with the previous
		/// frame's, so GetKeyDown is true in the first frame and GetKeyUp in the second.
		/// </summary>
		protected static void PressKey(KeyCode key)
		{
			Engine.HoldKey(key);
			Engine.Frame();
			Engine.ReleaseKey(key);
			Engine.Frame();
		}

		protected static SpriteRenderer Look(string name) { return GameObject.Find(name).GetComponent<SpriteRenderer>(); }

		/// <summary>A minigame's result popup (closeEnd), hidden, with its reward label.</summary>
		protected static GameObject ResultPopup(string levelName, out TextMesh reward)
		{
			GameObject result = Make("Result");
			result.AddComponent<AudioSource>();
			closeEnd popup = result.AddComponent<closeEnd>();
			popup.x = Example.Scenes.Button("x", -1, -3);
			popup.g = Example.Scenes.Button("g", 1, -3);
			popup.tiles = new GameObject[0];
			popup.levelName = levelName;
			GameObject label = Make("Reward");
			// The parts are parented to the popup, so hiding it hides them all: activeInHierarchy
			// also checks every parent. This also means Find cannot see them until the popup
			// shows.
			foreach (GameObject part in new[] { popup.x, popup.g, label }) part.transform.parent = result.transform;
			reward = label.AddComponent<TextMesh>();
			result.SetActive(false);
			return result;
		}

		protected static GameObject MainCamera()
		{
			GameObject camera = Make("Main Camera");
			camera.transform.position = new Vector3(0, 0, -10);
			// MainCamera is the tag by which Unity's Camera.main finds a camera.
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			return camera;
		}
	}
}
