// Stands in for the MoPub ad service, which is not rebuilt: it shows no ad. Each call writes one line
// `[ad] ...` naming the call and the ad unit.
using System;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds {
	public const string _bannerAdUnitId = "banner-unit";
	public const string _interstitialOnGpEndId = "gameplay-end-unit";
	public const string _interstitialOnSelectionId = "selection-unit";
	public const string _interstitialOnGpExitId = "exit-unit";
	static string banner;

	public static void initBanner(string adUnitId, MoPubAdPosition position) {
		banner = adUnitId;
		Console.WriteLine($"[ad] initBanner {adUnitId} {position}");
	}

	public static void loadAd(string adUnitId) => Console.WriteLine("[ad] loadAd " + adUnitId);

	public static void showAd(string adUnitId) => Console.WriteLine("[ad] showAd " + adUnitId);

	public static void showBanner() => Console.WriteLine("[ad] showBanner " + banner);

	public static void hideBanner() => Console.WriteLine("[ad] hideBanner " + banner);
}
