using System;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// Plays the host: loads the first scene, runs frames until "Level" is up, then taps the egg until it
	/// hatches and prints the pet's name text, coins and bars. The scripts' own log lines come first.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			Engine.Reset();
			Scenes.Register();
			Engine.LoadScene("Loading");
			while (Application.loadedLevelName != "Level") Engine.Frame();
			Engine.Frame();

			Vector2 egg = GameObject.Find("Monster").transform.position;
			for (int taps = 0; MonsterControl.currentMonster == -1 && taps < 20; taps++) Engine.Tap(egg);

			Console.WriteLine("Name: " + GameObject.Find("Name").GetComponent<TextMesh>().text.Replace("\n", " "));
			Console.WriteLine("Coins: " + Coins.coinCount);
			Console.WriteLine("Hunger: " + CountControl.Bars[0].amount);
			Console.WriteLine("Sleep: " + CountControl.Bars[1].amount);
			Console.WriteLine("Mood: " + CountControl.Bars[2].amount);
		}
	}
}
