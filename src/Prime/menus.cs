/*
 * A console menu offers prime, factor and common-factor calculations plus a license viewer. runit
 * calls menu to get one upper-case letter and hands control to factors, primes, common or
 * licenseinfo, each of which clears the screen, reads its own input and waits for Enter before
 * returning. All members are static and share no fields; the console is the only channel between
 * them. The same check on input, counting digit characters and comparing the count with the
 * length, appears in factors, primes and GetLong.
 */
using System;
using System.Collections.Generic;
using System.IO;
namespace Prime
{
    public class menus
    {
        /// <summary>
        /// Reads one whole number, lists every divisor between 1 and the number together with its
        /// cofactor, and reports whether the number is prime.
        /// </summary>
        public static void factors()
        {
            Console.Clear();
            int valid = 0;
            // The compiler cannot tell that the while loop runs at least once, so input needs a
            // value here; the loop replaces it before it is used.
            string input = "BLAHBLAHBLAH";
            while (valid == 0)
            {
                Console.Write("Please enter the number to factor, or see if it is prime: ");
                input = Console.ReadLine();
                int digits = 0;
                foreach (char character in input)
                {
                    // Only the ASCII digits 0 to 9 are counted, so a minus sign, space or decimal
                    // point leaves digits below input.Length.
                    if (character == '0' | character == '1' | character == '2' | character == '3' | character == '4' | character == '5' | character == '6' | character == '7' | character == '8' | character == '9')
                    {
                        digits++;
                    }
                }
                // For "12a", digits is 2 and Length is 3, so the input is rejected; an empty line
                // passes the count test (0 equals 0) and is caught by the Length check.
                if (digits != input.Length | input.Length == 0)
                {
                    Console.WriteLine("This system does not take any characters other than numbers\nand you can't leave it blank!\n");
                }
                else
                {
                    valid++;
                }
            }
            // A number of more than 19 digits, or of 19 digits above 9223372036854775807 (the
            // largest long), is turned away here, before Convert.ToInt64 sees it.
            if (input.Length > 18)
            {
                int firstDigit = Convert.ToInt16(input.Substring(0, 1));
                // & binds tighter than |, so this reads as (first digit 9 and above long.MaxValue)
                // or longer than 19. CompareOrdinal orders two 19-digit strings the same way as
                // their numeric values.
                if (firstDigit > 8 & string.CompareOrdinal(input, long.MaxValue.ToString()) > 0 | input.Length > 19)
                {
                    Console.WriteLine("This value is too large for the long int.");
                    Console.Read();
                    return;
                }
            }
            long number = Convert.ToInt64(input);
            int factorCount = 0;
            // Any answer other than n or N, a blank line included, goes on with the computation.
            if (number > 2000000)
            {
                // The estimate is number / 22222222 in whole seconds, so 44444444 reports 2
                // seconds and anything under 22222222 reports 0.
                Console.WriteLine("This computation will likely take a long time (approxamately " + number / 22222222 + " seconds)\n with such a large number. (on a 2.80 Ghz processor)\nContinue?\nY/N?");
                string answer = Console.ReadLine();
                if (answer == "n" | answer == "N") return;

            }
            Console.Write("\n-------------\n");
            for (long divisor = 2; divisor < number; divisor++)
            {
                // Each divisor is printed with its cofactor, so every pair shows up twice. 12
                // lists 2 (times 6), 3 (times 4), 4 (times 3) and 6 (times 2), which leaves
                // factorCount at 4.
                if (number % divisor == 0 && divisor != 0 && divisor != number)
                {
                    long cofactor = number / divisor;
     
                    Console.WriteLine(divisor + " (times " + cofactor + ") is a factor of " + number);
                    factorCount++;
                }
                // No divisor other than the number itself lies above half of it, so the scan stops
                // just past number / 2. For 12, number / 2 is 6, so 2 to 7 are tried and then the
                // loop ends.
                if (divisor > number / 2)
                {
                    break;
                }
            }
            // With no divisors found, 1 and the number itself are listed as its only factors.
            if (factorCount == 0 & number > 1) Console.WriteLine("1\n" + number);
            Console.Write("-------------\n");
            // For 4, only divisor 2 is found before the break at 3, so it reports 1 factor. 0 and
            // 1 never enter the loop and fall to the "not prime" branch.
            if (factorCount == 0 & number > 1)
            {
                Console.WriteLine("This number is prime!");
            }
            else if (number < 2)
            {
                Console.WriteLine("This number is not prime!");
            }
            else
            {
                Console.WriteLine(number + " has " + factorCount + " factors in addition to 1 and itself.");
            }
            Console.WriteLine("Press enter to continue...");
            Console.ReadLine();
            Console.Clear();
        }
        /// <summary>
        /// Redraws the logo and menu until the user enters one of P, F, C, L or E, in either case,
        /// and returns that letter upper-cased.
        /// </summary>
        public static char menu()
        {
            string input;
            char choice;
            while (true)
            {
                Console.Clear();
                JoFlash.Configuration.SetConsole("JoFlash Prime", 80, 500, 80, 25);
                JoFlash.LogosETC.printlogo();
                Console.Write("\nPlease choose:\n--------------\nP--Calculate primes up to a number\nF--Calculate the factors of a number\nC--Calculate common factors\nL--License\nE--Exit\n--------------\n\n");
                input = Console.ReadLine();
                input = input.ToUpper();
                // The inner loop keeps prompting until the upper-cased input equals one of the
                // five menu letters.
                while (input != "P" & input != "F" & input != "E" & input != "C" & input != "L")
                {
                    if (input == null)
                    {
                        break;
                    }
                    Console.Clear();
                    JoFlash.Configuration.SetConsole("JoFlash Prime", 80, 500, 80, 25);
                    JoFlash.LogosETC.printlogo();
                    Console.Write("Bad data. Try again.\nPlease type F, C, P, L or E\n");
                    input = Console.ReadLine();
                    input = input.ToUpper();
                    Console.Clear();
                }
                try
                {
                    // Convert.ToChar(string) accepts exactly one character and throws otherwise;
                    // the catch restarts the outer loop, which redraws the full menu.
                    choice = Convert.ToChar(input);
                }
                catch { continue; }
                break;
            }
            return choice;
        }
        /// <summary>
        /// Reads an upper bound and prints every prime from 2 up to and including it, testing each
        /// candidate by trial division.
        /// </summary>
        public static void primes()
        {
            Console.Clear();
            int valid = 0;
            string input = "BLAHBLAHBLAH";
            while (valid == 0)
            {
                Console.Write("Please enter the number up to which to find primes: ");
                input = Console.ReadLine();
                // The screen is cleared after every read, so an error message appears on a fresh
                // screen above the next prompt.
                Console.Clear();
                int digits = 0;
                foreach (char character in input)
                {
                    if (character == '0' | character == '1' | character == '2' | character == '3' | character == '4' | character == '5' | character == '6' | character == '7' | character == '8' | character == '9')
                    {
                        digits++;
                    }
                }
                if (digits != input.Length | input.Length == 0)
                {
                    Console.WriteLine("This system does not take any characters other than numbers\nand you can't leave it blank!\n");
                }
                else
                {
                    valid++;
                }
            }
            if (input.Length > 18)
            {
                int firstDigit = Convert.ToInt16(input.Substring(0, 1));
                if (firstDigit > 8 & string.CompareOrdinal(input, long.MaxValue.ToString()) > 0 | input.Length > 19)
                {
                    Console.WriteLine("This value is too large for the long int.");
                    Console.Read();
                    return;
                }
            }
            long number = Convert.ToInt64(input);
            // The warning threshold is lower than in factors because the work here grows with the
            // square of number, not linearly.
            if (number > 200000)
            {
                Console.WriteLine("This computation will likely take a long time (approxamately " + number / 11111111 + " seconds)\n with such a large number. (on a 2.80 Ghz processor)\nContinue?\nY/N?");
                string answer = Console.ReadLine();
                if (answer == "n" | answer == "N") return;
            }
            Console.Write("\n-------------\n");
            // candidate is an int and is compared with the long number on each pass.
            int candidate = 2;
            int divisors = 0;
            while (candidate <= number)
            {
                // Every divisor from 1 to candidate is tried, and only divisors other than 1 and
                // candidate itself are counted. Work grows with the square of number. 1 is not
                // prime, so candidate starts at 2, and number itself is tested too.
                for (int divisor = 1; divisor <= candidate; divisor++)
                {
                    if (candidate % divisor == 0 && divisor != candidate && divisor != 1)
                    {
                        divisors++;
                    }
                }
                if (divisors == 0) Console.WriteLine(candidate);
                candidate++;
                // The count is reset so that each candidate starts from zero divisors.
                divisors = 0;
            }
            Console.WriteLine("That's it! Press Enter.");
            Console.ReadLine();
            Console.Clear();

        }
        /// <summary>
        /// Shows the menu once, runs the chosen action and returns the chosen letter unchanged.
        /// </summary>
        public static char runit()
        {
            char choice = menu();
            switch (choice)
            {
                case 'C':
                    common();
                    break;
                case 'P':
                    primes();
                    break;
                // E starts no action here; the letter is simply returned.
                case 'E':
                    break;
                case 'L':
                    licenseinfo();
                    break;
                case 'F':
                    factors();
                    break;
                default:
                    Console.WriteLine("Error...");
                    Console.Read();
                    break;
            }
            return choice;
        }
        /// <summary>
        /// Offers the license notice and, on request, pages through gpl-3.0.txt from the current
        /// working directory.
        /// </summary>
        public static void licenseinfo()
        {
            Console.Clear();
            Console.WriteLine("This program is licensed under the GNU General Public License.\nInformation can be found at http://www.gnu.org/licenses/gpl.html\n\nPress [L --> Enter] to view the full text or [Enter] to return to the main menu.");
            // Only L, in either case after ToUpper, shows the full text; any other reply returns
            // straight away.
            string answer = Console.ReadLine().ToUpper();
            if (answer == "L")
            {
                try
                {
                    using StreamReader reader = new StreamReader(Path.Combine(Directory.GetCurrentDirectory(), "gpl-3.0.txt"));
                    string text = reader.ReadToEnd();
                    List<char> characters = new List<char>();
                    foreach (char character in text)
                    {
                        characters.Add(character);
                    }
                    // Removing carriage returns leaves CRLF text with bare \n, so each line prints
                    // one break and is counted once.
                    characters.RemoveAll(p => p == '\r');
                    int lineBreaks = 0;
                    foreach (char character in characters)
                    {
                        Console.Write(character);
                        if (character == '\n')
                        {
                            lineBreaks++;
                        }
                        // The text pauses after every 9 line breaks. Console.ReadLine takes the
                        // whole line, and E or e stops the listing.
                        if (lineBreaks >= 9)
                        {
                            Console.WriteLine("\nPress [Enter] to continue or type E to quit.");
                            string quit = Console.ReadLine();
                            if (quit == "E" | quit == "e")
                            {
                                break;
                            }
                            lineBreaks = 0;
                        }
                        // The 10 ms pause per character makes the text scroll visibly instead of
                        // appearing all at once.
                        System.Threading.Thread.Sleep(10);
                    }
                    Console.WriteLine("\n--------------------------------\nPress [Enter] to continue");
                    Console.ReadLine();
                }
                catch
                {
                    // Any exception raised while opening, reading or printing the file lands here,
                    // not only a missing file.
                    Console.WriteLine("gpl-3.0.txt not found!\nPress [Enter]");
                    Console.Read();
                }

            }
        }
        /// <summary>
        /// Reads two values and prints the factors above 1 that they share.
        /// </summary>
        public static void common()
        {
            Console.Clear();
            long first;
            while (true)
            {
                Console.WriteLine("Enter Value #1");
                // GetLong converts only strings of digits, so a real value is never negative and
                // -1 can safely signal bad input.
                first = GetLong();
                if (first == -1)
                {
                    Console.WriteLine("Bad value. Try again");
                }
                else
                {
                    break;
                }
            }
            Console.Clear();
            long second;
            while (true)
            {
                Console.WriteLine("Enter Value #2");
                second = GetLong();
                if (second == -1)
                {
                    Console.WriteLine("Bad value. Try again");
                }
                else
                {
                    break;
                }
            }
            // For 12 and 18 the sets are {2, 3, 4, 6, 12} and {2, 3, 6, 9, 18}, which leaves {2,
            // 3, 6} after the intersection.
            var firstFactors = CalculateNon1Factors(first);
            var secondFactors = CalculateNon1Factors(second);
            // IntersectWith changes firstFactors in place, so from here on it holds only the
            // factors shared by both values.
            firstFactors.IntersectWith(secondFactors);
            Console.WriteLine("----------");
            // HashSet enumeration order is not defined, so the shared factors may not print in
            // ascending order.
            foreach (long factor in firstFactors)
            {
                Console.WriteLine(factor);
            }
            // A value of 0 or 1 gives an empty set, so such input always reaches the "no common
            // factors" message.
            if (firstFactors.Count != 0)
            {
                if (firstFactors.Count > 1)
                {
                    Console.WriteLine("----------\nThere's the common factors of " + first + " and " + second + ".");
                }
                else
                {
                    Console.WriteLine("----------\nThat's the common factor of " + first + " and " + second + ".");
                }
            }
            else Console.WriteLine("----------\nThese numbers have no common factors other than 1");
            Console.ReadLine();
        }
        /// <summary>
        /// Holds the divisors of Factee from 2 up to just past half of it, and Factee itself, so 12
        /// gives {2, 3, 4, 6, 12} and 3 gives {3}. 1 and 0 give an empty set.
        /// </summary>
        public static HashSet<long> CalculateNon1Factors(long Factee)
        {
            // For 2, the loop adds 2 and then the final step adds it again; the set keeps a single
            // copy.
            HashSet<long> factors = new HashSet<long>();
            // Factee % 1 is always 0, but divisor 1 is skipped by the inner check. For 0 or a
            // negative Factee the condition fails at once, so those give an empty set.
            for (long divisor = 1; divisor < Factee + 1; divisor++)
            {
                if (Factee % divisor == 0)
                {
                    if (divisor != 1)
                    {
                        factors.Add(divisor);
                    }
                }
                // This stops the scan once divisor passes Factee / 2, because no proper divisor
                // lies above that.
                if (divisor > Factee / 2)
                {
                    break;
                }
            }
            // The scan stops before Factee, which divides itself and is a common factor too.
            if (Factee > 1) factors.Add(Factee);
            return factors;
        }
        /// <summary>
        /// Reads one line and returns its value, or -1 if the line is empty, holds a non-digit
        /// character or is longer than 11 characters.
        /// </summary>
        public static long GetLong()
        {
            int digits = 0;

            string input = Console.ReadLine();
            foreach (char character in input)
            {
                if (character == '0' | character == '1' | character == '2' | character == '3' | character == '4' | character == '5' | character == '6' | character == '7' | character == '8' | character == '9')
                {
                    digits++;
                }
            }
            if (digits != input.Length | input.Length == 0)
            {
                return -1;
            }
            // At most 11 digits allows values up to 99999999999, far below long.MaxValue, so
            // Convert.ToInt64 cannot overflow here.
            if (input.Length > 11)
            {
                return -1;
            }
            else
            {
                return Convert.ToInt64(input);
            }
        }
    }
}
