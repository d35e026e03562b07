/*
 * Checks the hud, buttons and empty name of a new game before any command.
 */
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void NewGameShowsTheStartingHud()
    {
        Assert.Equal("level 1, gold 500, silver 1000, food 50, exp bar 0.00", Screen("hud"));
        Assert.Equal("0 1", Screen("buttons"));
        Assert.Equal("\"\"", Screen("name"));
    }
}
