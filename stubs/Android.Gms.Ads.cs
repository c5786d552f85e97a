// Stand-in for Google Mobile Ads (Android.Gms.Ads): no ad server is reached; the banner is blank.
namespace Android.Gms.Ads
{
    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdView : Views.View
    {
        public AdView(Content.Context context) : base(context)
        {
        }

        public AdSize AdSize { get; set; }
        public string AdUnitId { get; set; }

        // The request of the last LoadAd.
        public AdRequest Request { get; private set; }

        public void LoadAd(AdRequest request) => Request = request;
    }
}
