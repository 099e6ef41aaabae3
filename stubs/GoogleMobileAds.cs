// Plain stand-in for the Google Mobile Ads SDK (an ad service, not rebuilt). No ad network: an ad is loaded by LoadAd
// until shown or destroyed, and what the phone would show is a console line.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize(string appId) {}
		public static void SetiOSAppPauseOnBackground(bool pause) {}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public enum AdSize { Banner }
	public enum AdPosition { Bottom }
	public class Reward {}

	public class BannerView
	{
		readonly string place;

		public BannerView(string unitId, AdSize size, AdPosition position) => place = $"{size} at {position}";
		public void LoadAd(AdRequest request) => Console.WriteLine("ad: " + place);
		public void Destroy() => Console.WriteLine("ad: banner destroyed");
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string unitId) {}
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;
		public void Show() { loaded = false; Console.WriteLine("ad: interstitial shown"); }
		public void Destroy() { loaded = false; Console.WriteLine("ad: interstitial destroyed"); }
	}

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
		bool loaded;

		public EventHandler<Reward> OnAdRewarded;
		public void LoadAd(AdRequest request, string unitId) => loaded = true;
		public bool IsLoaded() => loaded;

		public void Show()
		{
			loaded = false;
			Console.WriteLine("ad: rewarded video shown");
			OnAdRewarded?.Invoke(this, new Reward());
		}
	}
}
