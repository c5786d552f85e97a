/*
 * Sets the app's first screen to a new MainPage when the app is constructed.
 */
using Xamarin.Forms;

namespace GuessNumber
{
    public class App : Application
    {
        public App()
        {
            MainPage = new MainPage();
        }
    }
}
