// The start: plays the engine's part for the game's scripts. It holds the build order, builds each
// scene with the real scripts, and turns each line read from standard input into time, a tap, a
// drag or a key, printing what comes back. Run: dotnet run --project Game.csproj
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Player
{
	// The colours of the exit popup and of the house paint.
	static readonly Color[] palette = {
		new Color(0.94f, 0.27f, 0.27f, 1f), new Color(0.98f, 0.6f, 0.2f, 1f), new Color(0.98f, 0.88f, 0.3f, 1f),
		new Color(0.4f, 0.8f, 0.35f, 1f), new Color(0.3f, 0.75f, 0.9f, 1f), new Color(0.3f, 0.45f, 0.9f, 1f),
		new Color(0.7f, 0.4f, 0.85f, 1f),
	};

	// The loaded scene's script object, which its buttons send their messages to.
	static GameObject scripts;

	public static void Main()
	{
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Do(line);
	}

	public static void Start()
	{
		Engine.Scenes = new (string, Action)[] {
			("Main", Menu),
			("Scene_1", () => Script<Scene_1>("Scene_1")),
			("Scene_2", Storm),
			("Scene_3a", Poles),
			("Scene_3b", () => Script<Scene_3b>("Scene_3b")),
			("Scene_4", House),
			("Scene_5", () => { Script<Scene_5>("Scene_5"); Off("Hammer_Btn", "Shop_Btn"); }),
			("Scene_6", () => Trench<Scene_6>("Scene_6")),
			("Scene_7", () => { Trench<Scene_7>("Scene_7"); Off("water_off"); }),
			("Scene_9_Road_Construction", Road),
			("Scene_Last_Pool_Adjustment", Lights),
			("Scene_11", () => Script<Scene_11>("Scene_11")),
			("LoadingScene", () => Script<LoadingScene>("LoadingScene")),
		};
		Engine.quit = false;
		Engine.Load(0);
	}

	// One command; a name with spaces is written in quotes.
	public static void Do(string line)
	{
		var words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		if (words.Length == 0)
			return;
		try {
			switch (words[0]) {
				case "wait":
					double end = Engine.time + double.Parse(words[1], CultureInfo.InvariantCulture) - Engine.Slack;
					while (Engine.time < end && !Engine.quit)
						Engine.Frame();
					break;
				case "tap":
					Tap(words[1], words[2], words.Length > 3 ? int.Parse(words[3]) : null);
					break;
				case "drag":
					Drag(words[1], words[2]);
					break;
				case "key":
					Input.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
					Engine.Frame();
					Input.keysDown.Clear();
					break;
				case "show":
					Show(words[1]);
					break;
				default:
					throw new FormatException();
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
			Engine.Out.WriteLine("Commands: wait SECONDS | tap BUTTON MESSAGE [N] | drag OBJECT TARGET | key Escape | show NAME");
		}
	}

	// The object of that name, active or not; a name the scene has no object of gets a placeholder.
	public static GameObject Lookup(string name)
	{
		return GameObject.Find(name) ?? Engine.Objects.First(o => o.name == name);
	}

	static void Tap(string name, string message, object number)
	{
		var button = Lookup(name).GetComponent<tk2dButton>();
		button.targetObject = scripts;
		button.messageName = message;
		Engine.Print("Tap " + name);
		if (!button.Press(number))
			Engine.Print(name + (button.gameObject.activeSelf ? " is switched off" : " is hidden") + ": nothing happens");
	}

	static void Drag(string name, string target)
	{
		var held = GameObject.Find(name);
		Input.mousePosition = Lookup(target).transform.position;
		if (held == null || !Engine.Send(held, "OnMouseDrag", null))
			Engine.Print(name + " cannot be dragged");
		Engine.Frame();
	}

	static void Show(string name)
	{
		var shown = Lookup(name);
		var transform = shown.transform;
		Engine.Out.WriteLine($"{shown.name} ({shown.tag}): {(shown.activeSelf ? "active" : "inactive")}, position {transform.position}, rotation {transform.eulerAngles}, scale {transform.localScale}");
		foreach (var component in shown.Components)
			Engine.Out.WriteLine("  " + State(component));
	}

	static string State(Component component)
	{
		string kind = component.GetType().Name;
		switch (component) {
			case SpriteRenderer sprite:
				return $"{kind} {OnOff(sprite.enabled)}, colour {sprite.color}";
			case AudioSource sound:
				return $"{kind} {(sound.isPlaying ? "playing" : "silent")}";
			case ParticleSystem particles:
				return $"{kind} {(particles.isPlaying ? "playing" : "stopped")}";
			case Collider collider:
				return $"{kind} {OnOff(collider.enabled)}";
			case UnityEngine.UI.Image image:
				return $"{kind} colour {image.color}";
			case Camera camera:
				return $"{kind} aspect {camera.aspect.ToString("0.00", CultureInfo.InvariantCulture)}";
			case Behaviour behaviour:
				return $"{kind} {OnOff(behaviour.enabled)}";
			default:
				return kind;
		}
	}

	static string OnOff(bool on) => on ? "on" : "off";

	static GameObject Script<T>(string name) where T : MonoBehaviour, new()
	{
		scripts = new GameObject(name);
		scripts.AddComponent<T>();
		return scripts;
	}

	static GameObject Placed(string name, float x, float y, bool collider)
	{
		var placed = new GameObject(name);
		placed.transform.position = new Vector3(x, y, 0f);
		placed.AddComponent<BoxCollider>().enabled = collider;
		return placed;
	}

	// Buttons that a step switches on start off.
	static void Off(params string[] buttons)
	{
		foreach (var name in buttons)
			new GameObject(name).AddComponent<tk2dButton>().enabled = false;
	}

	// Objects that a step grows start at nothing along the axis it grows.
	static void Ungrown(Vector3 scale, params string[] names)
	{
		foreach (var name in names)
			new GameObject(name).transform.localScale = scale;
	}

	// The menu: the exit popup wired to its background, the three menu buttons, the click sound,
	// the palette and the pages that Main opens; the callouts; the turning flare.
	static void Menu()
	{
		Script<Main>("Main").AddComponent<CallOuts>();
		var popup = scripts.AddComponent<ExitPopUp>();
		popup.ExitPopBg = new GameObject("ExitPopBg");
		popup.playOfMainPage = new GameObject("Play");
		popup.rateOfMainPage = new GameObject("Rate");
		popup.moreFunOfMainPage = new GameObject("More");
		popup.buttonAudioSource = new GameObject("popup_clicks").AddComponent<AudioSource>();
		popup.buttonClickSound = new AudioClip { name = "click" };
		popup.arrayOfColors = palette;
		popup.RateUs_Android = "https://play.google.com/store/apps/details?id=com.example.househelper";
		popup.MoreFun_Android = "https://play.google.com/store/apps/developer?id=ExampleStudio";
		new GameObject("flare").AddComponent<RotateFlareHolder>();
	}

	// The flood water starts transparent, for Water_Ani to fade in.
	static void Storm()
	{
		Script<Scene_2>("Scene_2");
		foreach (var name in new[] { "waterani", "waterani (1)" })
			new GameObject(name).AddComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
	}

	// The truck waits off screen left with its collider off until it has parked; the five poles
	// stand above the road, their colliders off until the poles before them are loaded.
	static void Poles()
	{
		Script<Scene_3a>("BackGround");
		Placed("Truck_Items", -20f, -1.02f, false).AddComponent<Pole_Collider>();
		for (int n = 0; n < 5; n++)
			Placed(n == 0 ? "electric-pole" : $"electric-pole ({n})", -2f + 2f * n, 1f, false).AddComponent<Drag>();
		GameObject.Find("electric-pole").AddComponent<tk2dButton>().enabled = false;
	}

	// Each slot Collider-P_n sits where part n lands; the seven parts wait off screen left. Only the
	// first part's and the first window's buttons start on.
	static void House()
	{
		Script<Scene_4>("Scene_4").GetComponent<Scene_4>().clr = palette;
		Off("p_Btn_2", "p_Btn_3", "p_Btn_4", "p_Btn_5", "p_Btn_6", "p_Btn_7", "p_Btn_2_W", "p_Btn_3_W", "p_Btn_4_W");
		string[] parts = { "p1", "p2", "p3", "p4", "upper-part-2 (1)", "window-upper-part (1)", "door-upper-part (1)" };
		float[,] lands = { { -0.05f, 1.33f }, { 3.42f, 0.31f }, { 2.71f, 2.46f }, { -1.27f, 3.27f }, { -0.23f, 2.81f }, { 3.42f, 2.57f }, { -1.11f, 0.55f } };
		for (int n = 1; n <= 7; n++) {
			Placed("Collider-P_" + n, lands[n - 1, 0], lands[n - 1, 1], true).AddComponent(Type.GetType("Collider_P_" + n));
			var part = Placed(parts[n - 1], -8f, -0.17f, true);
			part.tag = n.ToString();
			part.AddComponent<Drag>();
		}
	}

	// The stone truck waits off screen left, collider off; hidden stones lie on its stretch. Only the
	// stone truck's centre button starts on; the road layers are not yet laid.
	static void Road()
	{
		Script<Scene_9_Road_Construction>("Scene_9_Road_Construction");
		Off("Stone_truck_right_button", "Stone_truck_left_button");
		foreach (var machine in new[] { "Cement", "Layer", "Green" })
			Off(machine + "_truck_center_button", machine + "_truck_right_button", machine + "_truck_left_button");
		Ungrown(new Vector3(0f, 1f, 1f), "Road_Layer_2", "Road_Layer_2a", "Road_Layer_3", "Road_Layer_4", "Road_Layer_Front_1", "Road_Layer_Front_2", "Road_Layer_Center");
		Placed("Truck_Stones", -25f, -0.52f, false).AddComponent<Stone_Collider>();
		for (int n = 1; n <= 3; n++) {
			var stone = Placed("road_stone_" + n, -14f + 2f * n, -0.52f, true);
			stone.tag = "stone";
			stone.AddComponent<SpriteRenderer>().enabled = false;
		}
	}

	// The trench of Scene_6 and Scene_7: the dig and pipe buttons wait for the digger; no mud yet.
	static void Trench<T>(string name) where T : MonoBehaviour, new()
	{
		Script<T>(name);
		Off("dig_off", "Pipe_Btn");
		for (int n = 1; n <= 9; n++)
			Ungrown(new Vector3(1f, 0f, 1f), $"mud ({n})");
	}

	// The sixteen lights' animators start off, for Lights_On to start.
	static void Lights()
	{
		Script<Scene_Last_Pool_Adjustment>("Scene_Last_Pool_Adjustment");
		for (int n = 1; n <= 16; n++)
			new GameObject("w" + n).AddComponent<Animator>().enabled = false;
	}
}
