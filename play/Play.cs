// The host that Unity would be: builds the scenes in code, plays frames and turns typed commands
// into clicks, keys, bullet hits and panel buttons. The game's own logic stays in its scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Play
{
	public static TextWriter Out = Console.Out;
	static readonly string[] Scenes = { "manue", "level1", "level2", "level3", "level4", "level5", "level6" };
	/// <summary>
	/// Creature i of a level takes kind (i - 1) mod 4, so level 1 gets carnotaurus1,
	/// dianasor_script2, spinosaurus3, stegosaurus4 and carnotaurus5.
	/// </summary>
	static readonly Type[] Kinds = { typeof(carnotaurus), typeof(dianasor_script), typeof(spinosaurus), typeof(stegosaurus) };
	static gui_script hud;
	/// <summary>
	/// Maps each HUD panel to the button names that the press command accepts. Build refills it,
	/// since a load drops the old panels.
	/// </summary>
	static readonly Dictionary<GameObject, string[]> panels = new Dictionary<GameObject, string[]>();

	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? args[0] : "manue");
		string line;
		// Reads until input ends or the game quits. A bad number, a missing argument or an unknown
		// key name is reported as an unknown command, and the loop goes on.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			try { Command(line); }
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) { Out.WriteLine("unknown command: " + line); }
	}

	public static void Start(string scene)
	{
		Engine.Output = line => Out.WriteLine(line);
		// A scene name that is not in the list gives index -1, which Math.Max turns into 0, the
		// menu.
		Engine.Start(Scenes, Build, Math.Max(0, Array.IndexOf(Scenes, scene)));
	}

	static void Build(int level)
	{
		panels.Clear();
		if (level == 0)
		{
			var menu = new GameObject("menu");
			menu.AddComponent<AudioSource>().Play();
			menu.AddComponent<live_manue>();
			return;
		}
		var player = new GameObject("player");
		player.AddComponent<AudioSource>();
		var hudObject = new GameObject("hud");
		hud = hudObject.AddComponent<gui_script>();
		hudObject.AddComponent<AudioSource>().Play();
		hud.gamewinapnel = Panel("win panel", "nextt", "restart", "menu");
		hud.gamelosspanel = Panel("loss panel", "restart", "menu");
		hud.pausepanel = Panel("pause panel", "resume", "restart", "menu");
		// The target equals the number of creatures made below, so winning takes every kill; level
		// 2 gets 10.
		hud.targetscore = 5 * level;
		new GameObject("gun").tag = "gun";
		new GameObject("joystick").tag = "joyestack";
		for (int i = 1; i <= 5 * level; i++)
		{
			Type kind = Kinds[(i - 1) % Kinds.Length];
			var creature = new GameObject(kind.Name + i) { tag = "dianasor" };
			// Creatures stand 15 apart, centred on x = 0 at z = 100. For level 1 the centre term
			// is (5 + 1) / 2 = 3, so x runs -30, -15, 0, 15, 30.
			creature.transform.position = new Vector3((i - (5 * level + 1) / 2f) * 15, 0, 100);
			creature.AddComponent<Animation>();
			dynamic script = creature.AddComponent(kind);
			script.Target = player.transform;
			script.actioncam = new GameObject(creature.name + " action camera");
			script.actioncam.SetActive(false);
		}
	}

	static GameObject Panel(string name, params string[] buttons)
	{
		var panel = new GameObject(name);
		panel.SetActive(false);
		panels[panel] = buttons;
		return panel;
	}

	public static void Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "": break;
			case "wait":
				// The half-step margin keeps float drift from adding a frame. For wait 0.1 the
				// loop runs while t < 0.09, at t = 0, 0.02, 0.04, 0.06 and 0.08, which is five
				// frames.
				for (float t = 0; t < float.Parse(arg, CultureInfo.InvariantCulture) - Engine.Step / 2 && !Engine.quit; t += Engine.Step) Engine.Frame();
				break;
			case "click":
				string[] xy = arg.Split(' ');
				Engine.Click(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
				break;
			case "key":
				Engine.Press(Enum.Parse<KeyCode>(arg));
				break;
			case "hit":
				GameObject creature = Array.Find(GameObject.FindGameObjectsWithTag("dianasor"), c => c.name == arg);
				if (creature == null) { Out.WriteLine("no creature " + arg); return; }
				var bullet = new GameObject("bullet") { tag = "Bullet" };
				bullet.transform.position = creature.transform.position;
				// The collision is only queued, and Destroy is due at the current time. The next
				// frame therefore delivers the hit first and removes the bullet at its end.
				Engine.Collide(creature, bullet);
				UnityEngine.Object.Destroy(bullet);
				break;
			case "press":
				GameObject shown = null;
				// A button counts only while a panel that lists it is active; its name is then
				// sent as a message to the HUD object.
				foreach (var panel in panels) if (panel.Key.activeSelf && Array.IndexOf(panel.Value, arg) >= 0) shown = panel.Key;
				if (shown == null) { Out.WriteLine("no button " + arg + " on an active panel"); return; }
				hud.gameObject.SendMessage(arg);
				break;
			case "show":
				foreach (string drawn in Engine.drawn) Out.WriteLine(drawn);
				break;
			default:
				Out.WriteLine("unknown command: " + line);
				break;
		}
	}
}
