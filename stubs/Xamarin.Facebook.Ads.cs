// Stand-in for Facebook Audience Network (Xamarin.Facebook.Ads): no ad server is reached; a banner that loads is blank.
using System;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace Xamarin.Facebook.Ads
{
    public enum AdSize { BannerHeight50, BannerHeight90, Banner32050, Interstitial, RectangleHeight250 }

    public class AdError
    {
        public AdError(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage { get; }
    }

    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(AdError p1)
        {
            P1 = p1;
        }

        public AdError P1 { get; }
    }

    public class AdView : global::Android.Views.View
    {
        public AdView(global::Android.Content.Context context, string placementId, AdSize adSize) : base(context)
        {
            PlacementId = placementId;
            Size = adSize;
        }

        public string PlacementId { get; }
        public AdSize Size { get; }
        public event EventHandler AdLoaded, LoggingImpression;
        public event EventHandler<ErrorEventArgs> Error;

        // The answer comes later, on the main thread.
        public void LoadAd() => Device.BeginInvokeOnMainThread(() =>
        {
            // Only the form of the id is checked here. Audience Network asks its server instead,
            // which can also fail for a well-formed id.
            if (!Regex.IsMatch(PlacementId ?? "", @"^\d+_\d+\z"))
            {
                Error?.Invoke(this, new ErrorEventArgs(new AdError("Invalid placement id: " + PlacementId)));
                return;
            }
            AdLoaded?.Invoke(this, EventArgs.Empty);
            LoggingImpression?.Invoke(this, EventArgs.Empty);
        });
    }
}
