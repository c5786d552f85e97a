/*
 * Drives the app through the stubbed Android launch. Each test calls Activity.Launch, which runs
 * the MainLauncher activity's OnCreate and any queued main-thread work. The tests then find views
 * by their XAML names. They check the Facebook and AdMob renderers, the path from the main page
 * through the rules page to the game, and the game's hints.
 */
using System;
using System.Linq;
using Android.App;
using GuessNumber;
using GuessNumber.Controls;
using GuessNumber.Droid;
using Xamarin.Forms;
using Xunit;
using FacebookAdSize = GuessNumber.FacebookAdsControl.FacebookAdSize;
using NativeSize = Xamarin.Facebook.Ads.AdSize;

// Forms keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AppTests
{
    [Fact]
    public void LaunchShowsMainPageWithFacebookBannerWhoseErrorReachesSharedCode()
    {
        string error = null;
        // The renderer's error for the placeholder placement id must be published as the
        // "FacebookAds" message. That id fails the stub's digits_digits check.
        MessagingCenter.Subscribe<object, string>(this, "FacebookAds", (sender, message) => error = message);

        Activity.Launch();

        var page = Assert.IsType<MainPage>(Application.Current.MainPage);
        // The stack named StackQuangCao must hold exactly one child, the Facebook control.
        var ad = Assert.IsType<FacebookAdsControl>(page.FindByName<StackLayout>("StackQuangCao").Children.Single());
        Assert.Equal(FacebookAdSize.Size320x50, ad.Size);
        Assert.Equal("YOUR_FACEBOOK_PLACEMENT_ID", ad.PlacementId);
        // Contains is used because the stub's message is "Invalid placement id: " followed by the
        // id.
        Assert.Contains("YOUR_FACEBOOK_PLACEMENT_ID", error);
    }

    /// <summary>
    /// The last case, the undefined value 99, expects the renderer to fall back to
    /// RectangleHeight250.
    /// </summary>
    [Theory]
    [InlineData(FacebookAdSize.Height50, NativeSize.BannerHeight50)]
    [InlineData(FacebookAdSize.Height90, NativeSize.BannerHeight90)]
    [InlineData(FacebookAdSize.Size320x50, NativeSize.Banner32050)]
    [InlineData(FacebookAdSize.Interstitial, NativeSize.Interstitial)]
    [InlineData((FacebookAdSize)99, NativeSize.RectangleHeight250)]
    public void FacebookRendererLoadsBannerOfMappedSizeAndHandsOnItsMoments(FacebookAdSize size, NativeSize expected)
    {
        Activity.Launch();
        // "123_456" matches the stub's digits_underscore_digits pattern, so loading succeeds
        // instead of raising Error.
        var control = new FacebookAdsControl { PlacementId = "123_456", Size = size };
        string moments = "";
        control.Loaded += delegate { moments += "loaded "; };
        control.Impression += delegate { moments += "impression "; };
        control.Clicked += delegate { moments += "click"; };

        var renderer = new FacebookAdsRenderer();
        renderer.SetElement(control);
        var banner = Assert.IsType<Xamarin.Facebook.Ads.AdView>(renderer.Control);
        Assert.Equal(expected, banner.Size);
        // Nothing has fired yet, because the stub's LoadAd only queues its answer on the main
        // thread.
        Assert.Equal("", moments);

        // Running the queue fires AdLoaded and then LoggingImpression, which the renderer must
        // forward in that order. PerformClick then raises the native Click, which must reach
        // Clicked.
        Activity.RunMainThread();
        banner.PerformClick();
        Assert.Equal("loaded impression click", moments);
    }

    [Fact]
    public void AdMobRendererBuildsOneFixedBannerAndAsksForAnAd()
    {
        Activity.Launch();
        var renderer = new AdViewRenderer();
        renderer.SetElement(new AdViewControl());
        var banner = Assert.IsType<Android.Gms.Ads.AdView>(renderer.Control);
        Assert.Equal("ca-app-pub-0000000000000000/0000000000", banner.AdUnitId);
        Assert.Same(Android.Gms.Ads.AdSize.Banner, banner.AdSize);
        Assert.NotNull(banner.Request);

        // A second SetElement must keep the native banner built the first time rather than make
        // another.
        renderer.SetElement(new AdViewControl());
        Assert.Same(banner, renderer.Control);
    }

    /// <summary>
    /// Fires the view's tap recognizer as a tap would. Single throws unless there is exactly one.
    /// </summary>
    static void Tap(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view);

    [Fact]
    public void PlayNowThenLetGoOpenRulesThenGame()
    {
        Activity.Launch();
        var main = (MainPage)Application.Current.MainPage;
        Tap(main.FindByName<Image>("ImgPlayNow"));
        // These are the animations' end values. The stub's ticker makes each animation jump to its
        // end, so no waiting is needed.
        Assert.Equal(-1000, main.FindByName<Image>("ImgGuessNumber").TranslationY);
        Assert.Equal(0, main.FindByName<Image>("ImgPlayNow").Opacity);

        // The play tap must leave the rules page on top of the modal stack.
        var letGo = Assert.IsType<GuidePage>(main.Navigation.ModalStack.Last()).FindByName<Image>("ImgLetGo");
        Tap(letGo);
        Assert.Equal(0, letGo.Opacity);
        Assert.IsType<GamePlay>(main.Navigation.ModalStack.Last());
    }

    /// <summary>
    /// Types the value, clicks the guess button and returns the hint that the click leaves.
    /// </summary>
    static string Guess(GamePlay game, object number)
    {
        game.FindByName<Entry>("EntryNumber").Text = number.ToString();
        game.FindByName<Button>("ButtonGuess").SendClicked();
        return game.FindByName<Label>("LblHint").Text;
    }

    [Fact]
    public void GameSaysBiggerOrSmallerAndEndsInWinOrLossOnTheSeventhWrongGuess()
    {
        Activity.Launch();
        // Random(7) always yields the same sequence. This call therefore predicts the number each
        // game draws when GamePlay.Random is set to a fresh Random(7) just before construction.
        int number = new Random(7).Next(0, 501);
        GamePlay.Random = new Random(7);
        var won = new GamePlay();
        // Reseeded so the second game draws the same number as the first.
        GamePlay.Random = new Random(7);
        var lost = new GamePlay();

        Assert.Equal("That is not a number", Guess(won, "abc"));
        // The non-number above cost no guess, so the first wrong guess leaves 6.
        Assert.Equal("Bigger, 6 wrong guesses left", Guess(won, number - 1));
        Assert.Equal("Smaller, 5 wrong guesses left", Guess(won, number + 1));
        Assert.Equal("You win! The number is " + number, Guess(won, number));
        // -1 is below every possible number. Six misses leave one guess, and the seventh ends the
        // game.
        for (int i = 0; i < 6; i++)
            Guess(lost, -1);
        Assert.Equal("You lose! The number was " + number, Guess(lost, -1));
        Assert.All(new[] { won, lost }, game => Assert.False(game.FindByName<Button>("ButtonGuess").IsEnabled));
    }
}
