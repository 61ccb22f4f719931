// Does the engine's part: builds a level scene in code, wired as the inspector would, and plays its
// frames on the stand-in for the Unity engine, shooting the birds named on the command line.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main plays one level from the command line; the tests call Build alone. GameObject.Find returns
/// the first match, so a second Build without Engine.Reset leaves names finding the first scene's
/// objects.
/// </summary>
public static class Program {
	/// <summary>The birds of each level: the script that drives them and their names.</summary>
	static readonly (int level, Type script, string names)[] birds = {
		(1, typeof(Seagull_Script), "SEAGULL_1.1,SEAGULL_2.1"),
		(1, typeof(Seagull_flying), "SEAGULL_3.1"),
		(2, typeof(duck_flyaway), "DUCK_1.2"),
		(2, typeof(duckflyingonfire), "DUCK_2.2"),
		(2, typeof(birdasprey), "DUCK_3.2,DUCK_4.2"),
		(3, typeof(pigeonglidingscript), "PIGEON_1.3,PIGEON_2.3"),
		(3, typeof(pigeononfire), "PIGEON_3.3,PIGEON_4.3"),
		(4, typeof(boatmoving), "BOAT_1.4"),
		(4, typeof(duckaspreys), "DUCK_1.4,DUCK_2.4,DUCK_3.4"),
		(5, typeof(pigeononfire), "PIGEON_1.5,PIGEON_2.5,PIGEON_3.5"),
		(6, typeof(pigeonidlescript), "PIGEON_1.6,PIGEON_2.6,PIGEON_3.6,PIGEON_4.6,PIGEON_5.6,PIGEON_6.6"),
		(7, typeof(pigeonflyonfire), "PIGEON_1.7,PIGEON_2.7,PIGEON_3.7,PIGEON_4.7,PIGEON_5.7"),
		(8, typeof(preyscript), "DUCK_1.8,DUCK_2.8"),
		(8, typeof(catchingpray), "EAGLE_1.8"),
		(8, typeof(duckaspreys), "DUCK_3.8"),
		(8, typeof(birdasprey), "DUCK_4.8"),
		(9, typeof(attackScript), "EAGLE2.9"),
		(9, typeof(duckaspreys), "DUCK_1.9,DUCK 2.9,DUCK_3.9"),
		(10, typeof(attackScript), "EAGLE1.10"),
		(10, typeof(Seagull_Script), "SEAGULL_1.10,SEAGULL_2.10,SEAGULL_3.10,SEAGULL_4.10"),
		(10, typeof(pigeonglidingscript), "PIGEON_1.10,PIGEON_2.10,PIGEON_3.10,PIGEON_4.10"),
	};
	/// <summary>Where a bird's waypoints lie, from the bird, in the order of its Transform fields.</summary>
	static readonly Vector3[] around = { new Vector3(0, 0, 30), new Vector3(30, 0, 30), new Vector3(30, 0, 0), new Vector3(0, 0, -10) };

	public static void Main(string[] args) {
		// args[0] is the level, stored under "Levels" before the scene is built; args[n], for n
		// from 1, names the bird shot at second n. With no arguments this throws
		// IndexOutOfRangeException.
		PlayerPrefs.SetInt("Levels", int.Parse(args[0]));
		Build();
		GUI_Controller1 gui = GameObject.Find("GUI").GetComponent<GUI_Controller1>();
		int frame = 0;
		float limit = 0;
		// Ends when gamgui marks the round over, or 5 s past the limit: at 30 frames a second, a
		// limit near 30 stops it near frame 1050.
		do {
			Engine.Frame(1f / 30);
			// Read after the first frame, once the level's limit is set; the tests find it there
			// already one frame lower.
			if (++frame == 1) limit = GUI_Controller1.time_Limit;
			if (frame % 30 != 0) continue;
			Console.WriteLine(frame / 30 + " s  " + gui.timeText.text + "  " + gui.killsText.text + "  " + gui.resultText.text);
			if (frame / 30 < args.Length) Shoot(args[frame / 30]);
		} while (!GUI_Controller1.gamgui && frame < (limit + 5) * 30);
		Console.WriteLine(gui.killsText.text + "  " + gui.resultText.text);
	}

