using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class PetTests : EngineTest
	{
		static GameObject StartLevel()
		{
			Example.Scenes.Register();
			Engine.LoadScene("Level");
			Engine.Frame();
			return GameObject.Find("Monster");
		}

		[Fact]
		public void J1_Tapping_the_egg_hatches_it_with_a_skin_coins_full_bars_and_its_name()
		{
			GameObject monster = StartLevel();
			SpriteRenderer look = monster.GetComponent<SpriteRenderer>();
			Assert.Equal("egg 0", look.sprite.name);
			Assert.False(GameObject.Find("Eyes"));

			Engine.Tap(monster.transform.position);
			Assert.Equal("egg 1", look.sprite.name);
			Engine.Tap(monster.transform.position);
			Assert.Equal("egg 2", look.sprite.name);
			Engine.Tap(monster.transform.position);

			Assert.StartsWith("monster ", look.sprite.name);
			Assert.Equal(look.sprite.name, "monster " + PlayerPrefs.GetInt("currentMonster", -1));
			Assert.Equal(100, Coins.coinCount);
			Assert.Equal("100", GameObject.Find("Coins").GetComponent<TextMesh>().text);
			foreach (CountControl.Bar bar in CountControl.Bars) Assert.Equal(100f, bar.amount);
			Assert.Equal(-1, PlayerPrefs.GetInt("currentHat", 0));
			Assert.True(GameObject.Find("Eyes"));
			Assert.True(GameObject.Find("GUI"));
			Assert.Contains("my name is\n   Octo", GameObject.Find("Name").GetComponent<TextMesh>().text);

			Engine.Run(5.1f);
			Assert.Null(GameObject.Find("Name"));
		}
	}
}
