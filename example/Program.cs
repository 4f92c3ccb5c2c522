// Does the host's part for the game scripts: builds the menu scene and, once the menu loads a
// level, that level's scene in code, and runs frames from typed commands, one a line.
using System;
using System.IO;
using UnityEngine;

public class Program {
	static readonly TextWriter stdout = Console.Out;
	static Menu menu;
	static Parachute2 player;
	static particledamage particles;

	/// <summary>The menu with its audio source and a skin whose 26 styles are named after their
	/// index, and the analytics object; Awake is called, as the engine does on adding it, and
	/// Start is not called yet.</summary>
	public static Menu MenuScene() {
		GameObject menuObject = new GameObject("Menu");
		menuObject.AddComponent<AudioSource>();
		Menu scene = menuObject.AddComponent<Menu>();
		scene.Awake();
		scene.mySkin = new GUISkin { customStyles = new GUIStyle[26] };
		for (int i = 0; i < 26; i++)
			scene.mySkin.customStyles[i] = new GUIStyle { name = "style" + i };
		new GameObject("GoogleAnalytics").AddComponent<GoogleAnalyticsV3>();
		return scene;
	}

	static void Main() {
		menu = MenuScene();
		menu.Start();

		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null) {
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string command = word.Length > 0 ? word[0] : "";
			int frames = 1;
			if (command == "click" && word.Length == 3 && float.TryParse(word[1], out float x) && float.TryParse(word[2], out float y))
				Input.tap = new Vector3(x, y, 0);
			else if (command == "key" && word.Length == 2 && Enum.TryParse(word[1], out KeyCode key))
				Input.key = key;
			else if (!(word.Length == 2 && (command == "wait" && int.TryParse(word[1], out frames) && frames > 0 || command == "hit" && particles))) {
				Console.WriteLine("usage: click X Y | key NAME | wait N | hit NAME (in a level)");
				continue;
			}
			for (int f = 1; f <= frames && !Application.quitting; f++)
				Frame(f == frames, command == "hit" ? word[1] : null);
		}
	}

	/// <summary>One frame: Update then OnGUI on the menu, or Update on the level's scripts.</summary>
	static void Frame(bool print, string hit) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		if (player) {
			player.Update();
			particles.Update();
			if (hit != null)
				particles.OnParticleCollision(new GameObject(hit));
			Console.WriteLine("player " + player.transform.localPosition);
		} else {
			menu.Update();
			menu.OnGUI();
		}
		Input.tap = null;
		Input.key = KeyCode.None;
		Console.SetOut(stdout);
		if (print)
			Console.Write(output);
		if (!player && Application.loadedLevel != 0)
			LoadLevelScene();
	}

	/// <summary>A player drifting down under its parachute, the camera riding with it from just
	/// above the height where the parachute goes, and a particle system.</summary>
	static void LoadLevelScene() {
		GameObject playerObject = new GameObject("player");
		player = playerObject.AddComponent<Parachute2>();
		player.parachute = new GameObject("parachute");
		player.playerPos = player.cameraPos = playerObject.transform;
		player.height = 10;
		playerObject.transform.localPosition = new Vector3(0, 10.06f, 0);
		player.Start();
		particles = new GameObject("particles").AddComponent<particledamage>();
		particles.Start();
		Console.WriteLine("level " + Application.loadedLevel + " score " + GameManager.score);
	}
}
