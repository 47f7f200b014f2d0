// Stand-in for Prime31's AdMob plug-in (not its code). No ad service here: it prints what it does,
// loads every request at once (raising the received event), keeps whether the banner is shown,
// and shows an interstitial only when one is loaded and not yet shown.
using System;

namespace Prime31 {

	public enum AdMobAndroidAd { smartBanner }

	public enum AdMobAdPlacement { BottomCenter }

	public static class AdMobAndroid {
		public static bool bannerShown;
		static bool interstitialReady;

		public static void createBanner(string publisherId, AdMobAndroidAd type, AdMobAdPlacement placement) {
			Console.WriteLine("AdMob: banner " + type + " at " + placement);
			bannerShown = true;
			AdMobAndroidManager.OnReceivedAd();
		}

		public static void hideBanner(bool shouldHide) {
			bannerShown = !shouldHide;
		}

		public static void requestInterstital(string unitId) {
			Console.WriteLine("AdMob: interstitial loaded");
			interstitialReady = true;
			AdMobAndroidManager.OnInterstitialReceived();
		}

		public static bool isInterstitalReady() {
			return interstitialReady;
		}

		public static void displayInterstital() {
			if (!interstitialReady) return;
			interstitialReady = false;
			Console.WriteLine("AdMob: interstitial shown");
		}
	}

	public static class AdMobAndroidManager {
		public static event Action receivedAdEvent;
		public static event Action<string> failedToReceiveAdEvent;
		public static event Action interstitialReceivedAdEvent;
		public static event Action<string> interstitialFailedToReceiveAdEvent;

		internal static void OnReceivedAd() {
			if (receivedAdEvent != null) receivedAdEvent();
		}

		internal static void OnInterstitialReceived() {
			if (interstitialReceivedAdEvent != null) interstitialReceivedAdEvent();
		}
	}
}
