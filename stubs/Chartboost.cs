// A plain stand-in for the Chartboost ad service, not the service: only the members that
// src/UIScript.cs calls. Ads are kept in memory, one a location; no network, nothing is shown.
using System.Collections.Generic;

namespace ChartboostSDK {
	public class CBLocation {
		public static readonly CBLocation Default = new CBLocation ();
	}

	public static class Chartboost {
		static readonly HashSet<CBLocation> ready = new HashSet<CBLocation> ();

		public static bool hasInterstitial (CBLocation location) { return ready.Contains (location); }
		public static void cacheInterstitial (CBLocation location) { ready.Add (location); }
		// Showing an ad uses it up
		public static void showInterstitial (CBLocation location) { ready.Remove (location); }
	}
}
