/*
 * Platform-independent banner ad contract: create from unit id, size and position, then load a
 * request, show or hide, and destroy.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, GoogleMobileAds.Api.AdPosition position);

        void LoadAd(AdRequest request);
        
        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
