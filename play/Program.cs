// The start: does the host's part of the engine for the scripts in src/. It builds the scenes that they ask for
// (each script on an object named after it, each of its fields given a scene object named after the field; no scene
// file and no art), then drives them from typed commands, one a line, printing one line of state after each.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	const float frame = 0.02f;
	// Besides the panels, these start hidden.
	static readonly string[] hidden = { "loading", "unlockcity", "unlockbonus", "star1", "star2", "star3" };

	public static void Main ()
	{
		Boot();
		Console.WriteLine(State());
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			if (Command(line))
				Console.WriteLine(State());
			else
				Console.WriteLine("not a command: " + line);
		}
	}

	/// <summary>The build list: index 0 and 1 the menu, then the three level scenes; loads index 0.</summary>
	public static void Boot ()
	{
		Engine.Boot(new[] { "menu", "levelmenu", "cargotruckmode", "citytruckmode", "bonustruckmode" }, name => {
			if (name.EndsWith("mode"))
				Level();
			else
				Menu();
		});
	}

	/// <summary>click METHOD [N], key KEY, wait SECONDS, hit OBJECT TAG or enter OBJECT TAG; false for anything else.</summary>
	public static bool Command (string line)
	{
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int n;
		KeyCode key;
		float seconds;
		if (word.Length == 2 && word[0] == "click")
			return Engine.Click(word[1], null);
		if (word.Length == 3 && word[0] == "click" && int.TryParse(word[2], out n))
			return Engine.Click(word[1], n);
		if (word.Length == 2 && word[0] == "key" && Enum.TryParse(word[1], out key)) {
			Engine.Press(key);
			return true;
		}
		if (word.Length == 2 && word[0] == "wait" && float.TryParse(word[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
			for (int i = 0; i < Math.Round(seconds / frame) && !Engine.quit; i++)
				Engine.Frame(frame);
			return true;
		}
		if (word.Length == 3 && word[0] == "hit")
			return Engine.Hit(word[1], word[2]);
		if (word.Length == 3 && word[0] == "enter")
			return Engine.Enter(word[1], word[2]);
		return false;
	}

	/// <summary>The loaded scene, time, the truck's place in a level, the sounds on and the shown objects.</summary>
	public static string State ()
	{
		GameObject truck = Engine.Find("truckk");
		AudioSource[] sounds = (AudioSource[])MonoBehaviour.FindObjectsOfType(typeof(AudioSource));
		return string.Format(CultureInfo.InvariantCulture, "scene {0}, timeScale {1}, timeLeft {2:0.##}{3}, sound on: {4}{5}; shown: {6}",
			Application.loadedLevelName, Time.timeScale, Countdown.timeLeft, truck == null ? "" : ", truck " + truck.transform.localPosition,
			string.Join(" ", sounds.Where(s => s.enabled).Select(s => s.gameObject.name)), AudioListener.pause ? " (listener paused)" : "",
			string.Join(" ", Engine.Objects.Where(o => o.activeSelf).Select(o => o.name)));
	}

	// menuscript first, so that its Start hides the panels before levelselection's opens one.
	static void Menu ()
	{
		Script(typeof(menuscript));
		MonoBehaviour selection = Script(typeof(levelselection));
		typeof(levelselection).GetField("LevelPanel", BindingFlags.Instance | BindingFlags.NonPublic)
			.SetValue(selection, new[] { Part("cargopanel"), Part("bonuspanel"), Part("citypanel") });
	}

	static void Level ()
	{
		foreach (Type script in new[] { typeof(guiscript), typeof(Countdown), typeof(crategameover), typeof(watergameover), typeof(cubergamewin) })
			Script(script);
		Engine.Find("truckk").tag = "truck";
	}

	static MonoBehaviour Script (Type type)
	{
		MonoBehaviour script = (MonoBehaviour)new GameObject(type.Name).AddComponent(type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public)) {
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, Part(field.Name));
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
			else if (typeof(Component).IsAssignableFrom(field.FieldType))
				field.SetValue(script, Part(field.Name).AddComponent(field.FieldType));
		}
		return script;
	}

	/// <summary>The scene object of that name, made once; hud1 to hud4 are the level's one HUD.</summary>
	static GameObject Part (string name)
	{
		if (name.StartsWith("hud"))
			name = "hud";
		GameObject part = Engine.Find(name);
		if (part == null) {
			part = new GameObject(name);
			part.SetActive(!name.Contains("panel") && !hidden.Contains(name));
		}
		return part;
	}
}
