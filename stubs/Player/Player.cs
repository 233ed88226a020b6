// Host start: does the Unity player's part, which the engine stand-in leaves out. It builds the
// two scenes, MenuPage and InGame, in code, with the objects, names and wiring that their scripts
// use, loads MenuPage and runs frames, one command a line from standard input:
// tap NAME (a name or a path such as Char_1/Target/TargetBox1), wait SECONDS, look.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player {

	/// <summary>
	/// Objects made for a field take the field's name, but for these, which the scripts match by
	/// name.
	/// </summary>
	static readonly Dictionary<string, string> names = new Dictionary<string, string> {
		{ "_playBtn", "PlayBtn" }, { "_settingsbtn", "SettingBtn" }, { "_storebtn", "StoreBtn" }, { "_lRestBtn", "LevelsReset" },
		{ "_settingCloseBtn", "CloseBtn" }, { "_lResetYesBtn", "YesBtn" }, { "_lResetNoBtn", "NoBtn" }, { "cooking", "cooking " },
		{ "_targetOkayBtn", "TargetPlayBtn" }, { "_pauseCloseBtn", "PauseCloseBtn" }, { "_pauseHomeBtn", "PauseMenuBtn" },
		{ "_LCNextBtn", "LCNextBtn" }, { "_LCHomeBtn", "LCMenuBtn" }, { "_LFRetryBtn", "LFRetryBtn" }, { "_LFHomeBtn", "LFMenuBtn" }
	};

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Command(line.TrimEnd('\r'));
	}

	public static void Start()
	{
		Engine.sceneBuilder = Build;
		Engine.LoadScene("MenuPage");
	}

	public static void Command(string line)
	{
		if (line.StartsWith("tap "))
			Tap(line.Substring(4));
		else if (line.StartsWith("wait "))
			Engine.Wait(float.Parse(line.Substring(5), CultureInfo.InvariantCulture));
		else if (line == "look")
			Look();
		else if (line.Trim() != "")
			Console.WriteLine("commands: tap NAME, wait SECONDS, look");
	}

	public static void Tap(string name)
	{
		GameObject target = Find(name);
		if (target)
			Engine.Tap(target);
		else
			Console.WriteLine(name + " is not active");
	}

	public static GameObject Find(string name)
	{
		return Engine.objects.FirstOrDefault(g => g.activeInHierarchy && (g.name == name || Path(g) == name));
	}

	static string Path(GameObject g)
	{
		return g.transform.parent ? Path(g.transform.parent.gameObject) + "/" + g.name : g.name;
	}

	static void Look()
	{
		foreach (GameObject g in Engine.objects.Where(g => g.activeInHierarchy))
		{
			SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
			TextMesh text = g.GetComponent<TextMesh>();
			bool shown = sprite && sprite.sprite;
			if (shown || text)
				Console.WriteLine(Path(g) + (shown ? " sprite " + sprite.sprite.name : "") + (text ? " text \"" + text.text + "\"" : "") + " at " + g.transform.position);
		}
	}

	static void Build(string scene)
	{
		Console.WriteLine("scene " + scene);
		Add<Camera>("Main Camera");
		Add<GirlGameConfigs>("GirlGameConfigs");
		Add<BribeviaMoreGames>("BribeviaMoreGames");
		Othergames others = Add<Othergames>("Othergames");
		if (scene == "MenuPage")
			MenuScene(others.gameObject);
		else
			GameScene(others.gameObject);
	}

	static void MenuScene(GameObject others)
	{
		MenuPage menu = Add<MenuPage>("MenuPage");
		menu.other_game_icons = others;
		Child(menu.transform, "Share", true);
		Add<SettingPage>("SettingPage");
		Add<LevelsResetPage>("LevelsResetPage");
		Child(Add<Storepage>("Storepage").transform, "CloseBtn", true);
		FillAll();
		menu._menuTitle.AddComponent<TitleAnimation>();
		menu._menuBg.AddComponent<adjustToScreen>();
	}

	/// <summary>
	/// TargetsLevel starts before MainGame, whose Start shows the target that TargetsLevel sets;
	/// MainGame comes before the other popups, whose Start uses MainGame.mee.
	/// </summary>
	static void GameScene(GameObject others)
	{
		PastryController pastry = Add<PastryController>("PastryController");
		pastry.cups = Row(pastry, "cups", 5);
		pastry.creams = Row(pastry, "creams", 4);
		pastry.flowers = Row(pastry, "flowers", 4);
		pastry.TargetPastrys = Row(pastry, "TargetPastrys", 5);
		pastry.TargetCreams = Row(pastry, "TargetCreams", 4);
		pastry.TargetCovers = Row(pastry, "TargetCovers", 4);
		Add<TargetsLevel>("TargetsLevel");
		MainGame game = Add<MainGame>("MainGame");
		game.pastry = pastry;
		game.other_game_icons = others;
		game.Char_1 = Customer("Char_1");
		game.Char_2 = Customer("Char_2");
		game.Char_3 = Customer("Char_3");
		game.Char_4 = Customer("Char_4");
		HelpAnim help = Add<HelpAnim>("HelpAnim");
		Add<Daygenration>("Daygenration");
		Add<DayController>("DayController");
		Add<Pause>("Pause");
		Add<LevelComplete>("LevelComplete");
		Add<LevelFail>("LevelFail");
		for (int i = 1; i <= 5; i++)
			Child(null, "Pastry_Cake" + i, true);
		for (int i = 1; i <= 4; i++)
		{
			Child(null, "PastryCream" + i, true);
			Child(null, "Pastry_flower" + i, true);
			Child(null, "PastryCover_" + i, true);
		}
		Child(null, "PauseBtn", true);
		Child(null, "DustPin", true);
		FillAll();
		foreach (string hint in new[] { "hand_", "help_txt_" })
			for (int i = 2; i <= 5; i++)
				((GameObject)typeof(HelpAnim).GetField(hint + i).GetValue(help)).SetActive(false);
		game.effect1.SetActive(false);
		game._MoneyEffect.SetActive(false);
	}

	/// <summary>
	/// A customer with its order bubble, whose TargetBox1 sits two levels below it.
	/// </summary>
	static GameObject Customer(string name)
	{
		CustomerControls customer = Add<CustomerControls>(name);
		customer.gameObject.AddComponent<SpriteRenderer>();
		TargetPastry bubble = Add<TargetPastry>("Target", customer.transform);
		customer.MyTargeObject = bubble.gameObject;
		Child(bubble.transform, "TargetBox1", true);
		return customer.gameObject;
	}

	static T Add<T>(string name, Transform parent = null) where T : Component
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		return g.AddComponent<T>();
	}

	/// <summary>
	/// A shown child has a SpriteRenderer with a blank sprite named after it.
	/// </summary>
	static GameObject Child(Transform parent, string name, bool shown)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		if (shown)
			g.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		return g;
	}

	static Transform Row(Component owner, string name, int count)
	{
		Transform row = Child(owner.transform, name, false).transform;
		for (int i = 1; i <= count; i++)
			Child(row, name + i, true);
		return row;
	}

	static void FillAll()
	{
		foreach (MonoBehaviour behaviour in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>())
			Fill(behaviour);
	}

	/// <summary>
	/// Gives each empty public field that only needs some object a new child, component or
	/// placeholder sprite of its own.
	/// </summary>
	static void Fill(Component component)
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = field.FieldType;
			string name = names.ContainsKey(field.Name) ? names[field.Name] : field.Name;
			if (field.GetValue(component) != null)
				continue;
			if (type == typeof(Sprite))
				field.SetValue(component, new Sprite(name));
			else if (type == typeof(Sprite[]))
				field.SetValue(component, new[] { new Sprite(name + 1), new Sprite(name + 2), new Sprite(name + 3) });
			else if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject g = Child(component.transform, name, type == typeof(GameObject) || type == typeof(SpriteRenderer) || typeof(MonoBehaviour).IsAssignableFrom(type));
				object value = type == typeof(GameObject) ? g : type == typeof(Transform) ? g.transform : g.GetComponent(type) ?? g.AddComponent(type);
				field.SetValue(component, value);
				if (value is MonoBehaviour)
					Fill((MonoBehaviour)value);
			}
		}
	}
}
