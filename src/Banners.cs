  /*
   * Adds two StartApp banners, a standard one at the bottom and a 3D one at the top, and draws a
   * full-width Back button. Pressing that button or releasing Escape removes both banners and
   * loads scene 0.
   */
  using UnityEngine;
using SmartLocalization;
public  class Banners : MonoBehaviour {

	// Use this for initialization
	void  Start () {
        StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.STANDARD, StartApp.StartAppWrapper.BannerPosition.BOTTOM);
        StartApp.StartAppWrapper.addBanner(StartApp.StartAppWrapper.BannerType.THREED, StartApp.StartAppWrapper.BannerPosition.TOP);
		
	}
	
	void OnGUI () {

        int buttonHeight = Screen.height / 5;
        // The height is cut into fifths and the button fills the middle one: on a 1000-pixel-high
        // screen buttonHeight is 200 and the button spans y 400 to 600.
        Rect hotspot = new Rect(0, 2 * buttonHeight, Screen.width, buttonHeight);



        GUIStyle gs1 = new GUIStyle(GUI.skin.button);

        // The font scales with the shorter side in each orientation: a 720-wide portrait screen
        // gives size 60.
        if (Screen.orientation == ScreenOrientation.Portrait)
        {

            gs1.fontSize = Screen.width / 12;
        }
        else
        {

            gs1.fontSize = Screen.height / 12;
        }

        if (GUI.Button(hotspot,"Back",gs1) ||
            Input.GetKeyUp(KeyCode.Escape))
        {
            
			StartApp.StartAppWrapper.removeBanner(StartApp.StartAppWrapper.BannerPosition.TOP);
            StartApp.StartAppWrapper.removeBanner(StartApp.StartAppWrapper.BannerPosition.BOTTOM);
          Application.LoadLevel(0);
        }
	}
}
