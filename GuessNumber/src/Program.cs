/*
 * Entry point that calls GuessNumber's an, ao and am in that order, then
 * PABCSystem_implementation______.ai last.
 */
namespace GuessNumber
{
	public class Program
	{
		public static void Main()
		{
			GuessNumber.an();
			GuessNumber.ao();
			GuessNumber.am();
			PABCSystem_implementation______.PABCSystem_implementation______.ai();
		}

	}
}
