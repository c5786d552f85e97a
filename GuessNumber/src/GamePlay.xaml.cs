/*
 * Runs one round of a number-guessing game. Each page instance draws its secret number, 0 to 500,
 * from the shared static Random when it is constructed, so replacing Random beforehand fixes the
 * number. Each click of the guess button parses the entry and then either wins, counts down one
 * wrong guess, or reports a loss. Winning and losing both disable the button.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GuessNumber
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GamePlay : ContentPage
    {
        //Where the Brain picks its numbers
        public static Random Random = new Random();

        //The Brain's number, 0 to 500
        readonly int number = Random.Next(0, 501);

        /// <summary>
        /// Seven wrong guesses are allowed. The decrement comes before the zero test, so the
        /// seventh wrong guess ends the game.
        /// </summary>
        int wrongGuessesLeft = 7;

        public GamePlay()
        {
            InitializeComponent();
        }

        //Fire event when guess button clicked
        void ButtonGuess_OnClicked(object sender, EventArgs e)
        {
            //No number counts for nothing
            if (!int.TryParse(EntryNumber.Text, out int guess))
            {
                LblHint.Text = "That is not a number";
                return;
            }

            if (guess == number)
            {
                LblHint.Text = "You win! The number is " + number;
                ButtonGuess.IsEnabled = false;
            }
            else if (--wrongGuessesLeft == 0)
            {
                LblHint.Text = "You lose! The number was " + number;
                ButtonGuess.IsEnabled = false;
            }
            else
            {
                // Example: with the number 200 and 7 guesses left, a guess of 150 shows "Bigger, 6
                // wrong guesses left".
                LblHint.Text = (guess < number ? "Bigger" : "Smaller") + ", " + wrongGuessesLeft + " wrong guesses left";
            }
        }
    }
}
