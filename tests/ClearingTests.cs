/*
 * Clears trees, stones and stumps by tapping them and pressing the axe and finish buttons, then
 * checks the coins, experience, timer, buttons and map state.
 */
using Xunit;

/// <summary>Clearing trees, stumps and stones.</summary>
public class ClearingTests : Play
{
    [Fact]
    public void PayingTheAxePriceClearsTheTreeWhenItsTimerEnds()
    {
        Do("tap Tree1");
        Assert.Equal("13", Screen("buttons"));
        Assert.Equal("price 50", Screen("button 13"));
        Assert.Equal("(-3.00, 4.00), Tree, grey", Screen("map Ground/Trees/Tree1"));
        // The second press must not charge again: silver falls from 1000 to 950 only once. After
        // 1.1 seconds of a 30-second timer, it reads 00:29.
        Do("press UiControl.RiuButton", "press UiControl.RiuButton", "wait 1.1");
        Assert.Equal(950, Game.coinSilver);
        Assert.Equal("Tree1 00:29", Screen("timer"));
        Assert.Equal("6", Screen("buttons"));
        // Tapping another point deselects the tree and hides the timer, yet 29 more seconds (30.1
        // in all) still remove the tree and give 10 experience.
        Do("tap -5 -1");
        Assert.Equal("(-3.00, 4.00), Tree, half-transparent", Screen("map Ground/Trees/Tree1"));
        Assert.Null(Screen("timer"));
        Do("wait 29");
        Assert.Null(Screen("map Ground/Trees/Tree1"));
        Assert.Equal(10, Game.experience);
    }

    [Fact]
    public void FinishingNowCostsTenGold()
    {
        Do("tap Stone1", "press UiControl.RiuButton", "press UiControl.FinishButton");
        Assert.Equal(490, Game.coinGold);
        Assert.Null(Screen("map Ground/Stones/Stone1"));
        Assert.Equal("0 1", Screen("buttons"));
        Assert.Null(Screen("timer"));
        // Nine gold is one short of the price of ten, so the stump stays and the gold stays at 9.
        Game.coinGold = 9;
        Do("tap Stump1", "press UiControl.RiuButton", "press UiControl.FinishButton");
        Assert.Equal(9, Game.coinGold);
        Assert.NotNull(Screen("map Ground/Stumps/Stump1"));
    }

    [Fact]
    public void TooLittleSilverTurnsTheAxeButtonRedAndOff()
    {
        Game.coinSilver = 40;
        Do("tap Tree2", "press UiControl.RiuButton");
        Assert.Equal("price 50, red, off", Screen("button 13"));
        Assert.Equal(40, Game.coinSilver);
        Assert.Null(Screen("timer"));
    }
}
