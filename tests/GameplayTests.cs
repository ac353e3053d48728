/*
 * Drives the Gameplay scene through Host and checks the level flow. It covers which objects are
 * active, the steering settings, where the car is placed, the countdown text, pickup and drop-off
 * at the checkpoints, the pause and scene buttons, saved coins and unlocks, and full-screen ad
 * requests. Each test starts with Host.Fresh, which clears saved preferences, so coins or unlocks
 * from an earlier test never leak in. Later Host.Run calls continue from the same scene state, so
 * the order of commands within a test matters.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameplayTests {

	// Level 5 with car 2, up to the pickup.
	static readonly string[] Pickup = { "level 5", "car 2", "load Gameplay", "wait 0.1", "enter checkpoint", "wait 1.1" };

	/// <summary>
	/// Reads activeSelf, the object's own flag, so it can be false while a parent is active, and
	/// true while a parent is inactive.
	/// </summary>
	static bool On (string name) {
		return Program.Find (name).activeSelf;
	}

	/// <summary>
	/// Unity reports Euler angles in 0 to 360, so a facing of -90 reads as 270, and callers compare
	/// to one decimal place.
	/// </summary>
	static float Yaw (string name) {
		return Program.Find (name).transform.rotation.eulerAngles.y;
	}

	[Fact]
	public void Level_start_turns_on_the_level_and_car_sets_steering_and_places_the_car () {
		// The control preference is set before the scene loads, so the level start reads it when
		// it picks the steering mode.
		string output = Host.Fresh ("pref Control Tilt", "level 5", "car 2", "load Gameplay", "wait 1");

		Assert.True (On ("level5"));
		Assert.True (On ("car2"));
		Assert.False (On ("car1"));
		Assert.True (RCC_Settings.Instance.useAccelerometerForSteering);
		Assert.False (RCC_Settings.Instance.useSteeringWheelForSteering);
		Assert.Equal ("(360, -10.96, 486)", Program.Find ("car2").transform.position.ToString ());
		Assert.Equal (280.2, Yaw ("car2"), 1);
		Assert.Contains ("TimeDisplay shows 02:51", output);
	}

	[Fact]
	public void Level_start_with_an_unknown_car_or_control_changes_neither () {
		// Both flags are set true first, so the test can tell that an unrecognised control leaves
		// them untouched rather than clearing them.
		RCC_Settings.Instance.useAccelerometerForSteering = true;
		RCC_Settings.Instance.useSteeringWheelForSteering = true;
		Host.Fresh ("pref Control Joystick", "level 2", "car 4", "load Gameplay", "wait 0.1");

		// Car 4 matches none of car1 to car3, so none of them is switched on.
		Assert.False (On ("car1") || On ("car2") || On ("car3"));
		Assert.True (RCC_Settings.Instance.useAccelerometerForSteering && RCC_Settings.Instance.useSteeringWheelForSteering);
	}

	[Fact]
	public void Countdown_runs_out_into_the_fail_screen_and_asks_for_one_ad () {
		// At 172.5 seconds the display already reads 00:00 but the fail screen is still off; it
		// appears within the next two seconds.
		Host.Fresh ("level 5", "car 2", "load Gameplay", "wait 172.5");
		int ads = AdsManager.Instance.fullScreenAds;

		Assert.Equal ("00:00", Program.Find ("TimeDisplay").GetComponent<Text> ().text);
		Assert.False (On ("Fail"));
		Host.Run ("wait 2");
		Assert.True (On ("Fail"));
		Assert.False (On ("control") || On ("Sound"));
		// Fail uses 0.0001f, which is compared exactly; pause below uses 0.00001f, a different
		// value.
		Assert.Equal (0.0001f, Time.timeScale);
		// The ad is requested some time after the fail screen, so the count is read only after
		// five more seconds.
		Host.Run ("wait 5");
		Assert.Equal (ads + 1, AdsManager.Instance.fullScreenAds);
	}

	[Fact]
	public void Countdown_shows_each_whole_minute_as_that_minute () {
		string output = Host.Fresh ("level 1", "car 1", "load Gameplay", "wait 131");

		// The pairs around each whole minute check that 03:00 is followed by 02:59, and never by a
		// minute with :60.
		string[] ticks = { "03:09", "03:00", "02:59", "02:00", "01:59", "01:00", "00:59" };
		// Each tick's first printing must come before the next tick's; a later tick that never
		// prints gives IndexOf -1 and fails.
		for (int i = 1; i < ticks.Length; i++) {
			Assert.True (output.IndexOf ("shows " + ticks[i - 1]) < output.IndexOf ("shows " + ticks[i]), ticks[i]);
		}
		Assert.DoesNotContain (":60", output);
	}

	[Fact]
	public void Coin_text_shows_the_saved_coins () {
		Host.Fresh ("pref coins 75", "level 3", "car 1", "load Gameplay", "wait 0.1");
		Assert.Equal ("75", Program.Find ("cointext").GetComponent<Text> ().text);

		// The text follows a change to the saved value made while the scene runs, not only the
		// value at load.
		Host.Run ("pref coins 80", "wait 0.1");
		Assert.Equal ("80", Program.Find ("cointext").GetComponent<Text> ().text);
	}

	[Fact]
	public void Pickup_fills_the_bar_then_the_passengers_walk_to_the_car () {
		Host.Fresh (Pickup);

		// The car is held kinematic for the whole pickup and becomes physical again once both
		// passengers are in.
		Assert.True (Program.Find ("car2").GetComponent<Rigidbody> ().isKinematic);
		Assert.True (On ("lv15Pickcam"));
		Assert.False (On ("A") || On ("checkpoint"));
		Assert.True (Program.Find ("C1P").GetComponent<Animator> ().GetBool ("walk"));
		Assert.Equal (270, Yaw ("C1P"), 1);
		// Passengers board one at a time: C2P starts walking only after C1P has been entered.
		Host.Run ("wait 3", "enter C1P");
		Assert.False (On ("lv15Pickcam") || On ("C1P"));
		Assert.True (Program.Find ("C2P").GetComponent<Animator> ().GetBool ("walk"));
		Host.Run ("enter C2P", "wait 5");
		Assert.False (On ("C2P"));
		Assert.True (On ("psnger"));
		Assert.False (Program.Find ("car2").GetComponent<Rigidbody> ().isKinematic);
	}

	[Theory]
	[InlineData ("level 11", "lv111Pickcam")]
	[InlineData ("level 16", "lvl16Pickcam")]
	public void Pickup_camera_of_the_later_levels_turns_on_and_off (string level, string camera) {
		// Uses the same checkpoint sequence as Pickup, but with car 1; each level has its own
		// camera name, on 1.1 s after entry and off three seconds later.
		Host.Fresh (level, "car 1", "load Gameplay", "wait 0.1", "enter checkpoint", "wait 1.1");
		Assert.True (On (camera));

		Host.Run ("wait 3");
		Assert.False (On (camera));
	}

	[Fact]
	public void Leaving_the_checkpoint_early_empties_the_bar_and_picks_nobody_up () {
		// Leaving after 0.5 s, before the 1.1 s the pickup needs, resets the fill to 0 and leaves
		// A, the checkpoint and the car's physics as they were.
		Host.Fresh ("level 5", "car 2", "load Gameplay", "wait 0.1", "enter checkpoint", "wait 0.5", "exit checkpoint");
		Assert.Equal (0, Program.Find ("prk").GetComponent<Image> ().fillAmount);

		Host.Run ("wait 1");
		Assert.True (On ("A") && On ("checkpoint"));
		Assert.False (Program.Find ("car2").GetComponent<Rigidbody> ().isKinematic);
	}

	[Fact]
	public void Drop_off_completes_the_level_adds_coins_and_unlocks () {
		Host.Fresh ("pref coins 250", "level 1", "car 1", "load Gameplay", "wait 0.1", "enter checkpoint", "wait 1.1");
		Host.Run ("wait 3", "enter C1P", "enter C2P");
		// The ad count is read just before the drop-off, so only the completion ad is counted.
		int ads = AdsManager.Instance.fullScreenAds;
		Host.Run ("enter checkpoint1", "wait 1.1");

		Assert.False (On ("psnger"));
		Assert.True (On ("c1d") && On ("c2d") && On ("lv1DropCam"));
		Assert.Equal (90, Yaw ("c1d"), 1);
		Assert.False (Program.Find ("prk").GetComponent<Image> ().enabled);
		Host.Run ("wait 3");
		Assert.False (On ("lv1DropCam") || On ("COINGAMEPLAY"));
		Assert.True (On ("COINCOMPLETE"));
		Assert.False (On ("complete"));
		string output = Host.Run ("wait 1");
		// 250 saved at the start plus the drop-off reward gives 350.
		Assert.Equal (350, PlayerPrefs.GetInt ("coins"));
		// Fails if any printed cointext value has a non-digit after its digits, so every shown
		// count is a plain number.
		Assert.DoesNotMatch (@"cointext shows \d*[^\d\r\n]", output);
		Assert.Equal ("350", Program.Find ("cointext").GetComponent<Text> ().text);
		Assert.True (On ("complete"));
		Assert.Equal (0.0001f, Time.timeScale);
		// Completing level 1 stores 10 under S1.
		Assert.Equal (10, PlayerPrefs.GetInt ("S1"));
		Assert.Equal (ads + 1, AdsManager.Instance.fullScreenAds);
	}

	[Fact]
	public void Pause_and_resume_switch_the_panels_and_time () {
		Host.Fresh ("level 5", "car 2", "load Gameplay", "wait 0.1");
		int ads = AdsManager.Instance.fullScreenAds;

		Host.Run ("press Paused");
		Assert.True (On ("Pause"));
		Assert.False (On ("PauseBtn") || On ("control") || On ("Sound"));
		// Pause scales time by 0.00001f, ten times smaller than the fail and complete screens, and
		// Resume restores exactly 1.
		Assert.Equal (0.00001f, Time.timeScale);
		Assert.Equal ("large", AdsManager.Instance.banners["bottom left"]);
		Assert.Equal (ads + 1, AdsManager.Instance.fullScreenAds);
		Host.Run ("press Resume");
		Assert.False (On ("Pause"));
		Assert.True (On ("PauseBtn") && On ("control") && On ("Sound"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void Restart_Home_and_Next_load_their_scenes () {
		// Restart is pressed mid-pickup; after the reload A and car2 are active again, so the
		// pickup state does not carry over.
		Host.Fresh (Pickup);
		Host.Run ("press Restart", "wait 0.1");
		Assert.True (On ("A") && On ("car2"));
		Assert.Equal (2, SceneManager.GetActiveScene ().buildIndex);

		Host.Run ("press Home");
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
		Host.Run ("load Gameplay", "wait 0.1", "press Next");
		// Next sets the static GameMain.Nextcheck and loads build index 1, with small banners in
		// both bottom corners.
		Assert.True (GameMain.Nextcheck);
		Assert.Equal ("small", AdsManager.Instance.banners["bottom left"]);
		Assert.Equal ("small", AdsManager.Instance.banners["bottom right"]);
		Assert.Equal (1, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void Rate_us_and_More_open_the_store () {
		// Each button prints an Opened line with its store address, which must match exactly.
		string output = Host.Fresh ("level 5", "car 2", "load Gameplay", "press rateUs", "press More");

		Assert.Contains ("Opened https://play.google.com/store/apps/details?id=com.example.offroad.game", output);
		Assert.Contains ("Opened https://play.google.com/store/apps/developer?id=Example+Studio", output);
	}

	[Fact]
	public void Arrow_points_at_the_pickup_then_at_the_drop_off () {
		Host.Fresh ("level 5", "car 2", "load Gameplay", "wait 0.1");
		Assert.Equal (45, Yaw ("Arrow"), 1);
		// The drop-off collider stays off until the pickup checkpoint is entered, so the drop-off
		// can't trigger first.
		Assert.False (Program.Find ("checkpoint1").GetComponent<Collider> ().enabled);

		Host.Run ("enter checkpoint", "wait 0.1");
		Assert.Equal (315, Yaw ("Arrow"), 1);
		Assert.True (Program.Find ("checkpoint1").GetComponent<Collider> ().enabled);
	}

	[Fact]
	public void Hitting_the_crate_removes_it () {
		Host.Fresh ("level 5", "car 2", "load Gameplay", "wait 0.1", "hit crate", "wait 0.1");

		// Find still returns inactive objects elsewhere in these tests, so null here means the
		// crate was removed, not hidden.
		Assert.Null (Program.Find ("crate"));
	}
}
