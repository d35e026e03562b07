/*
 * Tests the dragon panel on a selected habitat: showing a dragon, feeding it to level 2, selling
 * it, and the dragon info for another child of the habitat.
 */
using Xunit;

/// <summary>The dragon panel (view, feed, level up, sell) and the dragon info.</summary>
public class DragonTests : Play
{
    public DragonTests()
    {
        // xUnit builds a new instance for each test, so every test starts with child 5 active, the
        // habitat tapped and half a second gone.
        Find("RedRockHabitat1").transform.GetChild(5).gameObject.SetActive(true);
        Do("tap RedRockHabitat1", "wait 0.5");
    }

    [Fact]
    public void FiveFeedsRaiseTheDragonsLevel()
    {
        Do("press UiControl.ButtonDragon 0");
        Assert.StartsWith("Dragon Fire, level 1, food 50, bar 0.00, picture Dragon Fire, habitat RedRock", Screen("dragon panel"));
        // Each feed uses 10 food and fills a fifth of the bar, so four feeds leave 10 food and
        // 0.80. The fifth spends the last 10, raises the level to 2 and empties the bar.
        for (int i = 0; i < 4; i++) Do("press UiControl.FoodForDragon");
        Assert.StartsWith("Dragon Fire, level 1, food 10, bar 0.80", Screen("dragon panel"));
        Do("press UiControl.FoodForDragon");
        Assert.StartsWith("Dragon Fire, level 2, food 0, bar 0.00", Screen("dragon panel"));
        // With no food left, a sixth feed keeps countFood at 0. Reopening the habitat must still
        // show level 2, both on button 14 and in the panel.
        Do("press UiControl.FoodForDragon", "press UiControl.Show_pnInfor false", "tap RedRockHabitat1");
        Assert.Equal(0, Game.countFood);
        Assert.Null(Screen("dragon panel"));
        Assert.Equal("level 2, Dragon Fire", Screen("button 14"));
        Do("wait 0.5", "press UiControl.ButtonDragon 0");
        Assert.StartsWith("Dragon Fire, level 2,", Screen("dragon panel"));
    }

    [Theory]
    [InlineData("GreenGroveHabitat1", 0, "Dragon Explorer")]
    [InlineData("GreenGroveHabitat1", 1, "Dragon Forest")]
    [InlineData("YellowPlateau1", 1, "Dragon Titan")]
    [InlineData("YellowPlateau1", 2, "Dragon Atlantis")]
    [InlineData("RedRockHabitat1", 2, "Dragon FireMine")]
    public void EachDragonPanelShowsThatDragonsNameAndPicture(string habitat, int slot, string dragon)
    {
        // Each row names a habitat and the slot to press. The panel must show that dragon's name
        // and the picture of the same name, at level 1 with 50 food.
        Find(habitat).SetActive(true);
        Do("tap 0 -3.5", "tap " + habitat, "wait 0.5", "press UiControl.ButtonDragon " + slot);
        Assert.StartsWith(dragon + ", level 1, food 50, bar 0.00, picture " + dragon + ",", Screen("dragon panel"));
    }

    [Fact]
    public void TheSecondIconComesBackWithItsOwnPicture()
    {
        // Upgrading slot 0, closing the dialog and upgrading slot 3 must leave the icon at child
        // 3, 7 of the dialog enabled with the Element2 sprite.
        Do("press UiControl.UpgrageDragon 0", "press UiControl.Show_pnInfor false", "press UiControl.UpgrageDragon 3");
        UnityEngine.UI.Image icon = Ui.pn_Dialog.transform.GetChild(3).GetChild(7).GetComponent<UnityEngine.UI.Image>();
        Assert.True(icon.enabled);
        Assert.Equal("Element2", icon.overrideSprite.name);
    }

    [Fact]
    public void SellingEmptiesTheSlotAndPays()
    {
        Do("press UiControl.UpgrageDragon 0");
        Assert.StartsWith("Dragon Fire, level ", Screen("dragon panel"));
        // Selling adds 10 gold (500 to 510) and shows a +10 popup that is gone after 1.2 seconds.
        // It also brings back buttons 0 1, while the habitat stays marked clicked.
        Do("press UiControl.SellDragon");
        Assert.Equal("level 1, gold 510, silver 1000, food 50, exp bar 0.10", Screen("hud"));
        Assert.Equal("+10 10", Screen("popup"));
        Assert.Equal("0 1", Screen("buttons"));
        Assert.Equal("(-5.00, 2.00), RedRock clicked", Screen("map Habitats/RedRockHabitat1"));
        Do("wait 1.2");
        Assert.Null(Screen("popup"));
        Assert.False(Ui.isCheckUI);
    }

    [Fact]
    public void DragonInfoNamesTheDragonInTheHabitat()
    {
        Find("RedRockHabitat1").transform.GetChild(6).gameObject.SetActive(true);
        // After child 6 is turned on, CallDragon must name the dragon Dragon Scorpion. The
        // dialog's title and description, children 0 and 3 of dialog child 3, follow that name.
        GlobalInforHibitats.Instance.CallDragon();
        Do("press UiControl.Show_pnPlantDragon true");
        Assert.Equal("Dragon Scorpion", GlobalInforHibitats.Instance.name);
        Assert.Equal("open", Screen("food panel"));
        UnityEngine.Transform panel = Ui.pn_Dialog.transform.GetChild(3);
        Assert.Equal("Dragon Scorpion", panel.GetChild(0).GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(Information.Instance.txt_DragonScorpion, panel.GetChild(3).GetComponent<UnityEngine.UI.Text>().text);
        Do("press UiControl.Show_pnPlantDragon false");
        Assert.Null(Screen("food panel"));
    }
}
