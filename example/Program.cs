// The start: does the host's part for two scenes, the copter choice and the first level. It builds
// the objects those scenes hold and delivers the contacts that physics would; the scripts do the rest.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program {

	static GameObject Make (string name, bool active, GameObject parent = null) {
		var go = new GameObject(name);
		go.SetActive(active);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	static GameObject[] Copters (GameObject parent) {
		var copters = new GameObject[5];
		for (int i = 0; i < 5; i++) copters[i] = Make("copter " + i, false, parent);
		return copters;
	}

	static void Main () {
		// The copter choice: Next, Next, Go.
		var menu = Make("character selection", true);
		var selection = menu.AddComponent<character_selection>();
		selection.copter = Copters(menu);
		Engine.Run(1);
		selection.Next();
		selection.Next();
		Engine.Run(1);
		selection.Go();
		UnityEngine.Object.Destroy(menu);

		// The first level (build index 3).
		var canvas = Make("canvas", true);
		var panels = canvas.AddComponent<panels_script>();
		panels.pause = Make("pause button", false, canvas);
		panels.objective_panel = Make("objective", false, canvas);
		panels.pause_panel = Make("pause", false, canvas);
		panels.levelComplete_panel = Make("level complete", false, canvas);
		panels.gameOver_panel = Make("game over", false, canvas);
		panels.timer_text = Make("timer", true, canvas).AddComponent<Text>();

		var endPoint = Make("end point", false);
		var end = endPoint.AddComponent<end_point>();
		end.canvas = canvas.AddComponent<Canvas>();

		var manager = Make("character manager", true).AddComponent<character_manager>();
		manager.copter = Copters(manager.gameObject);
		foreach (var copter in manager.copter) {
			copter.tag = "Player";
			copter.AddComponent<Rigidbody>();
			copter.AddComponent<Collider>();
			var rings = copter.AddComponent<rings_count>();
			rings.total_rings = 2;
			rings.point = endPoint;
		}
		var ringObjects = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			var effect = Make("ring effect " + i, false);
			effect.AddComponent<ParticleSystem>();
			ringObjects[i] = Make("ring " + i, true);
			ringObjects[i].AddComponent<rings_script>().effect = effect;
		}
		Engine.Run(1);

		// OK, then the copter character_manager chose flies through both rings to the end point.
		panels.OK();
		var chosen = manager.copter[manager.indexx];
		end.copter = chosen;
		foreach (var ring in ringObjects) {
			ring.GetComponent<rings_script>().copter = chosen;
			Engine.Run(1);
			ring.SendMessage("OnTriggerEnter", chosen.GetComponent<Collider>());
		}
		Engine.Run(1);
		endPoint.SendMessage("OnTriggerEnter", chosen.GetComponent<Collider>());
		Engine.Run(3);

		Console.WriteLine("Level complete panel up: " + panels.levelComplete_panel.activeSelf + "; saved Level: " + PlayerPrefs.GetInt("Level", 0));
	}
}
