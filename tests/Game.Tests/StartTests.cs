/*
 * Checks the loading scene's timer: Level must not have loaded at 0.95 s but must have loaded by
 * 1.05 s, with the loading objects gone and the monster present.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StartTests : EngineTest
	{
		[Fact]
		public void J0_Loading_loads_Level_after_one_second()
		{
			Example.Scenes.Register();
			Engine.LoadScene("Loading");

			Engine.Run(0.95f);
			Assert.Equal("Loading", Application.loadedLevelName);

			Engine.Run(0.1f);
			Assert.Equal("Level", Application.loadedLevelName);
			Assert.Null(GameObject.Find("Loading"));
			Assert.NotNull(GameObject.Find("Monster"));
		}
	}
}
