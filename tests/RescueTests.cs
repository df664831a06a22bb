/*
 * Checks the rescue missions: ladder, rope and boat pickups, food drops, fire fighting, the magnet
 * car lift, the bus escort and the screenshot key. Each test sends the trigger and collision
 * messages the host would, then runs frames so Update, Invoke and coroutines can act. It reads the
 * result from which objects are active, positions, Rigidbody flags, counters and the captured
 * console. Ladder and Food wire the objects shared by two tests each and hand back the parts those
 * tests drive.
 */
using System.IO;
using BansheeGz.BGSpline.Components;
using BansheeGz.BGSpline.Curve;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RescueTests : Scene {

	/// <summary>
	/// Sets up a Man with an Animator at poosss 1, a ladder zone holding a hidden ladder and camera
	/// for the copter, and a ladder top that shares them and holds a hidden POINT. The zone and the
	/// man come back through out parameters.
	/// </summary>
	character_movement Ladder (GameObject copter, out character_animation man, out finish_scrpt zone) {
		man = Body("Man").AddComponent<character_animation>();
		man.gameObject.AddComponent<Animator>();
		man.poosss = 1;
		zone = Make("ladder zone").AddComponent<finish_scrpt>();
		zone.character = man.gameObject;
		zone.copter = copter;
		zone.ladder = Make("ladder", false);
		zone.camera = Make("camera", false).AddComponent<Camera>();
		var top = Make("ladder top").AddComponent<character_movement>();
		top.character = man.gameObject;
		top.copter = copter;
		top.ladder_or_rope = zone.ladder;
		top.camera = zone.camera;
		top.POINT = Make("point", false);
		return top;
	}

	/// <summary>
	/// Entering the zone shows the ladder and camera, hides the zone and makes the copter
	/// kinematic. After a second the man is at a height of 1 to 1.06 and climbing. Reaching the top
	/// hides him, the ladder and the camera, parents him to the copter, frees its Rigidbody and
	/// shows the POINT, which completes the level within 2 s.
	/// </summary>
	[Fact]
	public void Ladder_rescue_climbs_takes_the_man_aboard_and_the_point_completes () {
		var level = Level();
		var copter = Body("Player");
		copter.AddComponent<stars_count>().point = Make("star point", false);
		var top = Ladder(copter, out var man, out var zone);
		Enter(zone.gameObject, copter);
		Assert.True(zone.ladder.activeSelf && zone.camera.gameObject.activeSelf && !zone.gameObject.activeSelf);
		Assert.True(copter.GetComponent<Rigidbody>().isKinematic);
		Engine.Run(1);
		Assert.InRange(man.transform.position.y, 1f, 1.06f);
		Assert.True(man.GetComponent<Animator>().GetBool("climb"));
		Enter(top.gameObject, man.gameObject);
		Assert.False(man.gameObject.activeSelf || zone.ladder.activeSelf || zone.camera.gameObject.activeSelf);
		Assert.Same(copter.transform, man.transform.parent);
		Assert.False(copter.GetComponent<Rigidbody>().isKinematic);
		Assert.True(top.POINT.activeSelf);
		var fpoint = top.POINT.AddComponent<fpoint_level>();
		fpoint.canvas = level.GetComponent<Canvas>();
		Enter(top.POINT, copter);
		CompletesAfter(level, 2);
	}

	/// <summary>
	/// Here total_stars is 1 with no star taken, so the top must leave the POINT hidden even after
	/// the man arrives. The previous test leaves its stars_count at the default total.
	/// </summary>
	[Fact]
	public void Ladder_rescue_hides_the_point_with_a_star_missing () {
		var copter = Body("Player");
		var stars = copter.AddComponent<stars_count>();
		stars.total_stars = 1;
		var top = Ladder(copter, out var man, out var zone);
		Enter(zone.gameObject, copter);
		Enter(top.gameObject, man.gameObject);
		Assert.False(top.POINT.activeSelf);
	}

	/// <summary>
	/// The zone shows the rope and camera, hides itself, makes the copter kinematic and gives the
	/// man's Animator the anim1 controller. The man reaching the rope top hides the rope and camera
	/// again.
	/// </summary>
	[Fact]
	public void Rope_rescue_shows_the_rope_until_the_man_arrives () {
		var copter = Body("Player");
		var man = Body("Man");
		man.AddComponent<character_animation>();
		man.AddComponent<Animator>();
		var zone = Make("rope zone").AddComponent<rope_script>();
		zone.character = man;
		zone.copter = copter;
		zone.rope = Make("rope", false);
		zone.camera = Make("camera", false).AddComponent<Camera>();
		zone.anim1 = new RuntimeAnimatorController();
		Enter(zone.gameObject, copter);
		Assert.True(zone.rope.activeSelf && zone.camera.gameObject.activeSelf && !zone.gameObject.activeSelf);
		Assert.True(copter.GetComponent<Rigidbody>().isKinematic);
		Assert.Same(zone.anim1, man.GetComponent<Animator>().runtimeAnimatorController);
		var finish = Make("rope top").AddComponent<finish_movement>();
		finish.rope = zone.rope;
		finish.camera = zone.camera;
		Enter(finish.gameObject, man);
		Assert.False(zone.rope.activeSelf || zone.camera.gameObject.activeSelf);
	}

	/// <summary>
	/// Two of the three survivors, which start at -20, are to be sent up toward the rope end at
	/// -12.
	/// </summary>
	[Fact]
	public void Boat_rescue_sends_a_survivor_every_3_s_until_total_man () {
		var copter = Body("Player");
		var boat = Make("boat zone").AddComponent<boat_rescue_script>();
		boat.copter = copter;
		boat.rope = Make("rope", false);
		boat.camera = Make("camera", false).AddComponent<Camera>();
		boat.rope_pos = Make("rope end");
		boat.rope_pos.transform.position = new Vector3(0, -12, 0);
		boat.total_man = 2;
		boat.character = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			boat.character[i] = Make("survivor " + i);
			boat.character[i].transform.position = new Vector3(0, -20, 0);
			boat.character[i].AddComponent<boat_climb>();
			boat.character[i].AddComponent<Animator>();
		}
		Enter(boat.gameObject, copter);
		Assert.True(boat.rope.activeSelf && boat.camera.gameObject.activeSelf && !boat.gameObject.activeSelf);
		// At 2.9 s the first survivor is near -11 and the second has not moved; by 3.1 s the
		// second has started, so one leaves about every 3 s. After 9 s more, cur_man is 2, the
		// third survivor (past total_man) has never moved, and GC appears in the output.
		Engine.Run(2.9f);
		Assert.InRange(boat.character[0].transform.position.y, -11f, -10.98f);
		Assert.Equal(-20f, boat.character[1].transform.position.y);
		Engine.Run(0.2f);
		Assert.True(boat.character[1].transform.position.y > -20f);
		Engine.Run(9);
		Assert.Equal(2, boat.cur_man);
		Assert.Equal(-20f, boat.character[2].transform.position.y);
		Assert.Contains("GC", console.ToString());
	}

	/// <summary>
	/// Builds a drop zone with a hidden button and camera, a copter, two hidden Box bodies with
	/// gravity off and total_index 2, and a running_script target that watches the zone and shares
	/// its Canvas.
	/// </summary>
	button_active Food (panels_script level, out running_script target) {
		var drop = Make("drop zone").AddComponent<button_active>();
		drop.btn = Make("drop button", false).AddComponent<Button>();
		drop.copter = Body("Player");
		drop.camera = Make("camera", false);
		drop.canvas = level.GetComponent<Canvas>();
		drop.total_index = 2;
		drop.box = new[] { Body("Box"), Body("Box") };
		foreach (var box in drop.box) {
			box.SetActive(false);
			box.GetComponent<Rigidbody>().useGravity = false;
		}
		target = Make("target").AddComponent<running_script>();
		target.cylinder = drop.gameObject;
		target.canvas = drop.canvas;
		return drop;
	}

	/// <summary>
	/// The food zone only reveals its button. The drop zone, entered by the copter, shows its
	/// button and camera, hides itself and makes the copter kinematic. Two presses release box 1
	/// with gravity back on, and that box landing on the target completes the level within 3 s.
	/// </summary>
	[Fact]
	public void Food_drop_shows_the_button_drops_each_box_and_completes_on_landing () {
		var level = Level();
		var reveal = Make("food zone").AddComponent<drop_food_boxes>();
		reveal.food_btn = Make("food button", false).AddComponent<Button>();
		Enter(reveal.gameObject, Body("Player"));
		Assert.True(reveal.food_btn.gameObject.activeSelf);
		var drop = Food(level, out var target);
		Enter(drop.gameObject, drop.copter);
		Assert.True(drop.btn.gameObject.activeSelf && drop.camera.activeSelf && !drop.gameObject.activeSelf);
		Assert.True(drop.copter.GetComponent<Rigidbody>().isKinematic);
		drop.Food_Btn1();
		drop.Food_Btn1();
		Assert.True(drop.box[1].activeSelf && drop.box[1].GetComponent<Rigidbody>().useGravity);
		Enter(target.gameObject, drop.box[1]);
		CompletesAfter(level, 3);
	}

	/// <summary>
	/// With one of two boxes dropped, its landing completes nothing in 4 s, while Complete shows
	/// the panel at once.
	/// </summary>
	[Fact]
	public void Food_drop_completes_nothing_before_every_box_is_dropped_but_Complete_does () {
		var level = Level();
		var drop = Food(level, out var target);
		drop.Food_Btn1();
		Enter(target.gameObject, drop.box[0]);
		Engine.Run(4);
		Assert.False(level.levelComplete_panel.activeSelf);
		drop.Complete();
		Assert.True(level.levelComplete_panel.activeSelf);
	}

	/// <summary>
	/// Entering the zone shows the water stream and camera. The first hit brings the flames'
	/// emission from 20 to 10 and leaves them burning, and the second still leaves the level
	/// incomplete. The third puts the flames out within 3 s, and the level completes 2 s after
	/// that. Each hit is also logged under the stream's name.
	/// </summary>
	[Fact]
	public void Fire_fighting_lowers_the_fire_per_hit_and_completes_at_0 () {
		var level = Level();
		var copter = Body("Player");
		var zone = Make("fire zone").AddComponent<water_throw>();
		zone.copter = copter;
		zone.water_stream = Make("water stream", false);
		zone.myCamera = Make("camera", false).AddComponent<Camera>();
		Enter(zone.gameObject, copter);
		Assert.True(zone.water_stream.activeSelf && zone.myCamera.gameObject.activeSelf && !zone.gameObject.activeSelf);
		var fire = Make("fire").AddComponent<fire_extingushier>();
		fire.canvas = level.GetComponent<Canvas>();
		fire.fire_particle = Make("flames");
		fire.fire_particle.AddComponent<ParticleSystem>().emissionRate = 20;
		fire.gameObject.SendMessage("OnParticleCollision", zone.water_stream);
		Engine.Run(5);
		Assert.Equal(10f, fire.fire_particle.GetComponent<ParticleSystem>().emissionRate);
		Engine.Run(3);
		Assert.True(fire.fire_particle.activeSelf);
		fire.gameObject.SendMessage("OnParticleCollision", zone.water_stream);
		Engine.Run(5);
		Assert.False(level.levelComplete_panel.activeSelf);
		fire.gameObject.SendMessage("OnParticleCollision", zone.water_stream);
		Engine.Run(3);
		Assert.False(fire.fire_particle.activeSelf);
		Engine.Run(2);
		Assert.True(level.levelComplete_panel.activeSelf);
		Assert.Contains("water stream", console.ToString());
	}

	/// <summary>
	/// The sea logs the water that hits it, and fire_remove hides its own object on the first hit.
	/// </summary>
	[Fact]
	public void Water_is_logged_and_removes_the_fire_it_hits () {
		var stream = Make("water stream");
		Make("sea").AddComponent<detectt_water>().gameObject.SendMessage("OnParticleCollision", stream);
		Assert.Contains("water stream", console.ToString());
		var fire = Make("small fire");
		fire.AddComponent<fire_remove>();
		fire.SendMessage("OnParticleCollision", stream);
		Assert.False(fire.activeSelf);
	}

	/// <summary>
	/// The copter touching the pad swaps the ground magnet and effect for the copter's own magnet,
	/// shows the car point and hides the pad.
	/// </summary>
	[Fact]
	public void Car_lift_swaps_in_the_magnet_lifts_and_drops_the_car () {
		var level = Level();
		var copter = Body("Player");
		var pad = Make("magnet pad").AddComponent<magnet_script>();
		pad.Magnet = Make("magnet on the ground");
		pad.Effect = Make("pad effect");
		pad.nextPoint = Make("car point", false);
		pad.myMagnet = Body("Magnet");
		pad.myMagnet.SetActive(false);
		pad.gameObject.SendMessage("OnCollisionEnter", new Collision(copter));
		Assert.True(pad.myMagnet.activeSelf && pad.nextPoint.activeSelf);
		Assert.False(pad.gameObject.activeSelf || pad.Magnet.activeSelf || pad.Effect.activeSelf);

		// The magnet entering the car zone hides the car, the effect and the zone, and shows the
		// car on the magnet plus the drop point. car_pick_script and scrap_car_pick do the same
		// swap on contact.
		var pick = Make("car zone").AddComponent<magnet_car_pick>();
		pick.Car = Make("car");
		pick.Effect = Make("car effect");
		pick.myMagnetCar = Make("car on the magnet", false);
		pick.point = Make("drop point", false);
		Enter(pick.gameObject, pad.myMagnet);
		Assert.True(pick.myMagnetCar.activeSelf && pick.point.activeSelf);
		Assert.False(pick.gameObject.activeSelf || pick.Car.activeSelf || pick.Effect.activeSelf);

		var car = Make("other car").AddComponent<car_pick_script>();
		car.Effect = Make("other car effect");
		car.myMagnetCar = Make("other car on the magnet", false);
		car.gameObject.SendMessage("OnCollisionEnter", new Collision(pad.myMagnet));
		Assert.True(car.myMagnetCar.activeSelf);
		Assert.False(car.gameObject.activeSelf || car.Effect.activeSelf);

		var scrap = Make("scrap car").AddComponent<scrap_car_pick>();
		scrap.Effect = Make("scrap effect");
		scrap.myCar = Make("scrap car carried", false);
		scrap.gameObject.SendMessage("OnCollisionEnter", new Collision(copter));
		Assert.True(scrap.myCar.activeSelf);
		Assert.False(scrap.gameObject.activeSelf || scrap.Effect.activeSelf);

		// Entering the drop point sets down a car in place of the carried one and hides the
		// effect; the level completes within 5 s.
		var drop = pick.point.AddComponent<drop_car>();
		drop.myCar = pick.myMagnetCar;
		drop.Car = Make("car set down", false);
		drop.Effect = Make("drop effect");
		drop.canvas = level.GetComponent<Canvas>();
		Enter(pick.point, copter);
		Assert.True(drop.Car.activeSelf);
		Assert.False(drop.myCar.activeSelf || drop.Effect.activeSelf);
		CompletesAfter(level, 5);
	}

	/// <summary>
	/// The road is 30 long. Entering the zone shows the bus stop and hides the zone. The cursor
	/// keeps Speed 0 through 3.9 s and runs at 15 by 4.1 s, so the bus sets off in between. At 15
	/// units a second the 30-unit road takes 2 s, after which the stub cursor stops at 30 with
	/// Speed 0.
	/// </summary>
	[Fact]
	public void Bus_escort_starts_the_bus_and_completes_14_s_after_it_stopped () {
		var level = Level();
		var copter = Body("Player");
		var road = Make("road");
		road.AddComponent<BGCurve>().length = 30;
		var cursor = road.AddComponent<BGCcCursorChangeLinear>();
		var start = Make("bus zone").AddComponent<bus_movement>();
		start.bgCurve = road;
		start.end_point = Make("bus stop", false);
		var stop = start.end_point.AddComponent<stop_bus>();
		stop.bgCurve = road;
		stop.canvas = level.GetComponent<Canvas>();
		Enter(start.gameObject, copter);
		Assert.True(start.end_point.activeSelf);
		Assert.False(start.gameObject.activeSelf);
		Engine.Run(3.9f);
		Assert.Equal(0f, cursor.Speed);
		Engine.Run(0.2f);
		Assert.Equal(15f, cursor.Speed);
		// The first stop entry, made while the bus still moves, only logs the wait, and 14 s later
		// nothing is complete. Entered again after the bus has stopped, the stop completes the
		// level within 14 s.
		Enter(stop.gameObject, copter);
		Assert.Contains("Wait for bus arrival", console.ToString());
		Engine.Run(2);
		Assert.Equal(0f, cursor.Speed);
		Assert.Equal(30f, cursor.distance);
		Engine.Run(14);
		Assert.False(level.levelComplete_panel.activeSelf);
		Enter(stop.gameObject, copter);
		CompletesAfter(level, 14);
	}

	/// <summary>
	/// No file appears without the key. P pressed for one frame makes the script save the
	/// screenshot as name plus .png at 10 times the screen size, which the stub writes as an empty
	/// file.
	/// </summary>
	[Fact]
	public void P_saves_a_screenshot_named_by_the_scene () {
		var shot = Make("camera").AddComponent<scree_shot>();
		shot.name = Path.Combine(Path.GetTempPath(), "screenshot-test");
		File.Delete(shot.name + ".png");
		Engine.Run(0.1f);
		Assert.False(File.Exists(shot.name + ".png"));
		Engine.Press(KeyCode.P);
		Engine.Run(0.02f);
		Assert.True(File.Exists(shot.name + ".png"));
		Assert.Contains("at 10x", console.ToString());
		File.Delete(shot.name + ".png");
	}
}
