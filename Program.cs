/*
 * Runs the game from the console. Main starts a new game with BuildLevel as its level builder,
 * builds the menu and runs one frame. It then reads commands line by line until the input ends or
 * the game quits. BuildLevel fills the static Engine.Objects list and wires the scripts' fields to
 * the objects it creates. Execute turns each command into messages, destroyed objects or engine
 * input, and most commands then advance one frame so the scripts react.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The engine player's part: builds the game's scenes and passes the user's typed input to the scripts.
/// </summary>
public static class Program {

	/// <summary>
	/// Each entry joined with "WaypointEnemyArray" must name a public field of CharacterEnemyAI,
	/// since GetField returns null for any other name and the SetValue call then throws; the eleven
	/// entries make eleven waves.
	/// </summary>
	static readonly string[] waveNames = { "first", "second", "third", "forth", "fifth", "sixth",
		"seventh", "eighth", "ninth", "tenth", "eleventh" };

	public static void Main () {
		// Makes float.Parse and ToString("0.00") use '.' on any machine, so "wait 1.5" means one
		// and a half seconds.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		// NewGame must come first: it destroys every object and reloads PlayerPrefs, which would
		// wipe a level built before it.
		Engine.NewGame(BuildLevel);
		BuildLevel(0);
		// Runs the menu scripts' Start before the first command arrives.
		Engine.Frame();
		string line;
		// The loop ends at the end of input or once Application.Quit has set HasQuit.
		while (!Engine.HasQuit && (line = System.Console.ReadLine()) != null) {
			// Echoes a command read from a file, so the transcript shows each command above its
			// output.
			if (System.Console.IsInputRedirected)
				System.Console.WriteLine("> " + line);
			// Dropping empty entries makes a blank line an empty array, which Execute ignores.
			Execute(line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries));
		}
	}

	/// <summary>
	/// Level 0 is the menu, level 1 the battle.
	/// </summary>
	public static void BuildLevel (int level) {
		// Any level other than 0 builds the battle.
		if (level == 0) {
			menu menu = new GameObject("Menu").AddComponent<menu>();
			menu.playbtn = new GameObject("Play");
			menu.soundOn = new GameObject("SoundOn");
			menu.soundOff = new GameObject("SoundOff");
			menu.title = new GameObject("Title");
			menu.sharebtn = new GameObject("Share");
			menu.quitDlg = new GameObject("QuitDialog");
			menu.MenuAudio = new GameObject("MenuAudio");
			new GameObject("Ads").AddComponent<MediationADS>();
			new GameObject("ShowAd").AddComponent<showAd>();
			return;
		}
		// The MainCamera tag is what lets Camera.main find this object.
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 1, 0);
		camera.AddComponent<Camera>();
		PlayerRotation rotation = camera.AddComponent<PlayerRotation>();
		// Child returns an inactive object, so it is switched on right after.
		rotation.enemyFirePos = Child(camera, "EnemyFirePos");
		rotation.enemyFirePos.SetActive(true);
		camera.AddComponent<waypoint>();

		GameObject player = new GameObject("Player") { tag = "Player" };
		// The player stands at the camera's position, (0, 1, 0).
		player.transform.position = camera.transform.position;
		player.AddComponent<Collider>();
		PlayerProperties properties = player.AddComponent<PlayerProperties>();

		CharacterEnemyAI enemyAI = new GameObject("EnemyAI").AddComponent<CharacterEnemyAI>();
		enemyAI.SPlayerRotation = rotation;
		enemyAI.playerObject = properties;
		enemyAI.SparkPrefab = new GameObject("Sparks");
		// The stub's Instantiate gives a clone a Rigidbody only when its source has one, so sparks
		// cloned from this prefab can carry a velocity.
		enemyAI.SparkPrefab.AddComponent<Rigidbody>();
		enemyAI.SparkPrefab.SetActive(false);
		// Eight soldiers a checkpoint, in a row in front of the player.
		for (int wave = 1; wave <= waveNames.Length; wave++) {
			GameObject[] soldiers = new GameObject[8];
			for (int slot = 1; slot <= soldiers.Length; slot++) {
				// Names such as "Enemy3.5" are how commands and tests find a soldier.
				GameObject soldier = soldiers[slot - 1] = new GameObject("Enemy" + wave + "." + slot);
				// x = slot * 3 - 13 puts slot 1 at -10 and slot 8 at 11; z = 20 + wave puts wave 1
				// at 21 and wave 11 at 31.
				soldier.transform.position = new Vector3(slot * 3 - 13, 0, 20 + wave);
				soldier.AddComponent<Animation>();
				Child(soldier, "Sparks");
				Child(soldier, "Flame");
				Child(soldier, "EnemyAudio");
				soldier.SetActive(false);
			}
			typeof(CharacterEnemyAI).GetField(waveNames[wave - 1] + "WaypointEnemyArray").SetValue(enemyAI, soldiers);
		}
		// All nine tanks share the name "MiniTank", so a lookup by name returns the first one that
		// matches.
		enemyAI.miniTankArray = new GameObject[9];
		for (int i = 0; i < enemyAI.miniTankArray.Length; i++) {
			enemyAI.miniTankArray[i] = new GameObject("MiniTank");
			enemyAI.miniTankArray[i].SetActive(false);
		}

		new GameObject("TankShell").AddComponent<MIniTanksBulletCollision>().playerObject = properties;
	}

	// An inactive child placed at its parent.
	static GameObject Child (GameObject parent, string name) {
		GameObject child = new GameObject(name);
		// Parenting lists the child under its parent in PrintState and makes Destroy take it
		// along.
		child.transform.parent = parent.transform;
		child.transform.position = parent.transform.position;
		child.SetActive(false);
		return child;
	}

	static GameObject Find (string name) {
		// Unlike GameObject.Find, this also matches inactive objects; with no match it prints a
		// note and returns null.
		GameObject found = Engine.Objects.FirstOrDefault(g => g.name == name);
		if (!found)
			System.Console.WriteLine("No object named " + name);
		return found;
	}

	static void Execute (string[] words) {
		if (words.Length == 0)
			return;
		switch (words[0]) {
		case "tap":
			// The tap command needs an object name and a method name after it; the frame runs
			// whether or not the object exists.
			GameObject button = Find(words[1]);
			if (button)
				button.SendMessage(words[2]);
			Engine.Frame();
			break;
		case "back":
			Engine.Back();
			Engine.Frame();
			break;
		case "touch":
			// The touch is only seen by GUI.Button during the next frame, because Frame clears it
			// at its end.
			Engine.Touch(float.Parse(words[1]), float.Parse(words[2]));
			Engine.Frame();
			break;
		case "wait":
			// Seconds are rounded to whole frames: 0.5 runs 30 frames.
			Engine.Run(float.Parse(words[1]));
			break;
		case "shoot":
			// Every name after the command is destroyed; names not found only print a note.
			foreach (string name in words.Skip(1)) {
				GameObject target = Find(name);
				if (target)
					Object.Destroy(target);
			}
			Engine.Frame();
			break;
		case "hit":
			GameObject shell = Find(words[1]), other = Find(words[2]);
			// Calls the shell's OnCollisionEnter directly, with no frame run afterwards.
			if (shell && other)
				shell.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
			break;
		case "pause":
			// Any word other than "on" switches the pause off.
			PlayerRotation.isPause = words[1] == "on";
			break;
		case "state":
			PrintState();
			break;
		default:
			System.Console.WriteLine("Unknown command " + words[0]);
			break;
		}
	}

	static void PrintState () {
		// An unset key prints as empty.
		System.Console.WriteLine("Time " + Time.time.ToString("0.00") + "s, MusicOn " + PlayerPrefs.GetString("MusicOn")
			+ ", SoundOn " + PlayerPrefs.GetString("SoundOn"));
		// Lists only active root objects; their active children are named on the same line.
		foreach (GameObject go in Engine.Objects.Where(g => g.activeSelf && g.transform.parent == null)) {
			string line = "  " + go.name + " [" + go.tag + "]";
			if (go.animation && go.animation.clip != null)
				line += " plays " + go.animation.clip;
			if (go.GetComponent<PlayerProperties>())
				line += " health " + go.GetComponent<PlayerProperties>().playerHealth.ToString("0.00");
			if (go.rigidbody)
				line += " velocity " + go.rigidbody.velocity;
			string[] children = go.transform.children.Where(c => c.gameObject.activeSelf).Select(c => c.gameObject.name).ToArray();
			if (children.Length > 0)
				line += " with " + string.Join(", ", children);
			System.Console.WriteLine(line);
		}
	}
}
