using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GuessNumber
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GuidePage : ContentPage
    {
        /// <summary>
        /// Rules screen; a tap fades the image over one second, then opens GamePlay modally.
        /// </summary>
        public GuidePage()
        {
            // Must run first, because it creates ImgLetGo and hooks up the tap handler that LetGo
            // relies on.
            InitializeComponent();
        }

        //Method for set action on Letgo Button
        async void LetGo()
        {
            //Animation
            await ImgLetGo.FadeTo(0, 1000);

            //Navigate to Gameplay
            await Navigation.PushModalAsync(new GamePlay());
        }

        //Fire event when letgo image tapped
        void ButtonLetgo_OnTapped(object sender, EventArgs e)
        {
            //Call method LetGo
            LetGo();
        }
    }
}
