/*
 * Checks the menu scripts: the splash screen's fade and timed load, the copter choice and its
 * saved index, the manager's choice of copter, and the level list's unlocking, ad calls and
 * loading. The ads are told apart by the lines the ad stubs write to the captured console.
 * LevelChoice builds a tagged AdMob object and a row of locked buttons, then runs one frame so
 * Start has acted.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene {

	/// <summary>
	/// At 1.5 s the image must be fully faded in. 2.5 s later its alpha is 0.4 on the way out and
	/// no level is loaded yet; level 2 loads only in the last second before 5 s.
	/// </summary>
	[Fact]
	public void Splash_fades_in_then_out_and_loads_its_level_at_5_s () {
		var image = Make("splash image").AddComponent<Image>();
		var splash = Make("splash").AddComponent<splash_screen>();
		splash.splashImage = image;
		splash.loadLevel = 2;
		Engine.Run(1.5f);
		Assert.Equal(1f, image.canvasRenderer.GetAlpha(), 3);
		Engine.Run(2.5f);
		Assert.Equal(0.4f, image.canvasRenderer.GetAlpha(), 3);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Run(1);
		Assert.Equal(2, Application.loadedLevel);
		splash.MainMenu();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Copter_choice_steps_spins_the_shown_one_and_saves_it () {
		var selection = Make("selection").AddComponent<character_selection>();
		selection.copter = Copters();
		// A second of frames spins the shown copter 20 degrees on y. Next, Next, Previous lands on
		// index 1, the only active copter, which Go saves as Player before loading 3.
		Engine.Run(1);
		Assert.True(selection.copter[0].activeSelf);
		Assert.Equal(20f, selection.copter[0].transform.eulerAngles.y, 2);
		selection.Next();
		selection.Next();
		selection.Previous();
		Assert.Equal(new[] { false, true, false, false, false }, System.Array.ConvertAll(selection.copter, c => c.activeSelf));
		selection.Go();
		Assert.Equal(1, PlayerPrefs.GetInt("Player", 0));
		Assert.Equal(3, Application.loadedLevel);
		selection.Back();
		Assert.Equal(1, Application.loadedLevel);
	}

	/// <summary>
	/// From index 0, Previous must wrap to 4, and Next from 4 must wrap back to 0, each time hiding
	/// the copter it leaves.
	/// </summary>
	[Fact]
	public void Copter_choice_wraps_at_both_ends () {
		var selection = Make("selection").AddComponent<character_selection>();
		selection.copter = Copters();
		Engine.Run(0.02f);
		selection.Previous();
		Assert.True(selection.copter[4].activeSelf);
		Assert.False(selection.copter[0].activeSelf);
		selection.Next();
		Assert.True(selection.copter[0].activeSelf);
		Assert.False(selection.copter[4].activeSelf);
	}

	/// <summary>
	/// The first manager runs before any Player is saved, so it flies copter 0; the second sees
	/// Player 3 and flies that one alone.
	/// </summary>
	[Fact]
	public void The_saved_copter_flies_and_the_first_when_none_was_saved () {
		var first = Make("manager").AddComponent<character_manager>();
		first.copter = Copters();
		Engine.Run(0.02f);
		PlayerPrefs.SetInt("Player", 3);
		var saved = Make("manager").AddComponent<character_manager>();
		saved.copter = Copters();
		Engine.Run(0.02f);
		Assert.True(first.copter[0].activeSelf);
		Assert.True(saved.copter[3].activeSelf);
		Assert.False(saved.copter[0].activeSelf);
	}

	level_selection LevelChoice (int buttons, bool admobReady) {
		var admob = Make("admob");
		admob.tag = "Admob";
		admob.AddComponent<AdmobAds>().interstitialAvailable = admobReady;
		var choice = Make("levels").AddComponent<level_selection>();
		choice.btnns = new GameObject[buttons];
		for (int i = 0; i < buttons; i++) {
			choice.btnns[i] = Make("level " + i);
			choice.btnns[i].AddComponent<Button>().interactable = false;
		}
		Engine.Run(0.02f);
		return choice;
	}

	/// <summary>
	/// With Level 2 saved, buttons 0 to 2 become interactable and 3 stays locked. Without an AdMob
	/// interstitial the banner shows and Chartboost is asked. Back then loads 2 with no Unity Ads
	/// video, since none is ready.
	/// </summary>
	[Fact]
	public void Level_choice_unlocks_cleared_levels_shows_ads_and_loads () {
		PlayerPrefs.SetInt("Level", 2);
		var choice = LevelChoice(10, false);
		Assert.Equal(new[] { true, true, true, false }, System.Array.ConvertAll(choice.btnns[..4], b => b.GetComponent<Button>().interactable));
		Assert.Contains("AdMob: banner shown", console.ToString());
		Assert.Contains("Chartboost", console.ToString());
		choice.level_click(5);
		Assert.Equal(5, Application.loadedLevel);
		choice.Back();
		Assert.Equal(2, Application.loadedLevel);
		Assert.DoesNotContain("Unity Ads", console.ToString());
	}

	/// <summary>
	/// A saved Level of 12 reaches past the list, but only buttons up to 9 open and button 10 stays
	/// locked.
	/// </summary>
	[Fact]
	public void Level_choice_caps_unlocks_at_9 () {
		PlayerPrefs.SetInt("Level", 12);
		var choice = LevelChoice(11, false);
		Assert.True(choice.btnns[9].GetComponent<Button>().interactable);
		Assert.False(choice.btnns[10].GetComponent<Button>().interactable);
	}

	/// <summary>
	/// A ready AdMob interstitial is shown instead of asking Chartboost. Clearing the captured
	/// output isolates Back, which, with a Unity Ads video ready, shows that video and nothing from
	/// AdMob.
	/// </summary>
	[Fact]
	public void Level_choice_prefers_admob_then_unity_ads_on_back () {
		var choice = LevelChoice(10, true);
		Assert.Contains("AdMob: interstitial shown", console.ToString());
		Assert.DoesNotContain("Chartboost", console.ToString());
		Advertisement.ready = true;
		console.GetStringBuilder().Clear();
		choice.Back();
		Assert.Contains("Unity Ads: video shown", console.ToString());
		Assert.DoesNotContain("AdMob", console.ToString());
		Assert.Equal(2, Application.loadedLevel);
	}
}
