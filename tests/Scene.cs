using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine is static: tests run one at a time, each from Engine.Reset().
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Builds what a scene holds, as the host would, and catches the console.
public abstract class Scene {
	protected StringWriter console = new StringWriter();

	protected Scene () {
		Engine.Reset();
		Console.SetOut(console);
	}

	protected static GameObject Make (string name, bool active = true) {
		var go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	// A tagged body that physics moves: the copter ("Player"), a man, a box, the magnet.
	protected static GameObject Body (string tag) {
		var go = Make(tag);
		go.tag = tag;
		go.AddComponent<Rigidbody>();
		go.AddComponent<Collider>();
		return go;
	}

	protected static void Enter (GameObject zone, GameObject body) {
		zone.SendMessage("OnTriggerEnter", body.GetComponent<Collider>());
	}

	protected static GameObject[] Copters () {
		var copters = new GameObject[5];
		for (int i = 0; i < 5; i++) copters[i] = Make("copter " + i, false);
		return copters;
	}

	// The first level (scene 3): its canvas, past the objective when played.
	protected static panels_script Level (bool played = true) {
		Application.LoadLevel(3);
		var canvas = Make("canvas");
		canvas.AddComponent<Canvas>();
		var panels = canvas.AddComponent<panels_script>();
		panels.pause = Make("pause button", false);
		panels.objective_panel = Make("objective", false);
		panels.pause_panel = Make("pause", false);
		panels.levelComplete_panel = Make("level complete", false);
		panels.gameOver_panel = Make("game over", false);
		panels.timer_text = Make("timer").AddComponent<Text>();
		Engine.Run(0.02f);
		if (played) panels.OK();
		return panels;
	}

	// The level completes that many seconds on, and not before.
	protected static void CompletesAfter (panels_script level, float seconds) {
		Engine.Run(seconds - 0.1f);
		Assert.False(level.levelComplete_panel.activeSelf);
		Engine.Run(0.2f);
		Assert.True(level.levelComplete_panel.activeSelf);
	}
}
