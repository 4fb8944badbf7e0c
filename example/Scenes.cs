using UnityEngine;

namespace Example
{
	/// <summary>
	/// The host's part that Unity's scene files play: builders for "Loading" and "Level" that create the
	/// objects the start and the hatching need, wired as the scenes wire them, with blank sprites.
	/// </summary>
	public static class Scenes
	{
		public static void Register()
		{
			Engine.RegisterScene("Loading", BuildLoading);
			Engine.RegisterScene("Level", BuildLevel);
		}

		static void BuildLoading()
		{
			Make("Loading", 0, 0).AddComponent<Loading>();
		}

		static void BuildLevel()
		{
			GameObject cameraObject = Make("Main Camera", 0, 0, -10);
			cameraObject.tag = "MainCamera";
			cameraObject.AddComponent<Camera>();

			GameObject coinsObject = Make("Coins", 1.8f, 4.4f);
			Coins coins = coinsObject.AddComponent<Coins>();
			coins.coinText = coinsObject.AddComponent<TextMesh>();
			coins.broccoliPrice = Text("Broccoli Price");
			coins.cheesePrice = Text("Cheese Price");
			coins.tomatoPrice = Text("Tomato Price");
			coins.paprikaPrice = Text("Paprika Price");
			coins.icecreamPrice = Text("Icecream Price");
			coins.breadPrice = Text("Bread Price");
			coins.eggPrice = Text("Egg Price");
			coins.juicePrice = Text("Juice Price");
			coins.cherryPrice = Text("Cherry Price");

			CountControl bars = Make("Bars", -1.5f, 4.4f).AddComponent<CountControl>();
			bars.hungerBarObj = Sprite("Hunger Bar", -2f, 4f);
			bars.sleepBarObj = Sprite("Sleep Bar", -1.5f, 4f);
			bars.happinessBarObj = Sprite("Happiness Bar", -1f, 4f);

			GameObject monster = Sprite("Monster", 0, -0.5f);
			monster.AddComponent<BoxCollider2D>().size = new Vector2(2, 2);
			GameObject eyes = Make("Eyes", 0, 0);
			eyes.transform.parent = monster.transform;
			GameObject pupil = Sprite("Pupil", 0, 0);
			pupil.transform.parent = eyes.transform;
			GameObject poop = Sprite("Poop", 1.8f, -2.5f);
			poop.AddComponent<BoxCollider2D>();

			MonsterControl control = Make("Monster Control", 0, 0).AddComponent<MonsterControl>();
			control.GUI = Make("GUI", 0, 0);
			control.monsterSkins = new[] { new Sprite("monster 0"), new Sprite("monster 1"), new Sprite("monster 2") };
			control.eggSprites = new[] { new Sprite("egg 0"), new Sprite("egg 1"), new Sprite("egg 2") };
			control.eyesColor = new Sprite("eyes");
			control.pupila = pupil;
			control.monster = monster;
			control.initName = Text("Name").gameObject;
			control.cacatel = poop.GetComponent<SpriteRenderer>();
			control.eyes = eyes;
			control.shadow = Make("Shadow", 0, -1.5f);
			control.sleepAnim = Make("Sleep Animation", 0, 0);
			control.zzzAnim = Make("Zzz", 1, 1);
			control.sleepDis = new GameObject[0];
			control.sleepButton = Make("Sleep Button", 1.8f, 3.6f);
			control.pieces = new[] { Particles("Shell Left"), Particles("Shell Right") };

			GameObject buttonsObject = Make("Buttons", 0, 0);
			buttonsObject.AddComponent<AudioSource>();
			ButtonControl buttons = buttonsObject.AddComponent<ButtonControl>();
			buttons.hit = new AudioClip("hit");
			buttons.monster = monster;
			buttons.cacatel = poop;
			buttons.coins = coinsObject;
			buttons.backButton = Make("Back Button", -2.2f, 4.4f);
			buttons.toHide = new[] { control.GUI };
		}

		public static GameObject Make(string name, float x, float y, float z = 0)
		{
			var g = new GameObject(name);
			g.transform.position = new Vector3(x, y, z);
			return g;
		}

		static GameObject Sprite(string name, float x, float y)
		{
			GameObject g = Make(name, x, y);
			g.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
			return g;
		}

		static TextMesh Text(string name)
		{
			return Make(name, 0, 0).AddComponent<TextMesh>();
		}

		static ParticleSystem Particles(string name)
		{
			GameObject g = Make(name, 0, 0);
			g.AddComponent<Renderer>();
			return g.AddComponent<ParticleSystem>();
		}
	}
}
