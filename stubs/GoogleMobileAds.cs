// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no network and no ad content.
// An ad loads at once; showing a loaded ad counts it in Engine.events.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class BannerView
	{
		string id;
		bool loaded;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { id = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = true; }

		public void Show()
		{
			if (loaded)
				Engine.events.Add("ad shown: banner " + id);
		}

		public void Hide() { Engine.events.Add("ad hidden: banner " + id); }
	}

	// A destroyed interstitial loads and shows no more.
	public class InterstitialAd
	{
		string id;
		bool loaded, destroyed;

		public InterstitialAd(string adUnitId) { id = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = !destroyed; }
		public bool IsLoaded() => loaded;

		public void Show()
		{
			if (loaded)
				Engine.events.Add("ad shown: interstitial " + id);
		}

		public void Destroy()
		{
			destroyed = true;
			loaded = false;
		}
	}
}
