/*
 * Drives the menu and showroom scenes through Host and checks ads and the showroom camera. It
 * checks which banners StartAppWrapper records, the native ad widgets filled or hidden by the
 * Removeads preference or a load failure, and the banner lines printed on load and unload. It also
 * covers leaving by tap or Escape and the camera orbit driven by touch. The last test uses
 * MultiKeyDictionary directly.
 */
using System;
using System.Collections.Generic;
using StartApp;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests {

	static readonly string[] Widgets = { "title", "socialContext", "status", "coverImage", "iconImage", "callToAction", "callToActionButton" };

	/// <summary>
	/// True if any one native ad widget is active.
	/// </summary>
	static bool AnyWidgetOn () {
		return Array.Exists (Widgets, w => Program.Find (w).activeSelf);
	}

	static string Text (string name) {
		return Program.Find (name).GetComponent<Text> ().text;
	}

	[Fact]
	public void Banners_show_on_load_and_the_back_button_or_escape_leaves () {
		Host.Fresh ("load Showroom", "wait 0.1");
		Assert.Equal (StartAppWrapper.BannerType.STANDARD, StartAppWrapper.shown[StartAppWrapper.BannerPosition.BOTTOM]);
		Assert.Equal (StartAppWrapper.BannerType.THREED, StartAppWrapper.shown[StartAppWrapper.BannerPosition.TOP]);

		// A tap at 960,100 opens build index 3; one at 960,540 returns to index 0 and clears every
		// recorded banner.
		Host.Run ("tap 960 100", "wait 0.1");
		Assert.Equal (3, SceneManager.GetActiveScene ().buildIndex);
		Host.Run ("tap 960 540", "wait 0.1");
		Assert.Empty (StartAppWrapper.shown);
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
		// Escape leaves the same way as the centre tap.
		Host.Run ("load Showroom", "key Escape", "wait 0.1");
		Assert.Empty (StartAppWrapper.shown);
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void Banner_ad_is_shown_at_100_and_disposed_when_the_scene_unloads () {
		Assert.Contains ("banner IMG_16_9_APP_INSTALL#YOUR_PLACEMENT_ID shown at 100", Host.Fresh ("load Main Menu"));

		// Loading index 0 unloads the menu, which must print the banner's disposed line.
		Assert.Contains ("banner IMG_16_9_APP_INSTALL#YOUR_PLACEMENT_ID disposed", Host.Run ("load 0"));
	}

	[Fact]
	public void Native_ad_fills_the_panel_unless_ads_are_removed_or_it_fails () {
		Host.Fresh ("load Main Menu", "wait 0.1");
		Assert.DoesNotContain (Widgets, w => !Program.Find (w).activeSelf);
		Assert.Equal ("Ad for NATIVE_AD_PLACEMENT_ID", Text ("title"));
		Assert.Equal ("Sponsored: NATIVE_AD_PLACEMENT_ID", Text ("socialContext"));
		Assert.Equal ("Open NATIVE_AD_PLACEMENT_ID", Text ("callToAction"));
		// Status is empty once the ad has loaded.
		Assert.Equal ("", Text ("status"));
		Assert.NotNull (Program.Find ("coverImage").GetComponent<Image> ().sprite);
		Assert.NotNull (Program.Find ("iconImage").GetComponent<Image> ().sprite);

		Host.Run ("pref Removeads 1", "load Main Menu", "wait 0.1");
		Assert.False (AnyWidgetOn ());
		Host.Run ("pref Removeads 0", "load Main Menu");
		// Clearing the static placement id before the load runs makes it fail; the error is
		// printed and every widget stays off.
		NativeAdTest_Right.FacebookNativeIdRight = null;
		Assert.Contains ("Native ad failed to load with error", Host.Run ("wait 0.1"));
		Assert.False (AnyWidgetOn ());
	}

	// The camera's pitch and yaw, and its distance from the car.
	static void AssertCamera (float yaw) {
		Transform camera = Program.Find ("Camera").transform;
		Vector3 p = camera.position;
		Assert.Equal (18.43, camera.rotation.eulerAngles.x, 2);
		Assert.Equal (yaw, camera.rotation.eulerAngles.y, 2);
		// The distance is sqrt(40) from the origin, where the car sits; pitch 18.43 has a tangent
		// of about 1/3, which gives height 2 and horizontal reach 6 (4 + 36 = 40).
		Assert.Equal (Math.Sqrt (40), Math.Sqrt (p.x * p.x + p.y * p.y + p.z * p.z), 3);
		// At yaw 0 the camera lies on the z axis; at yaw 5, x is -sin(5°)·6 ≈ -0.523.
		Assert.Equal (-Math.Sin (yaw * Math.PI / 180) * 6, p.x, 3);
	}

	[Fact]
	public void Ad_camera_looks_at_the_car_and_turns_about_it_as_the_touch_moves () {
		Host.Fresh ("load Showroom", "wait 0.1");
		AssertCamera (0);

		// Dragging from y 500 to 700 turns the yaw to 5 degrees, moving to 300 brings it back to
		// 0, and releasing keeps the last angle.
		Host.Run ("touch 500 500", "wait 0.1", "touch 500 700", "wait 0.1");
		AssertCamera (5);
		Host.Run ("touch 500 300", "wait 0.1");
		AssertCamera (0);
		Host.Run ("release", "wait 0.1");
		AssertCamera (0);
	}

	[Fact]
	public void Multi_key_dictionary_adds_unknown_first_keys_and_finds_stored_pairs () {
		MultiKeyDictionary<string, int, string> table = new MultiKeyDictionary<string, int, string> ();
		table["car"][1] = "red";

		Assert.True (table.ContainsKey ("car", 1));
		Assert.False (table.ContainsKey ("car", 2));
		Assert.False (table.ContainsKey ("bus", 1));
		// Reading an unknown first key adds it with an empty inner table, so after reading bus,
		// Count is 2: car and bus.
		Assert.Empty (table["bus"]);
		Assert.Equal (2, table.Count);
	}
}
