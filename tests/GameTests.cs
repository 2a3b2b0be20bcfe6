/*
 * Drives the game through Program.Command, the same typed commands that play/ reads, and checks
 * the result through Engine.Find, the Application, Time and AudioListener statics, PlayerPrefs and
 * the lines the game prints. xUnit builds a new GameTests for each test, so every test gets its
 * own output writer and starts at build index 0, the menu. Do runs commands in order, and Shown,
 * Place and Printed read the state afterwards. A click or a hit ends its frame at once, but a key
 * press is only seen by the scripts during a later frame, so "wait" has to follow "key".
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as in the engine, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of shared/jobs.md, each through the scenes as play/ builds them and the typed commands it runs.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Collects all Console output from the constructor on, such as ad requests, played sounds,
	/// opened URLs and quitting.
	/// </summary>
	readonly StringWriter printed = new StringWriter();

	// A new run of the game: the scripts' statics as a new process has them, then play/'s start.
	public GameTests ()
	{
		// Console output is redirected before Boot, because Boot already builds the menu and runs
		// its scripts' Start, and anything those print must be counted.
		Console.SetOut(printed);
		// Engine.Boot clears PlayerPrefs, time scale, listener pause and the clock, but not the
		// scripts' own statics, so those are reset here.
		levelselection.levelselected1 = levelselection.levelselected2 = levelselection.levelselected3 = 0;
		menuscript.notquite = false;
		Countdown.timeLeft = 0;
		Program.Boot();
	}

	/// <summary>
	/// Each command is also the assert message, so a rejected command names itself when the test
	/// fails. Unknown words, a click that matches no public method with that arity, and a hit or
	/// enter on an absent object are all rejected.
	/// </summary>
	static void Do (params string[] commands)
	{
		foreach (string command in commands)
			Assert.True(Program.Command(command), command);
	}

	/// <summary>
	/// Find also returns hidden objects, but it returns null for a name that is not in the loaded
	/// scene, which makes this throw.
	/// </summary>
	static bool Shown (string name)
	{
		return Engine.Find(name).activeSelf;
	}

	/// <summary>
	/// Vector3.ToString formats with the invariant culture as "(x, y, z)", so the expected strings
	/// below are exact float renderings.
	/// </summary>
	static string Place (string name)
	{
		return Engine.Find(name).transform.localPosition.ToString();
	}

	/// <summary>
	/// Escaping makes dots and parentheses match literally; the count covers all non-overlapping
	/// matches in everything printed so far.
	/// </summary>
	int Printed (string line)
	{
		return Regex.Matches(printed.ToString(), Regex.Escape(line)).Count;
	}

	[Fact]
	public void Sound_off_and_on_turn_the_menu_music_and_buttons_and_the_level_listener ()
	{
		// "wait 0.02" is Math.Round(0.02 / 0.02) = 1 frame, so each script's Update runs once
		// after the click.
		Do("click soundoff", "wait 0.02");
		// "sound on: ;" means no enabled AudioSource on a shown object and the listener not
		// paused, since " (listener paused)" would come before the semicolon.
		Assert.Contains("sound on: ;", Program.State());
		Assert.True(Shown("soundoffbutton"));
		Assert.False(Shown("soundonbutton"));
		Do("click soundon", "wait 0.02");
		Assert.Contains("sound on: aud1;", Program.State());
		Assert.False(Shown("soundoffbutton"));
		// The level scene is built by the click's EndFrame; AudioListener.pause is only reset by
		// Boot, so it survives the load.
		Do("click soundoff", "click cargolevels 1", "wait 0.02");
		Assert.True(AudioListener.pause);
	}

	[Fact]
	public void Escape_opens_and_closes_the_quit_panel_and_yes_quits ()
	{
		Do("key Escape", "wait 0.02");
		Assert.True(Shown("quitepanel"));
		Assert.False(Shown("hud"));
		Assert.Contains("sound on: ;", Program.State());
		Assert.Equal(1, Printed("ad asked for: StartApp"));
		Do("key Escape", "wait 0.02");
		Assert.False(Shown("quitepanel"));
		Assert.Contains("sound on: aud1;", Program.State());
		// With sound off, no leaves the music off.
		Do("click soundoff", "click quitee", "click no");
		Assert.Contains("sound on: ;", Program.State());
		Do("click quitee", "click yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Play_opens_the_vehicle_panel_and_a_mode_panel_backs_out_to_it ()
	{
		Do("click play", "key Escape", "wait 0.02");
		Assert.True(Shown("vehicalpanel"));
		Assert.False(Shown("quitepanel"));
		Do("click citytruck");
		Assert.True(Shown("citypanel"));
		// Set directly, so the next step can show that backing out of the city panel writes it
		// back to 0.
		PlayerPrefs.SetInt("bool2", 1);
		Do("click citytruckback");
		Assert.True(Shown("vehicalpanel"));
		Assert.False(Shown("citypanel"));
		Assert.Equal(0, PlayerPrefs.GetInt("bool2"));
		Do("click vehicleback");
		Assert.True(Shown("hud"));
		Assert.False(Shown("vehicalpanel"));
	}

	[Fact]
	public void A_locked_mode_notice_hides_a_second_later ()
	{
		// 45 frames of 0.02 s put the clock just under 0.9; the next 10 frames reach about 1.1, so
		// the hide one second after the click falls inside the second wait.
		Do("click bonus", "wait 0.9");
		Assert.True(Shown("unlockbonus"));
		Do("wait 0.2");
		Assert.False(Shown("unlockbonus"));
	}

	[Fact]
	public void Store_links_open_their_addresses ()
	{
		Do("click Link1", "click rateus", "click moree");
		// A prefix match, so all three links count whatever store page follows.
		Assert.Equal(3, Printed("Application.OpenURL: https://play.google.com/store/apps/"));
	}

	[Fact]
	public void Progress_opens_the_stages_and_at_eight_the_next_mode_entry ()
	{
		Do("click cargolevels 7", "click nextlevel");
		Assert.False(Shown("lock8"));
		Assert.True(Shown("lock9"));
		Assert.False(Shown("lockcity"));
		Assert.True(Shown("lockbonus"));
		Do("click citylevels 7", "click nextlevel");
		Assert.False(Shown("lock8a"));
		Assert.True(Shown("lock9a"));
		Assert.False(Shown("lockbonus"));
		Do("click bonuslevels 2", "click nextlevel");
		Assert.False(Shown("lock3b"));
		Assert.True(Shown("lock4b"));
	}

	[Fact]
	public void Next_level_opens_the_level_panel_of_its_mode ()
	{
		Do("click cargolevels 1", "click nextlevel");
		Assert.True(Shown("cargopanel"));
		Do("click citylevels 1", "click nextlevel");
		Assert.True(Shown("citypanel"));
		Do("click bonuslevels 1", "click nextlevel");
		Assert.True(Shown("bonuspanel"));
		Assert.False(Shown("citypanel"));
	}

	[Fact]
	public void Choosing_a_stage_asks_for_the_ad_and_loads_its_mode ()
	{
		Do("click play", "click citytruck", "click citylevels 4");
		Assert.Equal("citytruckmode", Application.loadedLevelName);
		Assert.Equal(4, levelselection.levelselected2);
		Assert.Equal(1, Printed("ad asked for: interstitial"));
	}

	[Fact]
	public void A_stage_places_the_truck_and_markers_and_sets_the_time ()
	{
		Do("click citylevels 8");
		Assert.Equal(200, Countdown.timeLeft);
		Assert.Equal("(-926.9, 65.16, -1178.56)", Place("truckk"));
		Assert.Equal("(-936.21, 61.77, -1178.5)", Place("startpoint"));
		Assert.Equal("(-1438.8, 62.02, -729.7)", Place("finalpoint"));
	}

	[Fact]
	public void A_stage_chosen_earlier_in_another_mode_does_not_set_up_the_level ()
	{
		// levelselection's stage fields are statics and outlive scene loads, so the earlier city
		// choice is still set when the cargo level is built.
		Do("click citylevels 3", "click home", "click cargolevels 5");
		Assert.Equal(150, Countdown.timeLeft);
		Assert.Equal("(-203.54, 53.2, 113.18)", Place("truckk"));
		Do("click home", "click bonuslevels 2", "click home", "click citylevels 4");
		Assert.Equal(180, Countdown.timeLeft);
		Assert.Equal("(-2808.38, 64.06, -399.9)", Place("truckk"));
	}

	[Fact]
	public void The_countdown_runs_down_with_frames_and_stops_while_time_is_frozen ()
	{
		// 50 frames of 0.02 s take 150 down to about 149; float steps never sum exactly, hence 2
		// decimal places. With timeScale 0 after pause, deltaTime is 0.
		Do("click cargolevels 1", "wait 1");
		Assert.Equal(149, Countdown.timeLeft, 2);
		Do("click pause", "wait 1");
		Assert.Equal(149, Countdown.timeLeft, 2);
	}

	[Fact]
	public void Time_out_ends_the_game ()
	{
		Do("click cargolevels 1");
		// Set after the load, so it replaces the time the level set. The panel must appear between
		// 0.9 and 1.1 seconds.
		Countdown.timeLeft = 0.5f;
		Do("wait 0.9");
		Assert.False(Shown("gameoverpanel"));
		Do("wait 0.2");
		Assert.True(Shown("gameoverpanel"));
		Assert.False(Shown("hud"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("sound on: ;", Program.State());
		Assert.Contains("ad asked for: Heyzap", printed.ToString());
	}

	[Fact]
	public void Pause_and_resume_by_button_and_escape ()
	{
		Do("click cargolevels 1", "click pause");
		Assert.True(Shown("pausepanel"));
		Assert.False(Shown("pausebutton"));
		Assert.False(Shown("hud"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("sound on: ;", Program.State());
		Assert.Equal(1, Printed("ad asked for: Unity Ads and Heyzap"));
		Do("key Escape", "wait 0.02");
		Assert.False(Shown("pausepanel"));
		Assert.True(Shown("hud"));
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("sound on: aud2;", Program.State());
		Do("key Escape", "wait 0.02");
		Assert.True(Shown("pausepanel"));
	}

	[Fact]
	public void Restart_sets_the_level_up_again ()
	{
		// "enter" sends OnTriggerEnter with a Collider on a new object tagged truck that is not
		// added to the scene; 1.1 s lets the game end before restart.
		Do("click cargolevels 3", "enter watergameover truck", "wait 1.1", "click restart");
		Assert.Equal("cargotruckmode", Application.loadedLevelName);
		Assert.Equal(150, Countdown.timeLeft);
		Assert.Equal("(164.73, 53.74, 39.4)", Place("truckk"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("gameoverpanel"));
	}

	[Fact]
	public void Next_level_raises_the_stage_and_progress_only_goes_up ()
	{
		// Build index 1 is the level menu, where next level from stage 20 lands.
		Do("click cargolevels 20", "click nextlevel");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(21, levelselection.levelselected1);
		Assert.Equal(21, PlayerPrefs.GetInt("unlock1"));
		// Cargo's last stage hands over to the city panel.
		Assert.True(Shown("citypanel"));
		Assert.False(Shown("cargopanel"));
		Do("click cargolevels 3", "click nextlevel");
		Assert.Equal(21, PlayerPrefs.GetInt("unlock1"));
	}

	[Fact]
	public void Home_returns_to_the_menu ()
	{
		Do("click play", "click cargolevels 2", "click home");
		Assert.Equal(0, Application.loadedLevel);
		Do("key Escape", "wait 0.02");
		Assert.True(Shown("quitepanel"));
	}

	[Fact]
	public void A_crate_on_the_crate_over_object_ends_the_game_half_a_second_later ()
	{
		// The truck tag leaves the game running; only the crate tag ends it, between 0.4 and 0.6 s
		// later.
		Do("click cargolevels 1", "hit crategameover truck", "wait 1");
		Assert.False(Shown("gameoverpanel"));
		Do("hit crategameover crate", "wait 0.4");
		Assert.False(Shown("gameoverpanel"));
		Do("wait 0.2");
		Assert.True(Shown("gameoverpanel"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("sound on: ;", Program.State());
	}

	[Fact]
	public void The_truck_in_the_water_ends_the_game_a_second_later_and_escape_cannot_pause_over_it ()
	{
		Do("click cargolevels 1", "enter watergameover truck", "wait 0.9");
		Assert.False(Shown("gameoverpanel"));
		Do("wait 0.2");
		Assert.True(Shown("gameoverpanel"));
		Assert.Equal(0, Time.timeScale);
		Do("key Escape", "wait 0.02");
		Assert.False(Shown("pausepanel"));
	}

	[Fact]
	public void The_finish_shows_the_win_panel_with_stars_and_stops_time ()
	{
		// 170 frames at full speed; timeScale is still 1 at the end and is 0 after 10 more frames.
		Do("click cargolevels 1", "enter cubergamewin truck", "wait 3.4");
		Assert.True(Shown("gamewinpanel"));
		Assert.False(Shown("hud"));
		Assert.True(Shown("star3"));
		Assert.Equal(3, Printed("aud2 plays starsound"));
		Assert.Equal(1, Printed("ad asked for: Unity Ads and AdMob"));
		Assert.Equal(1, Time.timeScale);
		Do("wait 0.2");
		Assert.Equal(0, Time.timeScale);
	}

	[Theory]
	[InlineData(28f, 3, 3)]
	[InlineData(18f, 2, 2)]
	[InlineData(10f, 1, 1)]
	[InlineData(-1f, 1, 0)]
	public void Stars_go_by_the_time_left (float timeLeft, int stars, int sounds)
	{
		Do("click cargolevels 1");
		Countdown.timeLeft = timeLeft;
		Do("click gamewinn", "wait 2.3");
		Assert.Equal(stars, new[] { "star1", "star2", "star3" }.Count(Shown));
		Assert.Equal(sounds, Printed("aud2 plays starsound"));
	}
}
