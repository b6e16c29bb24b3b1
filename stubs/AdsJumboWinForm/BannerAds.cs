// Stand-in for the ad service's AdsJumboWinForm assembly, which cannot be had here: a blank
// control that shows no ad.
namespace AdsJumboWinForm
{
    public class BannerAds : System.Windows.Controls.UserControl
    {
        public void ShowAd(int width, int height, string appId)
        {
        }
    }
}
