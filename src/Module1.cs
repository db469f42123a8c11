using System;
using Microsoft.VisualBasic.CompilerServices;

[StandardModule]
sealed class Module1
{
    private static int prime;
    private static int i;
    private static int seven;
    private static int five;
    private static int three;
    private static int two;
    private static int t1;
    private static int t2;
    private static int t3;
    private static int t4;

    [STAThread]
    static public void Main()
    {
        i = 2;
        do
        {
            two = i % 2;
            three = i % 3;
            five = i % 5;
            seven = i % 7;
            // Reset each pass, or a flag set for an earlier number would stay 1.
            t1 = 0;
            t2 = 0;
            t3 = 0;
            t4 = 0;
            // 2, 3, 5 and 7 divide themselves and so fail the test below; they are printed here,
            // once each.
            if (i == 2)
            {
                prime = 2;
                PrintPrime();
            }
            if (i == 3)
            {
                prime = 3;
                PrintPrime();
            }
            if (i == 5)
            {
                prime = 5;
                PrintPrime();
            }
            if (i == 7)
            {
                prime = 7;
                PrintPrime();
            }
            if (two > 0) t1 = 1;
            if (three > 0) t2 = 1;
            if (five > 0) t3 = 1;
            if (seven > 0) t4 = 1;
            // A composite that 2, 3, 5 and 7 leave whole, such as 121, has a factor from 11 up to
            // its square root; that clears t1.
            for (int d = 11; d * d <= i; d++) if (i % d == 0) t1 = 0;
            // True only when no number from 2 up to its square root divides i; 11 leaves 1, 2,
            // 1, 4, so every flag is 1.
            if (t1 == t2 & t3 == t4 & t2 == t3 & t1 == 1)
            {
                prime = i;
                PrintPrime();
            }
            i++;
        }
        while (i <= 1000);
    }

    static public void PrintPrime()
    {
        Console.WriteLine(prime);
        Console.ReadLine();
    }
}
