using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Shows the banner and the interstitial (full banner) for Variables.ADMOB_ID.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	private BannerView bannerView;

	private InterstitialAd interstitial;

	public void ShowBanner()
	{
		if (this.bannerView == null)
		{
			this.bannerView = new BannerView(Variables.ADMOB_ID, AdSize.Banner, AdPosition.Bottom);
			this.bannerView.LoadAd(new AdRequest.Builder().Build());
		}
		this.bannerView.Show();
	}

	public void ShowFullBanner()
	{
		this.RequestInterstitial();
		this.ShowInterstitial();
	}

	public void RequestInterstitial()
	{
		this.interstitial = new InterstitialAd(Variables.ADMOB_ID);
		this.interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	/// <summary>
	/// Shows the interstitial only once it has loaded.
	/// </summary>
	public void ShowInterstitial()
	{
		if (this.interstitial != null && this.interstitial.IsLoaded())
		{
			this.interstitial.Show();
		}
	}
}
