/*
 * Runs one gameplay scene of a level-based driving game. Start reads the level from MainMenu.i and
 * the car from carSelectionnew.counter, activates them, places the cars at the level's start pose,
 * applies the saved steering mode and starts the countdown. Update then polls static flags:
 * Car.checkCamPick and Car.checkCamDrop briefly show a per-level camera that camOff hides,
 * Completecheck leads to ShowComplete, and Failed or TimeOver leads to ShowFail. Both end screens
 * nearly freeze Time.timeScale. The button handlers move between panels and scenes, with coins and
 * progress kept in PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
/// <summary>
/// Start, Update and camOff call SetActive on the GameObject fields below directly, so each one
/// must be assigned in the inspector, or a NullReferenceException stops that method.
/// </summary>
public class GameMain : MonoBehaviour {

	//game play menu
	public GameObject Pause;
	/// <summary>
	/// The Pause, complete and Fail panels, the pause button, the controls and the sound object are
	/// switched by the button handlers and the end-of-level coroutines; Paused and Resume set most
	/// of them in opposite directions.
	/// </summary>
	public GameObject complete;
	public GameObject Fail;
	public GameObject PauseBtn;
	public GameObject control;
	public GameObject Sound;

	/// <summary>
	/// Per-level root objects; Start activates the one whose number equals MainMenu.i and leaves
	/// the rest as the scene has them.
	/// </summary>
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	public GameObject level11;
	public GameObject level12;
	public GameObject level13;
	public GameObject level14;
	public GameObject level15;
	public GameObject level16;
	public GameObject level17;
	public GameObject level18;
	public GameObject level19;
	public GameObject level20;
    






	//car 
	public GameObject car1;
	/// <summary>
	/// Start activates only the car picked by carSelectionnew.counter (1, 2 or 3), but it moves all
	/// three cars to the level's start pose.
	/// </summary>
	public GameObject car2;
	public GameObject car3;
    //Map
    public GameObject Map;

	/// <summary>
	/// These two coin counters belong to play and to the complete screen; the complete block in
	/// Update swaps them, and the fail block hides both.
	/// </summary>
	public GameObject COINGAMEPLAY;
	public GameObject COINCOMPLETE;
	public static int i;
	/// <summary>
	/// Static, so it keeps its value across the scene load in Next; Next sets it true, and Start in
	/// a play scene resets it to false.
	/// </summary>
	public static bool Nextcheck;
	/// <summary>
	/// Countdown length in seconds, between 165 and 250 for the levels Start handles.
	/// </summary>
	int targetTime;
	/// <summary>
	/// Static flag raised elsewhere to end the level as won; Start clears it, so a value left over
	/// from an earlier scene has no effect.
	/// </summary>
	public static bool Completecheck = false;
	public Text TimeDisplay;
	/// <summary>
	/// Set only by LevelTimeDisplay, when the countdown reaches zero.
	/// </summary>
	bool TimeOver = false;
	/// <summary>
	/// Set by the completion block and never cleared, so the progress save in Update repeats every
	/// later frame with the same value.
	/// </summary>
	bool lvlChecker = false;
	/// <summary>
	/// Static fail flag raised elsewhere; Start resets it, as it does Completecheck.
	/// </summary>
	public static bool Failed = false;
	GameObject soundcar;


	// handtutor 
	public GameObject lv1Pickcam;
	/// <summary>
	/// Pick and drop cameras for each level. Update turns one on when the car raises a pickup or
	/// drop flag, and camOff turns them off 3 seconds later. The field names follow no single
	/// pattern, so find each one's level through Update and camOff.
	/// </summary>
	public GameObject lv1DropCam;

	public GameObject lvl2Pickcam;
	public GameObject lv12DropCam;
    public GameObject lv13Pickcam;
    public GameObject lv13DropCam;

    public GameObject lv14Pickcam;
    public GameObject lvl4DropCam;

    public GameObject lv15Pickcam;
    public GameObject lv15DropCam;

    public GameObject lv16Pickcam;
    public GameObject lv16DropCam;

    public GameObject lv17Pickcam;
    public GameObject lv17DropCam;

    public GameObject lv18Pickcam;
    public GameObject lv18DropCam;

    public GameObject lv19Pickcam;
    public GameObject lv19DropCam;

    public GameObject lv110Pickcam;
    public GameObject lv110DropCam;

    public GameObject lv111Pickcam;
    public GameObject lv111DropCam;

    public GameObject lv112Pickcam;
    public GameObject lv112DropCam;
    public GameObject lv113Pickcam;
    public GameObject lv113DropCam;
    public GameObject lv114Pickcam;
    public GameObject lv114Dropcam;
    public GameObject lv115Pickcam;
    public GameObject lv115DropCam;

    public GameObject lvl16Pickcam;
    public GameObject lv116DropCam;
    public GameObject lvl17Pickcam;
    public GameObject lv117DropCam;
    public GameObject lvl18Pickcam;
    public GameObject lv118DropCam;
    public GameObject lvl19Pickcam;
    public GameObject lv119DropCam;

    public GameObject lvl20Pickcam;
    public GameObject lv120DropCam;
    //coin


    public Text cointext;
    /// <summary>
    /// Coin total copied from PlayerPrefs "coins" at the start of every Update; ShowComplete adds
    /// to it and writes it back.
    /// </summary>
    public static int savecoin;
    /// <summary>
    /// Reward of the last completion; ShowComplete sets it to 100.
    /// </summary>
    public static int coin;
    int cameraView;


	public static bool checks;
	/// <summary>
	/// Found by tag in Start; FindGameObjectWithTag returns null if no active object has the Player
	/// tag.
	/// </summary>
	GameObject Player;
	/// <summary>
	/// An instance field, so it starts false in every loaded scene. ShowComplete and ShowFail share
	/// it, so only the first of them to finish its wait requests ads.
	/// </summary>
	bool adsShown;

	
	/// <summary>
	/// Runs once on scene load. Order matters at the end: a level branch must set targetTime before
	/// the countdown coroutine receives it as its argument.
	/// </summary>
	void Start () {
	 		// Restores normal speed, because Paused and the end screens leave the global timeScale
	 		// near zero and Restart reloads without resetting it.
	 		Time.timeScale = 1f;
		Player = GameObject.FindGameObjectWithTag ("Player");
		Nextcheck = false;
	 	// Hides the large banners that the pause and end screens show.
	 	AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();

			AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();

	 	checks = false;

		// The three checks are independent and at most one matches; any other counter value
		// activates no car.
		if (carSelectionnew.counter == 1) {
			car1.SetActive(true);
		
		}

		if (carSelectionnew.counter == 2) {
			car2.SetActive(true);
		}
		if (carSelectionnew.counter == 3) {
			car3.SetActive(true);
		}

		// Reads the steering mode saved under "Control"; a missing or unknown value leaves
		// RCC_Settings as it was.
		if (PlayerPrefs.GetString ("Control") == "Button") {
			  
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}
		if (PlayerPrefs.GetString ("Control") == "Tilt") {
		  
			RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}
		if (PlayerPrefs.GetString ("Control") == "Steering") {
		 
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
		}

		// These statics keep their values across scene loads, so each new attempt clears them
		// here.
		TimeOver = false;
		Failed = false;
		Completecheck = false;

		// Each level branch activates its level object, sets the countdown and gives all three
		// cars the same start position and yaw.
		if (MainMenu.i == 1) {

			print ("level");
			level1.SetActive (true);
			targetTime = 190;
			car1.transform.position = new Vector3 (833.66f, -60.52f, 631.29f);
			// Only y is replaced: x and z come from this GameMain object's own rotation, not from
			// the car's. Quaternion.Euler accepts yaw outside 0 to 360 and wraps it, so -359.857
			// faces almost the same way as 0.143.
			Vector3 rot1 = transform.rotation.eulerAngles;
			rot1.y = -359.857f;
			car1.transform.rotation = Quaternion.Euler (rot1);
			//=======2
			car2.transform.position = new Vector3 (833.66f, -60.52f, 631.29f);
			Vector3 rot2 = transform.rotation.eulerAngles;
			rot2.y = -359.857f;
			car2.transform.rotation = Quaternion.Euler (rot2);
			//=====3
			car3.transform.position = new Vector3 (833.66f, -60.52f, 631.29f);
			Vector3 rot3 = transform.rotation.eulerAngles;
			rot3.y = -359.857f;
			car3.transform.rotation = Quaternion.Euler (rot3);

		}
		if (MainMenu.i == 2) {
			print("Leve2");

			level2.SetActive (true);
			targetTime = 181;
			car1.transform.position = new Vector3 (1711f, -38.4f, 627.03f);
			Vector3 rot1 = transform.rotation.eulerAngles;
			rot1.y = 2.544f;
			car1.transform.rotation = Quaternion.Euler (rot1);
			//2
			car2.transform.position = new Vector3 (1711f, -38.4f, 627.03f);
			Vector3 rot2 = transform.rotation.eulerAngles;
			rot2.y = 2.544f;
			car2.transform.rotation = Quaternion.Euler (rot2);
			//3
			car3.transform.position = new Vector3 (1711f, -38.4f, 627.03f);
			Vector3 rot3 = transform.rotation.eulerAngles;
			rot3.y = 2.544f;
			car3.transform.rotation = Quaternion.Euler (rot3);
		}

		if (MainMenu.i == 3) {
			level3.SetActive (true);
			targetTime = 180;
			car1.transform.position = new Vector3 (1027.1f, -56.79f, 808.1f);
			Vector3 rot1 = transform.rotation.eulerAngles;
			rot1.y = -442.21f;
			car1.transform.rotation = Quaternion.Euler (rot1);
			//=====2
			car2.transform.position = new Vector3 (1027.1f, -56.79f, 808.1f);
			Vector3 rot2 = transform.rotation.eulerAngles;
			rot2.y = -442.21f;
			car2.transform.rotation = Quaternion.Euler (rot2);
			//=======3
			car3.transform.position = new Vector3 (1027.1f, -56.79f, 808.1f);
			Vector3 rot3 = transform.rotation.eulerAngles;
			rot3.y = -442.21f;
			car3.transform.rotation = Quaternion.Euler (rot3);
		
		}

		if (MainMenu.i == 4) {
			level4.SetActive (true);
			targetTime = 165;
			car1.transform.position = new Vector3 (834.95f, -67.4f, 688.3f);
			Vector3 rot1 = transform.rotation.eulerAngles;
			rot1.y = -378.19f;
			car1.transform.rotation = Quaternion.Euler (rot1);
			//=======2
			car2.transform.position = new Vector3 (834.95f, -67.4f, 688.3f);
			Vector3 rot2 = transform.rotation.eulerAngles;
			rot2.y = -378.19f;
			car2.transform.rotation = Quaternion.Euler (rot2);
			//=======3
			car3.transform.position = new Vector3 (834.95f, -67.4f, 688.3f);
			Vector3 rot3 = transform.rotation.eulerAngles;
			rot3.y = -378.19f;
			car3.transform.rotation = Quaternion.Euler (rot3);
		}

		if (MainMenu.i == 5) {
			level5.SetActive (true);
			targetTime = 172;

			car1.transform.position = new Vector3 (360f, -10.96f, 486f);
			Vector3 rot1 = transform.rotation.eulerAngles;
			rot1.y = -439.801f;
			car1.transform.rotation = Quaternion.Euler (rot1);
			//=======2
			car2.transform.position = new Vector3 (360f, -10.96f, 486f);
			Vector3 rot2 = transform.rotation.eulerAngles;
			rot2.y = -439.801f;
			car2.transform.rotation = Quaternion.Euler (rot2);
			//=======3
			car3.transform.position = new Vector3 (360f, -10.96f, 486f);
			Vector3 rot3 = transform.rotation.eulerAngles;
			rot3.y = -439.801f;
			car3.transform.rotation = Quaternion.Euler (rot3);
		}

		if (MainMenu.i == 6) {
			level6.SetActive (true);
			targetTime = 165;
			car1.transform.position = new Vector3 (530.67f, -17.231f, 496.26f);
			Vector3 rot1 = transform.rotation.eulerAngles;
			rot1.y = -165.671f;
			car1.transform.rotation = Quaternion.Euler (rot1);
			//=====2
			car2.transform.position = new Vector3 (530.67f, -17.231f, 496.26f);
			Vector3 rot2 = transform.rotation.eulerAngles;
			rot2.y = -165.671f;
			car2.transform.rotation = Quaternion.Euler (rot2);
			//=====3
			car3.transform.position = new Vector3 (530.67f, -17.231f, 496.26f);
			Vector3 rot3 = transform.rotation.eulerAngles;
			rot3.y = -165.671f;
			car3.transform.rotation = Quaternion.Euler (rot3);
		}

		if (MainMenu.i == 7) {
			level7.SetActive (true);
			targetTime = 180;
			// Level 7 uses the same start pose as level 5.
			car1.transform.position = new Vector3 (360f, -10.96f, 486f);
			Vector3 rot1 = transform.rotation.eulerAngles;
			rot1.y = -439.801f;
			car1.transform.rotation = Quaternion.Euler (rot1);
			//======2
			car2.transform.position = new Vector3 (360f, -10.96f, 486f);
			Vector3 rot2 = transform.rotation.eulerAngles;
			rot2.y = -439.801f;
			car2.transform.rotation = Quaternion.Euler (rot2);
			//======3
			car3.transform.position = new Vector3 (360f, -10.96f, 486f);
			Vector3 rot3 = transform.rotation.eulerAngles;
			rot3.y = -439.801f;
			car3.transform.rotation = Quaternion.Euler (rot3);
		}

		if (MainMenu.i == 8) {

			level8.SetActive (true);
			targetTime = 181;
			car1.transform.position = new Vector3 (253.61f, -14.54f, 393.84f);
			Vector3 rot1 = transform.rotation.eulerAngles;
			rot1.y = -541.83f;
			car1.transform.rotation = Quaternion.Euler (rot1);
			//=====2
			car2.transform.position = new Vector3 (253.61f, -14.54f, 393.84f);
			Vector3 rot2 = transform.rotation.eulerAngles;
			rot2.y = -541.83f;
			car2.transform.rotation = Quaternion.Euler (rot2);
			//=====3
			car3.transform.position = new Vector3 (253.61f, -14.54f, 393.84f);
			Vector3 rot3 = transform.rotation.eulerAngles;
			rot3.y = -541.83f;
			car3.transform.rotation = Quaternion.Euler (rot3);
		}

		if (MainMenu.i == 9) {
			level9.SetActive (true);
			targetTime = 210;
			// Level 9 uses the same start pose as level 4.
			car1.transform.position = new Vector3 (834.95f, -67.4f, 688.3f);
			Vector3 rot1 = transform.rotation.eulerAngles;
			rot1.y = -378.19f;
			car1.transform.rotation = Quaternion.Euler (rot1);
			//=====2
			car2.transform.position = new Vector3 (834.95f, -67.4f, 688.3f);
			Vector3 rot2 = transform.rotation.eulerAngles;
			rot2.y = -378.19f;
			car2.transform.rotation = Quaternion.Euler (rot2);
			//=====3
			car3.transform.position = new Vector3 (834.95f, -67.4f, 688.3f);
			Vector3 rot3 = transform.rotation.eulerAngles;
			rot3.y = -378.19f;
			car3.transform.rotation = Quaternion.Euler (rot3);
		}

		if (MainMenu.i == 10) {
			level10.SetActive (true);
			targetTime = 210;
			car1.transform.position = new Vector3 (425.39f, -11.69f, 722.14f);
			Vector3 rot1 = transform.rotation.eulerAngles;
			rot1.y = -50.68f;
			car1.transform.rotation = Quaternion.Euler (rot1);
			//=====2
			car2.transform.position = new Vector3 (425.39f, -11.69f, 722.14f);
			Vector3 rot2 = transform.rotation.eulerAngles;
			rot2.y = -50.68f;
			car2.transform.rotation = Quaternion.Euler (rot2);
			//=======3
			car3.transform.position = new Vector3 (425.39f, -11.69f, 722.14f);
			Vector3 rot3 = transform.rotation.eulerAngles;
			rot3.y = -50.68f;
			car3.transform.rotation = Quaternion.Euler (rot3);
		}
       

        if (MainMenu.i == 11)
        {
            // Levels 11 to 20 hide the Map object; levels 1 to 10 leave it as it is.
            Map.SetActive(false);
            level11.SetActive(true);
            targetTime = 200;
            car1.transform.position = new Vector3(4378.15f,5055.79f, 1998f);
            Vector3 rot1 = transform.rotation.eulerAngles;
            rot1.y = -903.721f;
            car1.transform.rotation = Quaternion.Euler(rot1);
            //=====2
            car2.transform.position = new Vector3(4378.15f, 5055.79f, 1998f);
            Vector3 rot2 = transform.rotation.eulerAngles;
            rot2.y = -903.721f;
            car2.transform.rotation = Quaternion.Euler(rot2);
            //=======3
            car3.transform.position = new Vector3(4378.15f, 5055.79f, 1998f);
            Vector3 rot3 = transform.rotation.eulerAngles;
            rot3.y = -903.721f;
            car3.transform.rotation = Quaternion.Euler(rot3);
        }

        if (MainMenu.i == 12)
        {
            Map.SetActive(false);
            level12.SetActive(true);
            targetTime = 200;
            car1.transform.position = new Vector3(4519.06f, 5052.27f, 1790.52f);
            Vector3 rot1 = transform.rotation.eulerAngles;
            rot1.y = -1082.271f;
            car1.transform.rotation = Quaternion.Euler(rot1);
            //=====2
            car2.transform.position = new Vector3(4519.06f, 5052.27f, 1790.52f);
            Vector3 rot2 = transform.rotation.eulerAngles;
            rot2.y = -1082.271f;
            car2.transform.rotation = Quaternion.Euler(rot2);
            //=======3
            car3.transform.position = new Vector3(4519.06f, 5052.27f, 1790.52f);
            Vector3 rot3 = transform.rotation.eulerAngles;
            rot3.y = -1082.271f;
            car3.transform.rotation = Quaternion.Euler(rot3);
        }

        if (MainMenu.i == 13)
        {
            Map.SetActive(false);
            level13.SetActive(true);
            targetTime = 200;
            car1.transform.position = new Vector3(4477.84f, 5038.75f, 2093.5f);
            Vector3 rot1 = transform.rotation.eulerAngles;
            rot1.y = -1262.121f;
            car1.transform.rotation = Quaternion.Euler(rot1);
            //=====2
            car2.transform.position = new Vector3(4477.84f, 5038.75f, 2093.5f);
            Vector3 rot2 = transform.rotation.eulerAngles;
            rot2.y = -1262.121f;
            car2.transform.rotation = Quaternion.Euler(rot2);
            //=======3
            car3.transform.position = new Vector3(4477.84f, 5038.75f, 2093.5f);
            Vector3 rot3 = transform.rotation.eulerAngles;
            rot3.y = -1262.121f;
            car3.transform.rotation = Quaternion.Euler(rot3);
        }
        if (MainMenu.i == 14)
        {
            Map.SetActive(false);
            level14.SetActive(true);
            targetTime = 200;
            car1.transform.position = new Vector3(4408.26f, 5032.06f, 1728.42f);
            Vector3 rot1 = transform.rotation.eulerAngles;
            rot1.y = -4.768f;
            car1.transform.rotation = Quaternion.Euler(rot1);
            //=====2
            car2.transform.position = new Vector3(4408.26f, 5032.06f, 1728.42f);
            Vector3 rot2 = transform.rotation.eulerAngles;
            rot2.y = -4.768f;
            car2.transform.rotation = Quaternion.Euler(rot2);
            //=======3
            car3.transform.position = new Vector3(4408.26f, 5032.06f, 1728.42f);
            Vector3 rot3 = transform.rotation.eulerAngles;
            rot3.y = -4.768f;
            car3.transform.rotation = Quaternion.Euler(rot3);
        }

        if (MainMenu.i == 15)
        {
            Map.SetActive(false);
            level15.SetActive(true);
            targetTime = 200;
            car1.transform.position = new Vector3(4450.8f, 5032.71f, 1674f);
            Vector3 rot1 = transform.rotation.eulerAngles;
            rot1.y = -4.768f;
            car1.transform.rotation = Quaternion.Euler(rot1);
            //=====2
            car2.transform.position = new Vector3(4450.8f, 5032.71f, 1674f);
            Vector3 rot2 = transform.rotation.eulerAngles;
            rot2.y = -4.768f;
            car2.transform.rotation = Quaternion.Euler(rot2);
            //=======3
            car3.transform.position = new Vector3(4450.8f, 5032.71f, 1674f);
            Vector3 rot3 = transform.rotation.eulerAngles;
            rot3.y = -4.768f;
            car3.transform.rotation = Quaternion.Euler(rot3);
        }
        if (MainMenu.i == 16) {
            Map.SetActive(false);
            level16.SetActive(true);
            targetTime = 240;
            car1.transform.position = new Vector3(4665.39f, 6363.22f, 1017.29f);
            Vector3 rot1 = transform.rotation.eulerAngles;
            rot1.y = -4.768f;
            car1.transform.rotation = Quaternion.Euler(rot1);
            //=====2
            car2.transform.position = new Vector3(4665.39f, 6363.22f, 1017.29f);
            Vector3 rot2 = transform.rotation.eulerAngles;
            rot2.y = -4.768f;
            car2.transform.rotation = Quaternion.Euler(rot2);
            //=======3
            car3.transform.position = new Vector3(4665.39f, 6363.22f, 1017.29f);
            Vector3 rot3 = transform.rotation.eulerAngles;
            rot3.y = -4.768f;
            car3.transform.rotation = Quaternion.Euler(rot3);
        }
        if (MainMenu.i == 17) {
            Map.SetActive(false);
            level17.SetActive(true);
            targetTime = 240;
            // Level 17 uses the same start pose as level 16.
            car1.transform.position = new Vector3(4665.39f, 6363.22f, 1017.29f);
            Vector3 rot1 = transform.rotation.eulerAngles;
            rot1.y = -4.768f;
            car1.transform.rotation = Quaternion.Euler(rot1);
            //=====2
            car2.transform.position = new Vector3(4665.39f, 6363.22f, 1017.29f);
            Vector3 rot2 = transform.rotation.eulerAngles;
            rot2.y = -4.768f;
            car2.transform.rotation = Quaternion.Euler(rot2);
            //=======3
            car3.transform.position = new Vector3(4665.39f, 6363.22f, 1017.29f);
            Vector3 rot3 = transform.rotation.eulerAngles;
            rot3.y = -4.768f;
            car3.transform.rotation = Quaternion.Euler(rot3);
        }

        if (MainMenu.i == 18) {
            Map.SetActive(false);
            level18.SetActive(true);
            targetTime = 250;
            // Level 18 uses the same start pose as level 13.
            car1.transform.position = new Vector3(4477.84f, 5038.75f, 2093.5f);
            Vector3 rot1 = transform.rotation.eulerAngles;
            rot1.y = -1262.121f;
            car1.transform.rotation = Quaternion.Euler(rot1);
            //=====2
            car2.transform.position = new Vector3(4477.84f, 5038.75f, 2093.5f);
            Vector3 rot2 = transform.rotation.eulerAngles;
            rot2.y = -1262.121f;
            car2.transform.rotation = Quaternion.Euler(rot2);
            //=======3
            car3.transform.position = new Vector3(4477.84f, 5038.75f, 2093.5f);
            Vector3 rot3 = transform.rotation.eulerAngles;
            rot3.y = -1262.121f;
            car3.transform.rotation = Quaternion.Euler(rot3);
        }
        if (MainMenu.i == 19) {
            Map.SetActive(false);
            level19.SetActive(true);
            targetTime = 250;
            // Level 19 uses the same start pose as level 15.
            car1.transform.position = new Vector3(4450.8f, 5032.71f, 1674f);
            Vector3 rot1 = transform.rotation.eulerAngles;
            rot1.y = -4.768f;
            car1.transform.rotation = Quaternion.Euler(rot1);
            //=====2
            car2.transform.position = new Vector3(4450.8f, 5032.71f, 1674f);
            Vector3 rot2 = transform.rotation.eulerAngles;
            rot2.y = -4.768f;
            car2.transform.rotation = Quaternion.Euler(rot2);
            //=======3
            car3.transform.position = new Vector3(4450.8f, 5032.71f, 1674f);
            Vector3 rot3 = transform.rotation.eulerAngles;
            rot3.y = -4.768f;
            car3.transform.rotation = Quaternion.Euler(rot3);
        }
        if (MainMenu.i == 20) {
            Map.SetActive(false);
            level20.SetActive(true);
            targetTime = 240;
            car1.transform.position = new Vector3(4442.7f, 5032.3f, 1444.24f);
            Vector3 rot1 = transform.rotation.eulerAngles;
            rot1.y = 1f;
            car1.transform.rotation = Quaternion.Euler(rot1);
            //=====2
            car2.transform.position = new Vector3(4442.7f, 5032.3f, 1444.24f);
            Vector3 rot2 = transform.rotation.eulerAngles;
            rot2.y = 1f;
            car2.transform.rotation = Quaternion.Euler(rot2);
            //=======3
            car3.transform.position = new Vector3(4442.7f, 5032.3f, 1444.24f);
            Vector3 rot3 = transform.rotation.eulerAngles;
            rot3.y = 1f;
            car3.transform.rotation = Quaternion.Euler(rot3);
        }
       

        // If MainMenu.i matches no level, targetTime stays 0. The countdown then ends at once and
        // the level fails.
        StartCoroutine (LevelTimeDisplay (targetTime));
	}
	
	// Update is called once per frame
	void Update () {

		// Reading PlayerPrefs every frame keeps the label in step with any write to "coins", and
		// it also replaces any change to savecoin that was never saved.
		savecoin = PlayerPrefs.GetInt ("coins");
		cointext.text = "" + savecoin;
          
		// Another script raises Car.checkCamPick for a pickup; the flag is cleared below, so the
		// matching pick camera turns on once per pickup.
		if (Car.checkCamPick) {
		
			if (MainMenu.i == 1) {

				lv1Pickcam.SetActive (true);
			
			}
			if (MainMenu.i == 2) {

				lvl2Pickcam.SetActive (true);
			
			}

			if (MainMenu.i == 3) {

				lv13Pickcam.SetActive (true);
			
			}

			if (MainMenu.i == 4) {

				lv14Pickcam.SetActive (true);
			
			}
			if (MainMenu.i == 5) {

				lv15Pickcam.SetActive (true);
			
			}

			if (MainMenu.i == 6) {

				lv16Pickcam.SetActive (true);
			
			}

			if (MainMenu.i == 7) {

				lv17Pickcam.SetActive (true);
			
			}
			if (MainMenu.i == 8) {

				lv18Pickcam.SetActive (true);
			
			}
			if (MainMenu.i == 9) {

				lv19Pickcam.SetActive (true);
			
			}

			if (MainMenu.i == 10) {

				lv110Pickcam.SetActive (true);
			
			}

			if (MainMenu.i == 11) {

				lv111Pickcam.SetActive (true);
			
			}

			if (MainMenu.i == 12) {

				lv112Pickcam.SetActive (true);
			
			}

			if (MainMenu.i == 13) {

				lv113Pickcam.SetActive (true);
			
			}

			if (MainMenu.i == 14) {

				lv114Pickcam.SetActive (true);
			
			}
			if (MainMenu.i == 15) {

				lv115Pickcam.SetActive (true);
			
			}
			if (MainMenu.i == 16) {

				lvl16Pickcam.SetActive (true);

			}

			if (MainMenu.i == 17) {

				lvl17Pickcam.SetActive (true);
				// For levels 17 to 20, camOff starts here and again after the branches, so two
				// copies run; both wait 3 seconds and hide the same cameras.
				StartCoroutine ("camOff");
			
			}

			if (MainMenu.i == 18) {

				lvl18Pickcam.SetActive (true);
				StartCoroutine ("camOff");
			
			}

			if (MainMenu.i == 19) {

				lvl19Pickcam.SetActive (true);
				StartCoroutine ("camOff");
			
			}
			if (MainMenu.i == 20) {

				lvl20Pickcam.SetActive (true);
				StartCoroutine ("camOff");

			}
			  
			// Clearing the flag stops the camera from being switched on again next frame; camOff
			// clears it once more when it starts.
			Car.checkCamPick = false;
			StartCoroutine ("camOff");

		
		
		}

		//camera droping
		if (Car.checkCamDrop) {
			// Only levels 1 to 8 have drop-camera branches here; on other levels the flag is still
			// cleared and camOff still runs.
			if (MainMenu.i == 1) {

				lv1DropCam.SetActive (true);
			
			}
			if (MainMenu.i == 2) {
				lv12DropCam.SetActive (true);
			
			}

			if (MainMenu.i == 3) {


				lv13DropCam.SetActive (true);

			}

			if (MainMenu.i == 4) {

				lvl4DropCam.SetActive (true);
			}
			if (MainMenu.i == 5) {

				lv15DropCam.SetActive (true);
		
			}
			if (MainMenu.i == 6) {

				lv16DropCam.SetActive (true);
		
			}
			if (MainMenu.i == 7) {

				lv17DropCam.SetActive (true);
		
			}
			if (MainMenu.i == 8) {

				lv18DropCam.SetActive (true);
		
			}
			Car.checkCamDrop = false;
			StartCoroutine ("camOff");
		
		}


		// Completecheck is set elsewhere and cleared here, so this block runs once per completion.
		// The coin award and the complete panel come later, in ShowComplete.
		if (Completecheck) {



			COINGAMEPLAY.SetActive (false);
			COINCOMPLETE.SetActive (true);
			print ("complete");
			StartCoroutine ("ShowComplete");

			Sound.SetActive (false);
			Fail.SetActive (false);

			// Turns on the progress save further down, which runs in this same frame.
			lvlChecker = true;
			Completecheck = false;

			// Hiding the pause button and the controls means the complete screen cannot be paused
			// over.
			PauseBtn.SetActive (false);
			control.SetActive (false);

		}


		// Neither TimeOver nor Failed is cleared here, so ShowFail is started again every frame
		// after a fail or time-out. Each copy shows the Fail panel after its own 2-second wait, and
		// the adsShown flag stops the ads from being requested more than once.
		if (TimeOver || Failed) {
			COINGAMEPLAY.SetActive (false);
			COINCOMPLETE.SetActive (false);
			print ("fail");
			// WaitForSeconds uses scaled time, so once the first copy sets timeScale to 0.0001,
			// each later copy's 2-second wait lasts about 20000 real seconds.
			StartCoroutine ("ShowFail");
			Sound.SetActive (false);



		}



		// Writes 10 under an "S" key for the level just finished; each branch below fixes its own
		// key, which is not computed from i.
		if (lvlChecker) {
			if (MainMenu.i == 1) {

				PlayerPrefs.SetInt ("S1", 10);

			}

			if (MainMenu.i == 2) {

				PlayerPrefs.SetInt ("S2", 10);

			}


			if (MainMenu.i == 3) {

				PlayerPrefs.SetInt ("S3", 10);

			}


			if (MainMenu.i == 4) {

				PlayerPrefs.SetInt ("S4", 10);

			}

			if (MainMenu.i == 5) {

				PlayerPrefs.SetInt ("S5", 10);
			}
			if (MainMenu.i == 6) {

				PlayerPrefs.SetInt ("S6", 10);

			}

			if (MainMenu.i == 7) {

				PlayerPrefs.SetInt ("S8", 10);
			}


			if (MainMenu.i == 8) {

				PlayerPrefs.SetInt ("S9", 10);

			}

			if (MainMenu.i == 9) {

				PlayerPrefs.SetInt ("S10", 10);

			}

			if (MainMenu.i == 10) {

				PlayerPrefs.SetInt ("S11", 10);

			}



			if (MainMenu.i == 11) {

				PlayerPrefs.SetInt ("S12", 10);

			}

			if (MainMenu.i == 12) {

				PlayerPrefs.SetInt ("S13", 10);

			}
			if (MainMenu.i == 13) {

				PlayerPrefs.SetInt ("S14", 10);

			}
			if (MainMenu.i == 14) {

				PlayerPrefs.SetInt ("S15", 10);
			}
			if (MainMenu.i == 15) {

				PlayerPrefs.SetInt ("S16", 10);
			}
			if (MainMenu.i == 16) {

				PlayerPrefs.SetInt ("S17", 10);
			}
			if (MainMenu.i == 17) {

				PlayerPrefs.SetInt ("S18", 10);
			}
			if (MainMenu.i == 18) {


				PlayerPrefs.SetInt ("S19", 10);
			}
			if (MainMenu.i == 19) {

				PlayerPrefs.SetInt ("S20", 10);
			}





		}
      


	}

	/// <summary>
	/// Toggles cameraView between 0 and 1 on each call.
	/// </summary>
	public void camera()
	{
		if (cameraView == 0) {

			cameraView = 1;
		} else {

			cameraView = 0;
		}
	}
    /// <summary>
    /// Opens a store page through Application.OpenURL.
    /// </summary>
    public void More()
    {

        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
	/// <summary>
	/// Runs once per completion. It waits 1 second, adds 100 coins to the saved total, shows the
	/// complete panel and nearly freezes time. The adsShown flag keeps the banner and full-screen
	/// ad from being requested twice in this scene.
	/// </summary>
	IEnumerator ShowComplete()
	{
		// This wait uses scaled time, which is still 1 here unless the game was paused.
		yield return new WaitForSeconds (1f);
		coin = 100;
		// Update has just copied savecoin from PlayerPrefs, so 100 is added to the stored total;
		// for example, 250 becomes 350 and is saved at once.
		savecoin += coin;
		PlayerPrefs.SetInt ("coins", savecoin);
		cointext.text = "" + savecoin;
		complete.SetActive (true);
		Sound.SetActive (false);

		// A near-zero scale almost freezes the scene; Home, Next, Resume and the next Start set it
		// back to 1.
		Time.timeScale = .0001f ;
		if (!adsShown) {

			AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();

			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelcomplete);

			adsShown = true;
		}

	}

	/// <summary>
	/// Shows the Fail panel after 2 seconds of scaled time, then nearly freezes time as
	/// ShowComplete does; it awards no coins.
	/// </summary>
	IEnumerator ShowFail()
	{
		yield return new WaitForSeconds (2f);
		Fail.SetActive (true);
		Sound.SetActive (false);
		control.SetActive (false);
		Time.timeScale = .0001f ;
		if (!adsShown) {

			AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();

			// Requests the same ad type as the complete screen.
			AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelcomplete);

			adsShown = true;
		}

	}

	/// <summary>
	/// Reloads the current scene by build index, so Start runs again, resets the static flags and
	/// timeScale, and a new instance starts with adsShown false.
	/// </summary>
	public void Restart()
	{
		Sound.SetActive (true);
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();

		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
	}


	/// <summary>
	/// Resets the global timeScale before loading, or the next scene would start almost frozen.
	/// </summary>
	public void Home()
	{
		Time.timeScale = 1;
		SceneManager.LoadScene ("Loading menu");
	}

	/// <summary>
	/// Opens the game's store listing through Application.OpenURL.
	/// </summary>
	public void rateUs()
	{
		
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.offroad.game");


	}



	/// <summary>
	/// Resets timeScale for the same reason as Home, swaps the large banners for the small
	/// variants, raises the static Nextcheck for the next scene and loads the main menu.
	/// </summary>
	public void Next()
	{
		Time.timeScale = 1;

		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();

		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft_As_Small ();
		AdsManager.Instance.ShowAdmobLergeBannerAtBottomRight_As_Small ();
		Nextcheck = true;
		SceneManager.LoadScene ("Main Menu");
	}

	/// <summary>
	/// Pauses by setting timeScale to 0.00001, which also stalls LevelTimeDisplay: one displayed
	/// second would then take about 100000 real seconds.
	/// </summary>
	public void Paused()
	{
		Pause.SetActive (true);
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft ();

		//Add ads
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelcomplete);


		// Hides the other panels, the pause button and the controls so that only the pause panel
		// shows; Resume shows the button and controls again.
		complete.SetActive (false);
		COINCOMPLETE.SetActive (false);
		Sound.SetActive (false);
		Fail.SetActive (false);
		PauseBtn.SetActive (false);
		control.SetActive (false);
		Time.timeScale = .00001f ;
	}

	/// <summary>
	/// Returns to play: timeScale goes back to 1, the pause, complete and fail panels and the
	/// banners are hidden, and the pause button, sound and controls are shown.
	/// </summary>
	public void Resume()
	{
		COINCOMPLETE.SetActive (false);
		AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft ();

		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();

		Time.timeScale = 1;
		Pause.SetActive (false);
		Sound.SetActive (true);
		complete.SetActive (false);
		Fail.SetActive (false);
		PauseBtn.SetActive (true);
		control.SetActive (true);

	}

	/// <summary>
	/// Counts down one step per second of scaled time, writes MM:SS to TimeDisplay and raises
	/// TimeOver at zero; Update acts on that flag from the next frame.
	/// </summary>
	public IEnumerator LevelTimeDisplay(int time)
	{

		// minute starts as the whole minutes of the starting time and drops by one each time the
		// remaining seconds pass below a multiple of 60. For example, 190 gives minute 3; at 180
		// the display reads "03:00" and at 179 "02:59".
		int minute = time / 60;
		// A start value of 0 or less skips the loop, writes "00:00" and raises TimeOver at once.
		while (time > 0) {
			// Decrements before drawing, so the first text shown is one second below the start;
			// 190 first shows "03:09".
			time -= 1;
			if (time % 60 == 59) {
				minute -= 1;
			}
			if (time >= 60) {

				// time - (time / 60) * 60 is the seconds part, time % 60, and a value of 9 or less
				// gets a leading zero; with minute 2, 125 shows "02:05".
				if (time - ((time / 60) * 60) > 9) {
					// The fixed "0" gives two digits only for minutes 0 to 9, which covers every
					// start time Start sets (at most 250 s, minute 4).
					TimeDisplay.text = "0" + minute + ":" + (time - ((time / 60) * 60));
				} else {
					TimeDisplay.text = "0" + minute + ":0" + (time - ((time / 60) * 60));
				}
			} else {
				// Below 60 the whole value is the seconds, and minute has dropped to 0 at 59, so
				// 59 shows "00:59".
				if (time > 9) {
					TimeDisplay.text = "0" + minute + ":" + time;
				} else {
					TimeDisplay.text = "0" + minute + ":0" + time;
				}
			}

			// WaitForSeconds follows Time.timeScale, so the countdown all but stops while Paused
			// or an end screen has slowed time.
			yield return new WaitForSeconds (1);
		}

		TimeDisplay.text = "00:00";
		// TimeOver stays true until the scene reloads, which keeps the fail block in Update
		// running every frame.
		TimeOver = true;
	}

	/// <summary>
	/// Waits 3 seconds of scaled time, then turns off each pick and drop camera in its list,
	/// whichever of them Update turned on.
	/// </summary>
	IEnumerator camOff()
	{
		Car.checkCamPick = false;

		yield return new WaitForSeconds (3);

		lv1Pickcam.SetActive (false);
		lv1DropCam.SetActive (false);

		lvl2Pickcam.SetActive (false);
		lv12DropCam.SetActive (false);

		lv13Pickcam.SetActive (false);
		lv13DropCam.SetActive (false);

		lv14Pickcam.SetActive (false);
		lvl4DropCam.SetActive (false);
		lv15Pickcam.SetActive (false);
		lv15DropCam.SetActive (false);
		lv16Pickcam.SetActive (false);
		lv16DropCam.SetActive (false);
		lv17Pickcam.SetActive (false);
		lv17DropCam.SetActive (false);

		lv18Pickcam.SetActive (false);
		lv18DropCam.SetActive (false);

		lv19Pickcam.SetActive (false);
		lv19DropCam.SetActive (false);

		lv110Pickcam.SetActive (false);
		lv110DropCam.SetActive (false);

		lv111Pickcam.SetActive (false);
		lv111DropCam.SetActive (false);
				
		lv112Pickcam.SetActive (false);
		lv112DropCam.SetActive (false);

		lv113Pickcam.SetActive (false);
		lv113DropCam.SetActive (false);
		lv114Pickcam.SetActive (false);
		lv114Dropcam.SetActive (false);
		lv115Pickcam.SetActive (false);
		lv115DropCam.SetActive (false);
		lvl16Pickcam.SetActive (false);
		lvl17Pickcam.SetActive (false);
		lvl18Pickcam.SetActive (false);
		lvl19Pickcam.SetActive (false);
		lvl20Pickcam.SetActive (false);
				
	}
}
