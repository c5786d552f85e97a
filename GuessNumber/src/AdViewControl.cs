using Xamarin.Forms;

namespace GuessNumber.Controls
{
    /// <summary>
    /// AdMob banner slot; its unit and size are fixed in the Android renderer.
    /// </summary>
    public class AdViewControl : View
    {
    }
}
