using System;
using Xamarin.Forms;

namespace GuessNumber
{
    /// <summary>
    /// Facebook banner slot; the Android renderer shows the ad and hands its moments to these events.
    /// </summary>
    public class FacebookAdsControl : View
    {
        public enum FacebookAdSize { Height50, Height90, Size320x50, Interstitial }

        public string PlacementId { get; set; }

        public FacebookAdSize Size { get; set; }

        public event EventHandler Clicked, Loaded, Impression;

        public void OnClick() => Clicked?.Invoke(this, EventArgs.Empty);

        public void OnLoaded() => Loaded?.Invoke(this, EventArgs.Empty);

        public void OnImpression() => Impression?.Invoke(this, EventArgs.Empty);
    }
}
