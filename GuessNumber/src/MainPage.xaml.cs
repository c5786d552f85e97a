/*
 * Start page whose play button runs two one-second animations at once, then opens the guide page
 * modally once both have finished.
 */
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace GuessNumber
{
	public partial class MainPage : ContentPage
	{
		public MainPage()
		{
			InitializeComponent();
			Constant.CheckDeviceOS(StackQuangCao);
			// Subscribing after InitializeComponent means PlayNowButton already exists.
			PlayNowButton.Tapped += PlayNowButton_Tapped;
		}

		async void PlayNowButton_Tapped(object sender, System.EventArgs e)
		{
			await Task.WhenAll(
				ImgGuessNumber.TranslateTo(0, -1000, 1000), 
				ImgPlayNow.FadeTo(0, 1000)		
			);
			await Navigation.PushModalAsync(new GuidePage());
		}
	}
}
