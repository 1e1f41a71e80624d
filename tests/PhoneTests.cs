using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Reflex_TwoHand_jumper_;
using Xunit;

/// <summary>
/// Drives the app as the emulator does. MainPage keeps its game state in static fields, so these tests
/// share one class, which runs them one at a time, and each leaves the game idle.
/// </summary>
public class PhoneTests
{
    readonly StringWriter console = new StringWriter();

    public PhoneTests()
    {
        Console.SetOut(console);
        Phone.Start();
    }

    /// <summary>
    /// A target counts as lit only while its Background is a SolidColorBrush of blue, and a missing
    /// or other brush reads as Transparent through Colour.
    /// </summary>
    static Button[] Lit => Enumerable.Range(0, 15).Select(i => (Button)Phone.Page.FindName("Tar" + i))
        .Where(target => Colour(target.Background).Equals(Colors.Blue)).ToArray();

    static Color Colour(Brush brush) => (brush as SolidColorBrush)?.Color ?? Colors.Transparent;

    static Color Rectangle => Colour(((Rectangle)Phone.Page.FindName("rectangle")).Fill);

    static void Ticks(int ticks) => DispatcherTimer.Pass(TimeSpan.FromMilliseconds(50 * ticks));

    /// <summary>Plays on to the end of the game, each target hit after 20 ticks; returns what was shown.</summary>
    string Finish()
    {
        // Each round jumps, waits 20 ticks and taps the first lit target if there is one, and the
        // check reads everything this test has written, earlier messages included.
        while (!console.ToString().Contains("end of test set"))
        {
            Phone.Do("tap Jbutton");
            Ticks(20);
            Lit.FirstOrDefault()?.Tap();
        }
        return console.ToString();
    }

    [Fact]
    public void TheAppStartsOnTheManifestsPage()
    {
        Assert.IsType<MainPage>(Phone.Page);
        Assert.Same(Phone.App.RootFrame, Phone.App.RootVisual);
    }

    [Fact]
    public void StartFlashesTheRectangleAndPressesBeforeATargetNeverAbort()
    {
        Phone.Do("bar start");
        Assert.Equal(Colors.Green, Rectangle);
        Phone.Do("bar start");
        Phone.Do("bar start");
        Assert.DoesNotContain("Game aborted", console.ToString());
        Finish();
    }

    [Fact]
    public void JumpLightsOneTargetNeverTheLastAndNothingWhileOneIsLit()
    {
        Phone.Do("tap Jbutton");
        Assert.Empty(Lit);
        Phone.Do("bar start");
        Button last = null;
        for (int jump = 1; jump <= 20; jump++)
        {
            Phone.Do("tap Jbutton");
            Phone.Do("tap Jbutton");
            // Single makes sure that the second jump in a row lights no other target while one is
            // already lit.
            var lit = Lit.Single();
            Assert.NotSame(last, lit);
            (last = lit).Tap();
        }
        Finish();
    }

    [Fact]
    public void HitScoresByReactionTimeUnderTwentyTicksAndNothingFromTwenty()
    {
        Phone.Do("bar start");
        Phone.Do("bar start"); // makes no second timer
        Phone.Do("tap Jbutton");
        Ticks(5);
        Lit.Single().Tap();
        Assert.Empty(Lit);
        Assert.Equal(Colors.Transparent, Rectangle);
        // Finish hits every later target at 20 ticks, which this test's name says scores nothing,
        // so the whole 25000 comes from the one hit after 5 ticks.
        Assert.Contains("end of test set\nMessageBox: 25000\n", Finish());
    }

    [Fact]
    public void APressOfATargetThatIsNotLitScoresNothing()
    {
        for (int i = 0; i < 15; i++)
            Phone.Do("tap Tar" + i);
        Phone.Do("bar start");
        Phone.Do("tap Jbutton");
        var lit = Lit.Single();
        // Taps Tar1 when Tar0 is lit and Tar0 otherwise, so the press always lands on an unlit
        // target, after which the lit one loses its blue and tapping it adds nothing to the final
        // 0.
        Phone.Do(lit.Name == "Tar0" ? "tap Tar1" : "tap Tar0");
        Assert.Empty(Lit);
        lit.Tap();
        Assert.Contains("end of test set\nMessageBox: 0\n", Finish());
    }

    [Fact]
    public void TheTwentyFirstJumpEndsTheGameWithTheScoreAndLeavesItIdle()
    {
        Phone.Do("bar start");
        Assert.EndsWith("MessageBox: end of test set\nMessageBox: 0\n", Finish());
        Assert.Empty(Lit);
        Phone.Do("tap Jbutton");
        Assert.Empty(Lit);
    }

    [Fact]
    public void TwoPressesOfStartAfterAJumpAbort()
    {
        Phone.Do("bar start");
        Phone.Do("tap Jbutton");
        Phone.Do("bar start");
        Assert.DoesNotContain("Game aborted", console.ToString());
        Phone.Do("bar start");
        Assert.Contains("Game aborted", console.ToString());
        Phone.Do("tap Jbutton");
        Assert.Empty(Lit);
    }

    [Fact]
    public void HelpShowsItsTextAndBackReturnsToTheSameGameThenCloses()
    {
        var page = Phone.Page;
        Phone.Do("bar start");
        Phone.Do("tap Jbutton");
        var lit = Lit.Single();
        Phone.Do("bar help");
        Assert.IsType<help>(Phone.Page);
        Assert.Contains("After 20 targets the game ends", Phone.Show());
        Assert.True(Phone.Do("back"));
        Assert.Same(page, Phone.Page);
        // Back shows the same MainPage instance, so its lit button and colours are unchanged.
        Assert.Same(lit, Lit.Single());
        Phone.Do("bar start");
        Phone.Do("bar start");
        // The two starts aborted the game, and since help was already left, back has no page to
        // return to and Do answers false.
        Assert.False(Phone.Do("back"));
    }

    [Fact]
    public void ComingBackAsksToPressOkButTheFirstLaunchDoesNot()
    {
        Assert.DoesNotContain("Press ok to start.", console.ToString());
        Phone.Do("away");
        Assert.Contains("MessageBox: Press ok to start.", console.ToString());
    }
}
