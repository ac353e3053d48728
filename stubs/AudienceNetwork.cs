// Stand-in for the Audience Network ad SDK (no ad network here). LoadAd answers at once: with no
// placement id it calls the fail handler, else it serves a placeholder ad through the load handler.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace AudienceNetwork {

	public enum AdSize { BANNER_HEIGHT_50 }

	public static class AdSettings {
		public static void AddTestDevice (string deviceIdHash) {
			Debug.Log ("Audience Network: test device " + deviceIdHash);
		}
	}

	public class AdView : IDisposable {
		readonly string placementId;
		bool disposed;
		public Action AdViewDidLoad;
		public Action<string> AdViewDidFailWithError;
		public Action AdViewWillLogImpression;
		public Action AdViewDidClick;

		public AdView (string placementId, AdSize size) {
			this.placementId = placementId;
		}

		// Ties the banner to the object that owns it; nothing to do without an ad network.
		public void Register (GameObject owner) {
		}

		public void LoadAd () {
			if (string.IsNullOrEmpty (placementId)) {
				AdViewDidFailWithError ("no placement id");
				return;
			}
			Debug.Log ("Audience Network: banner " + placementId + " loaded");
			AdViewDidLoad ();
		}

		public void Show (double y) {
			Debug.Log ("Audience Network: banner " + placementId + " shown at " + y);
		}

		public void Dispose () {
			disposed = true;
			Debug.Log ("Audience Network: banner " + placementId + " disposed");
		}

		public static implicit operator bool (AdView ad) {
			return ad != null && !ad.disposed;
		}
	}

	public class NativeAd : IDisposable {
		readonly string placementId;
		bool disposed;
		public Action NativeAdDidLoad;
		public Action<string> NativeAdDidFailWithError;
		public Action NativeAdWillLogImpression;
		public Action NativeAdDidClick;
		public string Title, SocialContext, CallToAction, IconImageURL, CoverImageURL;
		public Sprite IconImage, CoverImage;

		public NativeAd (string placementId) {
			this.placementId = placementId;
		}

		// Marks which parts of the ad count as a click; nothing to do without an ad network.
		public void RegisterGameObjectForImpression (GameObject owner, Button[] clickable) {
		}

		public void LoadAd () {
			if (string.IsNullOrEmpty (placementId)) {
				NativeAdDidFailWithError ("no placement id");
				return;
			}
			Title = "Ad for " + placementId;
			SocialContext = "Sponsored: " + placementId;
			CallToAction = "Open " + placementId;
			IconImageURL = "placeholder:" + placementId + "/icon";
			CoverImageURL = "placeholder:" + placementId + "/cover";
			Debug.Log ("Audience Network: native ad " + placementId + " served");
			NativeAdDidLoad ();
		}

		public IEnumerator LoadIconImage (string url) {
			yield return null;
			IconImage = new Sprite { name = url };
		}

		public IEnumerator LoadCoverImage (string url) {
			yield return null;
			CoverImage = new Sprite { name = url };
		}

		public void Dispose () {
			disposed = true;
			Debug.Log ("Audience Network: native ad " + placementId + " disposed");
		}

		public static implicit operator bool (NativeAd ad) {
			return ad != null && !ad.disposed;
		}
	}
}
