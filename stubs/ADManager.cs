// Stand-in for the ad service, which can't be had here: it shows no ads. It keeps the names of the
// banners that are up and counts the interstitials, so a run can see them.
using System.Collections.Generic;

public static class ADManager {
	public static readonly HashSet<string> banners = new HashSet<string> ();
	public static int interstitials;

	public static void ShowNativeBanner_Large (int width, int height, int position, string name) {
		banners.Add (name);
	}

	public static void ShowNativeBanner_Large2 (int width, int height, int position, string name) {
		banners.Add (name);
	}

	public static void ShowNativeBanner_Small (int width, int height, int position, string name) {
		banners.Add (name);
	}

	public static void HideNativeBanner (string name) {
		banners.Remove (name);
	}

	public static void ShowInterstitial () {
		interstitials++;
	}

	public static void Paused () { }

	public static void BackPress () { }
}
