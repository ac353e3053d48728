// Stand-in for the game's AdMob ads manager (no ad network here): it keeps each banner's state
// and counts the full-screen ads asked for.
using System.Collections.Generic;
using UnityEngine;

public enum AdsTypeAndDefaultSetting { levelcomplete }

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager ();
	public readonly Dictionary<string, string> banners = new Dictionary<string, string> ();
	public int fullScreenAds;

	void Banner (string where, string state) {
		banners[where] = state;
		Debug.Log ("AdMob: " + where + " banner " + state);
	}

	public void HideAdmobLargeBannerAtBottomLeft () {
		Banner ("bottom left", "hidden");
	}

	public void HideAdmobLargeBannerAtBottomRight () {
		Banner ("bottom right", "hidden");
	}

	public void ShowAdmobLargeBannerAtBottomLeft () {
		Banner ("bottom left", "large");
	}

	public void ShowAdmobLargeBannerAtBottomLeft_As_Small () {
		Banner ("bottom left", "small");
	}

	public void ShowAdmobLergeBannerAtBottomRight_As_Small () {
		Banner ("bottom right", "small");
	}

	public void ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting type) {
		fullScreenAds++;
		Debug.Log ("AdMob: full-screen " + type + " ad asked for (" + fullScreenAds + " so far)");
	}
}
