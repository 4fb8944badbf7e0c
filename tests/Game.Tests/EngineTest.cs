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
