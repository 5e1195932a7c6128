/*
 * Interstitial ad contract: create from a unit id, load a request, report readiness through
 * IsLoaded, show, then destroy.
 */
using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();
        
        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
