using System;
using Microsoft.VisualBasic.CompilerServices;

[StandardModule]
sealed class Module1
{
    private static int spam;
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
    private static int remainder = 0;

    [STAThread]
    static public void Main()
    {
        i = 2;
        do
        {
            spam = i;
            two = spam % 2;
            three = spam % 3;
            five = spam % 5;
            seven = spam % 7;
            // Reset each pass, or a flag set for an earlier number would stay 1.
            t1 = 0;
            t2 = 0;
            t3 = 0;
            t4 = 0;
            // 2, 3, 5 and 7 divide themselves and so fail the test below; they are printed here,
            // once each.
            if (spam == 2)
            {
                prime = 2;
                Module2();
            }
            if (spam == 3)
            {
                prime = 3;
                Module2();
            }
            if (spam == 5)
            {
                prime = 5;
                Module2();
            }
            if (spam == 7)
            {
                prime = 7;
                Module2();
            }
            if (two > 0) t1 = 1;
            if (three > 0) t2 = 1;
            if (five > 0) t3 = 1;
            if (seven > 0) t4 = 1;
            // A composite that 2, 3, 5 and 7 leave whole, such as 121, has a factor from 11 up to
            // its square root; that clears t1.
            for (int d = 11; d * d <= spam; d++) if (spam % d == 0) t1 = 0;
            // True only when no number from 2 up to its square root divides spam; 11 leaves 1, 2,
            // 1, 4, so every flag is 1.
            if (t1 == t2 & t3 == t4 & t2 == t3 & t1 == 1)
            {
                prime = spam;
                Module2();
            }
            i = checked(i + 1);
        }
        while (i <= 1000);
    }

    static public void Module2()
    {
        Console.WriteLine(prime);
        Console.ReadLine();
    }
}
