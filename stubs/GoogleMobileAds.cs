// Stand-in for Google Mobile Ads, an ad service: banner and interstitial run through the client
// interfaces of src/GoogleMobileAds/Common, and the one client here logs each call. An
// interstitial is loaded after LoadAd and no longer once it has shown.
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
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
		private readonly IGoogleMobileAdsBannerClient client = new GoogleMobileAdsClient();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request) => this.client.LoadAd(request);

		public void Show() => this.client.ShowBannerView();
	}

	public class InterstitialAd
	{
		private readonly IGoogleMobileAdsInterstitialClient client = new GoogleMobileAdsClient();

		public InterstitialAd(string adUnitId)
		{
			this.client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request) => this.client.LoadAd(request);

		public bool IsLoaded() => this.client.IsLoaded();

		public void Show() => this.client.ShowInterstitial();
	}
}

namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;

	internal class GoogleMobileAdsClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		private bool loaded;

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) => Debug.Log("Ads: create banner " + adUnitId + " " + position);

		public void CreateInterstitialAd(string adUnitId) => Debug.Log("Ads: create interstitial " + adUnitId);

		public void LoadAd(AdRequest request)
		{
			// Loaded at once in this stub, so IsLoaded is true right after LoadAd; the Google
			// Mobile Ads SDK loads over the network and reports it later.
			this.loaded = true;
			Debug.Log("Ads: load");
		}

		public bool IsLoaded() => this.loaded;

		public void ShowBannerView() => Debug.Log("Ads: show banner");

		public void HideBannerView() => Debug.Log("Ads: hide banner");

		public void DestroyBannerView() => Debug.Log("Ads: destroy banner");

		public void ShowInterstitial()
		{
			this.loaded = false;
			Debug.Log("Ads: show interstitial");
		}

		public void DestroyInterstitial() => Debug.Log("Ads: destroy interstitial");
	}
}
