/*
 * Two-value enum choosing top or bottom placement for banner creation.
 */
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    public enum AdPosition
    {
        Top,Bottom
    };
}
