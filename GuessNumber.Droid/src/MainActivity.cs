/*
 * Starts the Xamarin.Forms app on Android and supplies native renderers for two shared ad
 * controls. The assembly attributes map each shared control type to its renderer. Forms calls
 * OnElementChanged when an element is attached, and each renderer then builds a native ad view,
 * starts loading it and installs it as the native control. The Facebook renderer passes ad events
 * back to its shared control and broadcasts error text through MessagingCenter. The Google ad
 * renderer builds a single view from fixed field values.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Widget;
using Android.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform;
using System;
using Xamarin.Facebook.Ads;
using Android.Content;

[assembly: ExportRenderer (typeof(GuessNumber.FacebookAdsControl), typeof(GuessNumber.Droid.FacebookAdsRenderer))]
[assembly: ExportRenderer (typeof(GuessNumber.Controls.AdViewControl),typeof(GuessNumber.Droid.AdViewRenderer))]

namespace GuessNumber.Droid
{
    /// <summary>
    /// Declaring screen size and orientation changes means rotation does not recreate the activity,
    /// so the Forms app is not loaded again.
    /// </summary>
    [Activity(Label = "Guess Number", Icon = "@drawable/icon", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // The tab bar and toolbar layouts are assigned before base.OnCreate so that the base
            // activity can use them.
            TabLayoutResource = Resource.Layout.Tabbar;
            ToolbarResource = Resource.Layout.Toolbar;
            
            base.OnCreate(bundle);
            // Forms must be initialized before LoadApplication builds App.
            Forms.Init(this, bundle);
            
            LoadApplication(new App());
        }
    }

    [Obsolete]
    public class FacebookAdsRenderer : ViewRenderer
    {
        protected FacebookAdsControl AdControl => Element as FacebookAdsControl;

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
        {
            base.OnElementChanged(e);

            // A native view is built only on first attach; a replaced element or a detached
            // renderer leaves the existing state as it is.
            if (e.OldElement != null || Element == null)
                return;

            SetNativeControl();
        }

        void SetNativeControl()
        {
            try
            {
                // If the element is not a FacebookAdsControl, AdControl is null and the exception
                // is caught below, so nothing is shown beyond a console log.
                var adView = new Xamarin.Facebook.Ads.AdView(Context, AdControl.PlacementId, GetAdSize(AdControl.Size))
                {
                    LayoutParameters = new ViewGroup.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent)
                };
                adView.LoadAd();

                // The click, loaded and impression events are passed to the shared control so
                // Forms code can react to them.
                adView.Click += delegate {
                    AdControl.OnClick();
                };
                adView.AdLoaded += delegate {
                    AdControl.OnLoaded();
                };
                adView.LoggingImpression += delegate {
                    AdControl.OnImpression();
                };
                adView.Error += AdView_Error;

                SetNativeControl(adView);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine("LOAD ADS ERROR: " + ex.Message);
            }
        }

        void AdView_Error(object sender, Xamarin.Facebook.Ads.ErrorEventArgs e)
        {
            System.Console.WriteLine("LOAD ADS ERROR: " + e.P1.ErrorMessage);
            // Subscribers to the "FacebookAds" message receive the error text, with this renderer
            // as the sender.
            MessagingCenter.Send<object, string>(this, "FacebookAds", e.P1.ErrorMessage);
        }

        Xamarin.Facebook.Ads.AdSize GetAdSize(FacebookAdsControl.FacebookAdSize size)
        {
            switch (size)
            {
                case FacebookAdsControl.FacebookAdSize.Height50:
                    return Xamarin.Facebook.Ads.AdSize.BannerHeight50;
                case FacebookAdsControl.FacebookAdSize.Height90:
                    return Xamarin.Facebook.Ads.AdSize.BannerHeight90;
                case FacebookAdsControl.FacebookAdSize.Size320x50:
                    return Xamarin.Facebook.Ads.AdSize.Banner32050;
                case FacebookAdsControl.FacebookAdSize.Interstitial:
                    return Xamarin.Facebook.Ads.AdSize.Interstitial;
                // Any size value not listed above, including new enum members, falls back to the
                // 250-high rectangle.
                default:
                    return Xamarin.Facebook.Ads.AdSize.RectangleHeight250;
            }
        }

    }

    public class AdViewRenderer : ViewRenderer
    {
        /// <summary>
        /// Cached so that CreateNativeAdControl returns the same view on later calls instead of
        /// building and loading a second one.
        /// </summary>
        private Android.Gms.Ads.AdView adView;

        private Android.Gms.Ads.AdView CreateNativeAdControl()
        {
            if (adView != null)
                return adView;

            adView = new Android.Gms.Ads.AdView(Xamarin.Forms.Forms.Context);

            adView.AdSize = adSize;
            adView.AdUnitId = adUnitId;

            adView.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

            adView.LoadAd(new AdRequest.Builder().Build());

            return adView;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.View> e)
        {
            base.OnElementChanged(e);

            // Creates the ad only when no native control exists yet, so a repeated element change
            // keeps the current ad.
            if (Control == null)
            {
                SetNativeControl(CreateNativeAdControl());
            }
        }



        /// <summary>
        /// These values are set on the view when it is created, so every instance of this renderer
        /// uses the same unit id and banner size.
        /// </summary>
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        Android.Gms.Ads.AdSize adSize = Android.Gms.Ads.AdSize.Banner;
    }
}
