/*
 * Empty Xamarin.Forms view that CheckDeviceOS adds on platforms other than iOS and Android.
 */
using Xamarin.Forms;

namespace GuessNumber
{
    public class AdControlView : View
    {

        public AdControlView()
        {
        }
    }
}
