/*
 * Chooses an ad view by runtime platform and appends it to the supplied StackLayout: a Facebook
 * banner on Android, nothing on iOS, and an empty AdControlView elsewhere.
 */
using Xamarin.Forms;

namespace GuessNumber
{
    public class Constant
    {

        /// <summary>
        /// Static and writable, so a value set before CheckDeviceOS runs is used by banners created
        /// afterwards.
        /// </summary>
        public static string FacebookBannerId = "YOUR_FACEBOOK_PLACEMENT_ID";

        /// <summary>
        /// Each call appends another child, so repeated calls add more ad views.
        /// </summary>
        public static void CheckDeviceOS(StackLayout StackQuangCao)
        {


            switch (Device.RuntimePlatform)
            {

                case Device.iOS:
                    break;
                case Device.Android:
                    // Fixed height of 50 matches the 320x50 banner size requested.
                    StackQuangCao.Children.Add(new FacebookAdsControl
                    {
                        HeightRequest = 50,
                        PlacementId = FacebookBannerId,
                        Size = FacebookAdsControl.FacebookAdSize.Size320x50,
                    });
                    break;
                default:
                    StackQuangCao.Children.Add(new AdControlView());
                    break;
            }

        }


    }
}
