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

		/// <summary>A minigame's result popup (closeEnd), hidden, with its reward label.</summary>
		protected static GameObject ResultPopup(string levelName, out TextMesh reward)
		{
			GameObject result = Make("Result");
			result.AddComponent<AudioSource>();
			closeEnd popup = result.AddComponent<closeEnd>();
			popup.x = Make("x", -1, -3);
			popup.g = Make("g", 1, -3);
			popup.tiles = new GameObject[0];
			popup.levelName = levelName;
			GameObject label = Make("Reward");
			label.transform.parent = result.transform;
			reward = label.AddComponent<TextMesh>();
			result.SetActive(false);
			return result;
		}

		protected static GameObject MainCamera()
		{
			GameObject camera = Make("Main Camera");
			camera.transform.position = new Vector3(0, 0, -10);
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>();
			return camera;
		}
	}
}
