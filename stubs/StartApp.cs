// Stand-in for the StartApp ad SDK (no ad network here): it keeps which banner shows where.
using System.Collections.Generic;
using UnityEngine;

namespace StartApp {

	public static class StartAppWrapper {
		public enum BannerType { STANDARD, THREED }
		public enum BannerPosition { BOTTOM, TOP }

		public static readonly Dictionary<BannerPosition, BannerType> shown = new Dictionary<BannerPosition, BannerType> ();

		public static void addBanner (BannerType type, BannerPosition position) {
			shown[position] = type;
			Debug.Log ("StartApp: " + type + " banner shown at the " + position);
		}

		public static void removeBanner (BannerPosition position) {
			if (shown.Remove (position)) {
				Debug.Log ("StartApp: banner at the " + position + " removed");
			}
		}
	}
}
