/*
 * xUnit tests that drive console programs by swapping Console input and output for strings. Run
 * feeds the typed lines through a StringReader and captures the printed text, and RunPrime applies
 * it to Prime.Program.Main. Each test asserts on substrings or counts in that transcript, covering
 * prime lists, factor pairs, common factors, rejected input, licence display and values beyond the
 * range of long.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

// Console is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ProgramTests
{
    // Runs a Main with the given typed input and returns what it printed.
    static string Run(Action main, string input)
    {
        var output = new StringWriter();
        // Each typed line ends with \n so each ReadLine call receives one entry.
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        main();
        return output.ToString();
    }

    static string RunPrime(string input) => Run(Prime.Program.Main, input);

    [Fact]
    public void Module1PrintsThePrimesUpTo1000()
    {
        // Empty entries are dropped so the trailing newline adds no blank item; 121 is 11 × 11, so
        // its absence shows composites are left out.
        var numbers = Run(Module1.Main, "").Split('\n', StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(new[] { "2", "3", "5", "7", "11" }, numbers.Take(5));
        Assert.DoesNotContain("121", numbers);
        Assert.Equal("997", numbers.Last());
    }

    [Fact]
    public void BadChoiceAsksAgain()
    {
        Assert.Contains("Bad data. Try again.", RunPrime("x\nE\n"));
    }

    [Fact]
    public void FactorsListsEachPairOrSaysPrime()
    {
        var output = RunPrime("F\n12\n\nE\n");
        // 12 has the pairs 2×6, 3×4, 4×3 and 6×2, which gives the count of 4 expected below.
        Assert.Contains("2 (times 6) is a factor of 12\n3 (times 4) is a factor of 12\n4 (times 3) is a factor of 12\n6 (times 2) is a factor of 12\n", output);
        Assert.Contains("12 has 4 factors in addition to 1 and itself.", output);
        Assert.Contains("This number is prime!", RunPrime("F\n13\n\nE\n"));
        Assert.Contains("This number is not prime!", RunPrime("F\n1\n\nE\n"));
    }

    [Fact]
    public void PrimesListsUpToTheNumber()
    {
        Assert.Contains("-------------\n2\n3\n5\n7\n11\n13\n17\n19\nThat's it!", RunPrime("P\n20\n\nE\n"));
    }

    [Fact]
    public void CommonListsSharedFactorsAndRefusesLetters()
    {
        var output = RunPrime("C\n1a\n12\n18\n\nE\n");
        Assert.Contains("Bad value. Try again", output);
        // The shared factors of 12 and 18, other than 1, are 2, 3 and 6.
        Assert.Contains("----------\n2\n3\n6\n----------\nThere's the common factors of 12 and 18.", output);
        Assert.Contains("----------\n2\n3\n6\n----------\nThere's the common factors of 6 and 12.", RunPrime("C\n6\n12\n\nE\n"));
    }

    [Fact]
    public void LicenceShowsTheFullTextOnlyAfterASecondL()
    {
        var output = RunPrime("L\nL\nE\n\nE\n");
        Assert.Contains("GNU GENERAL PUBLIC LICENSE", output);
        Assert.Contains("Press [Enter] to continue or type E to quit.", output);
        Assert.DoesNotContain("not found", output);
        output = RunPrime("L\n\nE\n");
        Assert.DoesNotContain("GNU GENERAL PUBLIC LICENSE", output);
        // Split gives n+1 pieces for n matches, so the menu prompt appeared exactly twice.
        Assert.Equal(2, output.Split("Please choose:").Length - 1);
    }

    [Fact]
    public void FactorsAndPrimesRefuseNumbersTooLargeForALong()
    {
        // Both values exceed long.MaxValue, 9223372036854775807, by at least one.
        foreach (var input in new[] { "F\n12345678901234567890", "P\n9223372036854775808" })
        {
            var output = RunPrime(input + "\n\nE\n");
            Assert.Contains("This value is too large for the long int.", output);
            Assert.Equal(2, output.Split("Please choose:").Length - 1);
        }
        // long.MaxValue itself fits, so the slow-computation warning appears instead, answered
        // with N.
        Assert.Contains("This computation will likely take a long time", RunPrime("F\n9223372036854775807\nN\nE\n"));
    }
}
