// The host's scenes, built in code as the editor would have wired them.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Scenes {

	/// <summary>
	/// Of GameMain's objects only these start on; every other one starts off.
	/// </summary>
	static readonly string[] OnAtStart = { "PauseBtn", "control", "Sound", "Map", "COINGAMEPLAY" };

	public static void Register () {
		Engine.AddScene ("Loading menu", () => { });
		Engine.AddScene ("Main Menu", MainMenuScene);
		Engine.AddScene ("Gameplay", Gameplay);
		Engine.AddScene ("Showroom", Showroom);
	}

	static T Widget<T> (string name) where T : Component, new() {
		return new GameObject (name).AddComponent<T> ();
	}

	static void MainMenuScene () {
		new GameObject ("AdView").AddComponent<AdViewTest> ();
		// Set before the panel's component is added, because adding a component to an active
		// object awakens it at once.
		NativeAdTest_Right.FacebookNativeIdRight = "NATIVE_AD_PLACEMENT_ID";
		NativeAdTest_Right panel = Widget<NativeAdTest_Right> ("NativeAdRight");
		panel.title = Widget<Text> ("title");
		panel.socialContext = Widget<Text> ("socialContext");
		panel.status = Widget<Text> ("status");
		panel.callToAction = Widget<Text> ("callToAction");
		panel.coverImage = Widget<Image> ("coverImage");
		panel.iconImage = Widget<Image> ("iconImage");
		panel.callToActionButton = Widget<Button> ("callToActionButton");
	}

	static void Showroom () {
		new GameObject ("Banners").AddComponent<Banners> ();
		GameObject model = Make ("CarModel", "Untagged", new Vector3 (0, 0, 0));
		AdCamera camera = Widget<AdCamera> ("Camera");
		camera.transform.position = new Vector3 (0, 2, -6);
		// The model is at the origin, so the camera starts sqrt(0 + 4 + 36) = sqrt(40) from it, as
		// the menu tests expect.
		camera.target = model;
		camera.touchPad = Widget<SimpleTouchPad> ("TouchPad");
	}

	static GameObject Make (string name, string tag, Vector3 position, bool active = true) {
		GameObject o = new GameObject (name);
		o.tag = tag;
		o.transform.position = position;
		o.SetActive (active);
		return o;
	}

	static void Gameplay () {
		GameMain main = new GameObject ("GameMain").AddComponent<GameMain> ();
		// One object per public field of GameMain, named after the field. A Text field gets the
		// object's Text and any other field the object itself, so a field of another type makes
		// SetValue throw.
		foreach (FieldInfo field in typeof (GameMain).GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			GameObject o = Make (field.Name, "Untagged", new Vector3 (0, 0, 0), Array.IndexOf (OnAtStart, field.Name) >= 0);
			field.SetValue (main, field.FieldType == typeof (Text) ? o.AddComponent<Text> () : o);
		}
		Image bar = new GameObject ("prk").AddComponent<Image> ();
		// An Image starts full; the bar starts empty.
		bar.fillAmount = 0;
		GameObject c1d = Make ("c1d", "Untagged", new Vector3 (40, 0, 0), false);
		GameObject c2d = Make ("c2d", "Untagged", new Vector3 (40, 0, 10), false);
		GameObject psnger = Make ("psnger", "Untagged", new Vector3 (0, 0, 0), false);
		// All three cars are tagged Player and FindWithTag returns the first active one, so only
		// one car may be on at a time.
		foreach (GameObject o in new[] { main.car1, main.car2, main.car3 }) {
			o.tag = "Player";
			Car car = o.AddComponent<Car> ();
			o.AddComponent<checkpoints> ();
			o.AddComponent<Rigidbody> ();
			car.prk = bar;
			car.c1d = c1d;
			car.c2d = c2d;
			car.psnger = psnger;
		}
		foreach (string name in new[] { "A", "C1P", "C2P" }) {
			// Each person is tagged with its own name.
			GameObject person = Make (name, name, new Vector3 (10, 0, 20));
			person.AddComponent<Animator> ();
			person.AddComponent<Collider> ();
		}
		Make ("seat", "seat", new Vector3 (0, 0, 20));
		Make ("banch", "banch", new Vector3 (50, 0, 0));
		GameObject pickup = Make ("checkpoint", "checkpoint", new Vector3 (100, 0, 100));
		pickup.AddComponent<Collider> ();
		pickup.AddComponent<Renderer> ();
		GameObject drop = Make ("checkpoint1", "checkpoint1", new Vector3 (-100, 0, 100));
		drop.AddComponent<Renderer> ();
		// Its collider starts off, so "enter checkpoint1" is refused until the game turns it on
		// after the pickup.
		drop.AddComponent<Collider> ().enabled = false;
		Make ("Arrow", "Arrow", new Vector3 (0, 0, 0)).AddComponent<Target> ();
		GameObject crate = Make ("crate", "Untagged", new Vector3 (20, 0, 0));
		crate.AddComponent<Destroy> ();
		crate.AddComponent<Collider> ();
		Make ("terrain", "Untagged", new Vector3 (0, 0, 0)).AddComponent<EasyRoads3DTerrainID> ();
	}
}
