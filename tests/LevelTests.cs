/*
 * Checks the level scripts by building their objects by hand, sending the contact messages physics
 * would send and running frames with Engine.Run. Each test reads the outcome from what the scripts
 * leave behind: which panels are active, Time.timeScale, the saved Level in PlayerPrefs, text
 * fields and counters. Damage and Rings wire a copter to its health or ring scripts and return the
 * component the test then drives.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Scene {

	/// <summary>
	/// Level() leaves timeScale at 1 with the objective hidden. Pause is expected to set timeScale
	/// to 0, swap the pause button for its panel and ask Chartboost for an interstitial at location
	/// 3. Resume must undo the freeze and hide the panel again.
	/// </summary>
	[Fact]
	public void Panels_freeze_behind_the_objective_pause_and_navigate () {
		var level = Level();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(level.objective_panel.activeSelf);
		level.Pause();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(level.pause_panel.activeSelf);
		Assert.False(level.pause.activeSelf);
		Assert.Contains("Chartboost: interstitial asked for at 3", console.ToString());
		level.Resume();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(level.pause_panel.activeSelf);
		// Restart is expected to load build index 3, NextLevel 4 and MainMenu 1, each checked
		// right after its call.
		level.Restart();
		Assert.Equal(3, Application.loadedLevel);
		level.NextLevel();
		Assert.Equal(4, Application.loadedLevel);
		level.MainMenu();
		Assert.Equal(1, Application.loadedLevel);
		level.Exit();
		Assert.Contains("Application quit", console.ToString());
	}

	/// <summary>
	/// Level(false) leaves the objective panel up, and while it is up, a full second passes without
	/// timeLeft moving from 1.
	/// </summary>
	[Fact]
	public void Countdown_holds_before_OK_and_in_pause_then_ends_the_game () {
		var level = Level(false);
		level.timeLeft = 1;
		Engine.Run(1);
		Assert.True(level.objective_panel.activeSelf);
		Assert.Equal(1f, level.timeLeft);
		level.OK();
		// After OK, 0.5 s runs off. The pause then sets timeScale to 0, so the next second has
		// deltaTime 0: timeLeft stays at 0.5 while the timer text reads 1.
		Engine.Run(0.5f);
		level.Pause();
		Engine.Run(1);
		Assert.Equal(0.5f, level.timeLeft, 3);
		Assert.Equal("1", level.timer_text.text);
		level.Resume();
		// Once resumed, 0.4 s leaves about 0.1 s on the clock and no game over. The next 0.6 s
		// takes it past 0, which must show the game over panel and freeze time.
		Engine.Run(0.4f);
		Assert.False(level.gameOver_panel.activeSelf);
		Engine.Run(0.6f);
		Assert.True(level.gameOver_panel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	/// <summary>
	/// Cases run as scene, saved, expected. Finishing scene 5 with Level 2 saved gives 3, and
	/// finishing scene 3 with Level 2 saved keeps 2. Both fit the larger of the saved value and the
	/// scene minus 2.
	/// </summary>
	[Theory]
	[InlineData(5, 2, 3)]
	[InlineData(3, 2, 2)]
	public void Level_complete_raises_progress_only_past_the_saved_level (int scene, int saved, int after) {
		var level = Level();
		Application.LoadLevel(scene);
		PlayerPrefs.SetInt("Level", saved);
		level.Level_Complete();
		Assert.True(level.levelComplete_panel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(after, PlayerPrefs.GetInt("Level", 0));
	}

	/// <summary>
	/// Gives the copter 100 health that loses 30 a hit, a Text to show it, and the level's Canvas.
	/// </summary>
	copter_health Damage (GameObject copter, panels_script level) {
		var health = copter.AddComponent<copter_health>();
		health.cop_health = 100;
		health.damage_health = 30;
		health.tot_health = Make("health").AddComponent<Text>();
		health.canvas = level.GetComponent<Canvas>();
		return health;
	}

	/// <summary>
	/// One enemy contact takes 100 to 70, which shows after a frame. Three more take it through 40
	/// and 10 to -20, and by then the game over panel must be up with time frozen.
	/// </summary>
	[Fact]
	public void Enemy_hits_lower_health_until_the_game_ends () {
		var level = Level();
		var copter = Body("Player");
		var health = Damage(copter, level);
		copter.SendMessage("OnCollisionEnter", new Collision(Body("Enemy")));
		Engine.Run(0.02f);
		Assert.Equal("70", health.tot_health.text);
		Assert.False(level.gameOver_panel.activeSelf);
		for (int i = 0; i < 3; i++) copter.SendMessage("OnCollisionEnter", new Collision(Body("Enemy")));
		Engine.Run(0.02f);
		Assert.True(level.gameOver_panel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	/// <summary>
	/// A car contact must end the game within the same call, with no frame run. The panel is then
	/// hidden again so that the water's own contact, sent from the water's side with the copter as
	/// the other body, can be seen to show it anew.
	/// </summary>
	[Fact]
	public void A_car_or_water_ends_the_game_at_once () {
		var level = Level();
		var copter = Body("Player");
		Damage(copter, level);
		copter.SendMessage("OnCollisionEnter", new Collision(Body("Car")));
		Assert.True(level.gameOver_panel.activeSelf);

		level.gameOver_panel.SetActive(false);
		var water = Make("water").AddComponent<water_script>();
		water.canvas = level.GetComponent<Canvas>();
		water.gameObject.SendMessage("OnCollisionEnter", new Collision(copter));
		Assert.True(level.gameOver_panel.activeSelf);
	}

	/// <summary>
	/// Builds a copter that needs 2 rings and has a hidden point, one ring and one checkpoint that
	/// watch that copter (each with a hidden particle effect), and an end point tied to the level's
	/// Canvas. The ring, checkpoint and end objects come back through out parameters.
	/// </summary>
	rings_count Rings (panels_script level, out GameObject ring, out GameObject checkpoint, out GameObject end) {
		var copter = Body("Player");
		var count = copter.AddComponent<rings_count>();
		count.total_rings = 2;
		count.point = Make("point", false);
		var ringScript = (ring = Make("ring")).AddComponent<rings_script>();
		ringScript.copter = copter;
		ringScript.effect = Make("ring effect", false);
		ringScript.effect.AddComponent<ParticleSystem>();
		var checkpointScript = (checkpoint = Make("checkpoint")).AddComponent<checkpoint_script>();
		checkpointScript.copter = copter;
		checkpointScript.effect = Make("checkpoint effect", false);
		checkpointScript.effect.AddComponent<ParticleSystem>();
		var endPoint = (end = Make("end")).AddComponent<end_point>();
		endPoint.canvas = level.GetComponent<Canvas>();
		endPoint.copter = copter;
		return count;
	}

	/// <summary>
	/// A second of frames turns the ring 60 degrees on z. Two entries into the same ring count once
	/// and play its effect, and the point stays hidden at 1 of 2. The checkpoint, also entered
	/// twice, brings the count to 2 and shows the point, after which the end point completes the
	/// level within 2 s.
	/// </summary>
	[Fact]
	public void Rings_count_once_spin_and_let_the_end_point_complete_the_level () {
		var level = Level();
		var count = Rings(level, out var ring, out var checkpoint, out var end);
		var effect = ring.GetComponent<rings_script>().effect;
		Engine.Run(1);
		Assert.Equal(60f, ring.transform.eulerAngles.z, 1);
		Enter(ring, count.gameObject);
		Enter(ring, count.gameObject);
		Assert.Equal(1, count.current_rings);
		Assert.True(effect.GetComponent<ParticleSystem>().isPlaying);
		Engine.Run(0.1f);
		Assert.False(count.point.activeSelf);
		Enter(checkpoint, count.gameObject);
		Enter(checkpoint, count.gameObject);
		Engine.Run(0.1f);
		Assert.Equal(2, count.current_rings);
		Assert.True(count.point.activeSelf);
		Enter(end, count.gameObject);
		CompletesAfter(level, 2);
	}

	/// <summary>
	/// With only one ring of two taken, entering the end point must leave the level incomplete even
	/// 3 s on.
	/// </summary>
	[Fact]
	public void The_end_point_completes_nothing_with_a_ring_missing () {
		var level = Level();
		var count = Rings(level, out var ring, out var checkpoint, out var end);
		Enter(ring, count.gameObject);
		Enter(end, count.gameObject);
		Engine.Run(3);
		Assert.False(level.levelComplete_panel.activeSelf);
	}

	/// <summary>
	/// A second of frames spins the star 70 degrees on z. Two entries count once and show both its
	/// effect and the point, since 1 is the total. Once the test hides the point again, 0.1 s more
	/// must not bring it back.
	/// </summary>
	[Fact]
	public void Stars_count_once_spin_and_show_the_point_once () {
		var copter = Body("Player");
		var count = copter.AddComponent<stars_count>();
		count.total_stars = 1;
		count.point = Make("point", false);
		var star = Make("star").AddComponent<stars_script>();
		star.copter = copter;
		star.effect = Make("star effect", false);
		star.effect.AddComponent<ParticleSystem>();
		Engine.Run(1);
		Assert.Equal(70f, star.transform.eulerAngles.z, 1);
		Assert.False(count.point.activeSelf);
		Enter(star.gameObject, copter);
		Enter(star.gameObject, copter);
		Engine.Run(0.02f);
		Assert.Equal(1, count.current_stars);
		Assert.True(star.effect.activeSelf);
		Assert.True(count.point.activeSelf);
		count.point.SetActive(false);
		Engine.Run(0.1f);
		Assert.False(count.point.activeSelf);
	}
}