	static void Shoot(string name) {
		GameObject bird = GameObject.Find(name);
		// A miss is an unknown name, a bird in a hidden group, or one whose collider is off, as
		// after duckswimming's death.
		Console.WriteLine(bird != null && Engine.Click(bird) ? "  shot " + name : "  " + name + ": miss");
	}

	/// <summary>The scene: the player, blood, each level's spawn point and animal group with its birds, the HUD, and Level_Controller wired to the 21 objects.</summary>
	public static Level_Controller Build() {
		GameObject player = new GameObject("Player"), blood = new GameObject("blood");
		Level_Controller controller = new GameObject("Level_Controller").AddComponent<Level_Controller>();
		controller.player = player;
		GUI_Controller1 gui = new GameObject("GUI").AddComponent<GUI_Controller1>();
		gui.timeText = new GameObject("Time").AddComponent<Text>();
		gui.killsText = new GameObject("Kills").AddComponent<Text>();
		gui.resultText = new GameObject("Result").AddComponent<Text>();
		GameObject[] groups = new GameObject[11];
		for (int level = 1; level <= 10; level++) {
			GameObject point = new GameObject("level" + level + "playerPoint");
			groups[level] = new GameObject("level" + level + "animals");
			// Levels lie 1000 apart along z, each player point 20 short of its group: level 3's
			// point is at (0, 2, 2980) and its group at (0, 0, 3000).
			point.transform.position = new Vector3(0, 2, level * 1000 - 20);
			groups[level].transform.position = new Vector3(0, 0, level * 1000);
			// Level_Controller's fields bear these objects' names, such as level3playerPoint and
			// level3animals.
			typeof(Level_Controller).GetField(point.name).SetValue(controller, point);
			typeof(Level_Controller).GetField(groups[level].name).SetValue(controller, groups[level]);
		}
		// Spaces a level's birds 10 apart in x, in table order and across rows: level 2 has
		// DUCK_1.2 at x 0, up to DUCK_4.2 at 30.
		int[] count = new int[11];
		// A Transform[] field gets this list as it stands at that moment, so EAGLE_1.8, listed
		// after the preyscript row, gets DUCK_1.8 and DUCK_2.8.
		List<Transform> prey = new List<Transform>();
		foreach (var row in birds) {
			foreach (string name in row.names.Split(',')) {
				GameObject bird = new GameObject(name);
				bird.transform.parent = groups[row.level].transform;
				bird.transform.position = groups[row.level].transform.position + new Vector3(count[row.level]++ * 10, 0, 0);
				bird.AddComponent<Animation>();
				bird.AddComponent<BoxCollider>();
				bird.AddComponent<Hit_Body>();
				MonoBehaviour script = Wire(bird, row.script, player, blood, prey);
				// The inspector's speed for the eagle, which must outfly the ducks it hunts.
				if (script is catchingpray eagle) eagle.moveSpeed = 10;
				if (row.script != typeof(preyscript)) continue;
				prey.Add(bird.transform);
				// The second Wire numbers waypoints from 0 again, so duckswimming's points repeat
				// preyscript's offsets.
				Wire(bird, typeof(duckswimming), player, blood, prey).enabled = false;
			}
		}
		return controller;
	}

	/// <summary>
	/// myTransform and player are matched by name before any type test, so neither becomes a
	/// waypoint; each other Transform field gets a new point.
	/// </summary>
	static MonoBehaviour Wire(GameObject bird, Type script, GameObject player, GameObject blood, List<Transform> prey) {
		MonoBehaviour behaviour = (MonoBehaviour)bird.AddComponent(script);
		int waypoints = 0;
		foreach (FieldInfo field in script.GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (field.Name == "myTransform") field.SetValue(behaviour, bird.transform);
			else if (field.Name == "player") field.SetValue(behaviour, player.transform);
			else if (field.FieldType == typeof(GameObject)) field.SetValue(behaviour, blood);
			else if (field.FieldType == typeof(Transform[])) field.SetValue(behaviour, prey.ToArray());
			else if (field.FieldType == typeof(Transform)) {
				GameObject point = new GameObject(bird.name + " waypoint " + waypoints);
				// Cycles after four: a bird at (10, 0, 8000) gets (10, 0, 8030), (40, 0, 8030),
				// (40, 0, 8000), (10, 0, 7990), then (10, 0, 8030) again.
				point.transform.position = bird.transform.position + around[waypoints++ % around.Length];
				field.SetValue(behaviour, point.transform);
			}
		}
		return behaviour;
	}
}
