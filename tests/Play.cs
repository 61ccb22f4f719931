using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A level scene as the example builds it, played frame by frame on the stand-in.</summary>
public abstract class Play {
	protected const float Frame = 1f / 30;
	protected Level_Controller controller;

	/// <summary>Stores the level, builds the scene and runs its first frame.</summary>
	protected void Load(int level) {
		Engine.Reset();
		catchingpray.eaglebird = catchingpray.eagledied = false;
		PlayerPrefs.SetInt("Levels", level);
		controller = Program.Build();
		Engine.Frame(Frame);
	}

	/// <summary>Loads the level with a round long enough for a loop.</summary>
	protected void LoadLong(int level) {
		Load(level);
		GUI_Controller1.time_Limit = 1000;
	}

	protected static T Find<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

	protected static void Shoot(string name) { Engine.Click(GameObject.Find(name)); }

	/// <summary>Shoots bird and checks, a few frames on, that it plays its death and that the round counts kills.</summary>
	protected static void ShootDead(Component bird, int kills) {
		Shoot(bird.name);
		Run(0.1f);
		Assert.True(Playing(bird, "groundedDeath"));
		Assert.Equal(kills, GUI_Controller1.killed);
	}

	protected static bool Playing(Component bird, string clip) { return bird.GetComponent<Animation>().IsPlaying(clip); }

	protected static float Distance(Component a, Component b) { return (a.transform.position - b.transform.position).magnitude; }

	/// <summary>Whether bird stays where it is through a second of frames.</summary>
	protected static bool Stays(Component bird) {
		Vector3 start = bird.transform.position;
		Run(1);
		return (bird.transform.position - start).magnitude == 0;
	}

	protected static void Run(float seconds) {
		for (int frame = 0; frame < Math.Round(seconds / Frame); frame++) Engine.Frame(Frame);
	}

	/// <summary>Runs frames until done holds, for at most seconds; whether it held.</summary>
	protected static bool RunUntil(Func<bool> done, float seconds) {
		for (int frame = 0; frame < seconds / Frame; frame++) {
			if (done()) return true;
			Engine.Frame(Frame);
		}
		return done();
	}

	/// <summary>The next count values that number takes, within at most seconds.</summary>
	protected static List<float> Numbers(Func<float> number, int count, float seconds) {
		List<float> taken = new List<float>();
		float last = number();
		RunUntil(() => {
			if (number() != last) taken.Add(last = number());
			return taken.Count == count;
		}, seconds);
		return taken;
	}
}
