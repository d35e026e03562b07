/*
 * Tests level-ups and their rewards, experience per item and per level, and the shop's tabs, buy
 * dialog, purchases and free grants, by pressing game methods through Do and reading Game fields
 * and the hud text. The start these numbers rest on is level 1 with 500 gold and 1000 silver.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Level-up and rewards, experience, shop browsing, buying, free grants.</summary>
public class EconomyTests : Play
{
    [Fact]
    public void HundredExperienceRaisesTheLevelAndPaysTheReward()
    {
        // Five Nest experiences reach 100 and a level-up. The reward lifts gold from 500 to 511
        // and sets silver to 400, and the bar of 0.10 matches the level-2 bonus of 10.
        for (int i = 0; i < 5; i++) Do("press GameManager.CreatExperience Nest");
        Do("wait 0.1");
        Assert.Equal("level 2, gold 511, silver 400, food 50, exp bar 0.10", Screen("hud"));
        // The level-up must also leave a ShowFullNormal entry in the log file.
        Assert.Contains("ShowFullNormal asked", File.ReadAllText(Path.Combine(SaveFolder, "log.txt")));
    }

    [Fact]
    public void RewardSetsSilverUpToLevelSixAndAddsItAfter()
    {
        // Up to level 6 the reward replaces silver, so 5000 becomes 950. At level 7 it adds 1000
        // instead. Gold grows by 15 and then by 16.
        Game.coinSilver = 5000;
        RewardManager.Instance.RewardGame(6);
        Assert.Equal(950, Game.coinSilver);
        RewardManager.Instance.RewardGame(7);
        Assert.Equal(1950, Game.coinSilver);
        Assert.Equal(500 + 15 + 16, Game.coinGold);
    }

    [Theory]
    [InlineData(2, 10)]
    [InlineData(3, 15)]
    [InlineData(6, 15)]
    [InlineData(8, 20)]
    [InlineData(9, 20)]
    [InlineData(13, 25)]
    [InlineData(14, 30)]
    [InlineData(15, 30)]
    [InlineData(18, 35)]
    [InlineData(20, 40)]
    public void LevelBonusFollowsItsRanges(int level, float bonus)
    {
        // Rows sit on both sides of each step, for example 13 gives 25 and 14 gives 30, so moving
        // a range boundary makes a row fail.
        Game.level = level;
        Game.experience = 0;
        Game.ExperienceOverLevel();
        Assert.Equal(bonus, Game.experience);
    }

    [Fact]
    public void ExperienceDependsOnTheItemName()
    {
        Do("press GameManager.CreatExperience Farm");
        Assert.Equal(15, Game.experience);
        // Names are matched by case: lower-case farm and Castle add nothing, which leaves 15.
        Do("press GameManager.CreatExperience farm", "press GameManager.CreatExperience Castle");
        Assert.Equal(15, Game.experience);
    }

    [Fact]
    public void ShopOpensFromTheMainPanelAndShowsOneTabAndTheChosenCard()
    {
        Do("press UiControl.CloseShop");
        Assert.Null(Screen("shop"));
        // While the shop is open, no map buttons are shown.
        Do("press UiControl.OpenShop", "press ShopManager.OpenPnDragons 3");
        Assert.Equal("tab 0 DragonsTab, page 3", Screen("shop"));
        Assert.Equal("", Screen("buttons"));
        Do("press ShopManager.OpenPnAll 2");
        Assert.Equal("tab 2 BuildingsTab", Screen("shop"));
        // The tab-2 image is hidden while tab 2 is shown and comes back once tab 0 is chosen.
        Assert.False(ShopManager.Instance.img_tab2.activeSelf);
        Do("press ShopManager.OnDialogBuilding 2");
        Assert.StartsWith("Nest, 250 Gold coin, picture Nest, \"Dragon eggs require a Nest", Screen("buy dialog"));
        Do("press ShopManager.CloseDialogBuy", "press ShopManager.OpenPnAll 0");
        Assert.Null(Screen("buy dialog"));
        Assert.True(ShopManager.Instance.img_tab2.activeSelf);
        Do("press UiControl.CloseShop");
        Assert.Equal("0 1", Screen("buttons"));
    }

    [Fact]
    public void BuyingABuildingTurnsOnAPooledOneForPlacement()
    {
        // The first building costs 600 silver (1000 to 400). It turns on FarmLand2,
        // half-transparent at (2, 2), for placement, closes the shop and sets isCheckUI.
        Do("press UiControl.OpenShop", "press ShopManager.OnDialogBuilding 0", "press ShopManager.OnclickBuyItem", "wait 0.1");
        Assert.Equal("level 1, gold 500, silver 400, food 50, exp bar 0.10", Screen("hud"));
        Assert.Equal("(2.00, 2.00), FarmLand clicked, half-transparent", Screen("map Buildings/FarmLand2"));
        Assert.Equal("9", Screen("buttons"));
        Assert.Null(Screen("shop"));
        Assert.True(Ui.isCheckUI);
    }

    [Fact]
    public void BuyingNeedsTheCoinsAndAFreeObjectOfThatKind()
    {
        // Building 1 is not bought: silver stays at 1000 and LargeFarm1 stays off.
        Do("press UiControl.OpenShop", "press ShopManager.OnDialogBuilding 1", "press ShopManager.OnclickBuyItem");
        Assert.Equal(1000, Game.coinSilver);
        Assert.False(Find("LargeFarm1").activeSelf);
        Game.coinGold = 5000;
        Do("press ShopManager.OnDialogDecor 0", "press ShopManager.OnclickBuyItem");
        Assert.Equal(1000, Game.coinSilver);
        // Building 4 is bought once for 150 gold. The second try takes nothing and leaves the shop
        // open.
        Do("press ShopManager.OnDialogBuilding 4", "press ShopManager.OnclickBuyItem", "press UiControl.OkButton",
            "press UiControl.OpenShop", "press ShopManager.OnDialogBuilding 4", "press ShopManager.OnclickBuyItem");
        Assert.Equal(5000 - 150, Game.coinGold);
        Assert.NotNull(Screen("shop"));
    }

    [Fact]
    public void FreeGrantsTurnOnTheNextPooledObjectOfTheChosenKind()
    {
        // Each check type picks a kind. The grants must switch on the next pooled object of that
        // kind without changing coins or experience.
        ShopManager.Instance.checktypeHabitats = 2;
        ShopManager.Instance.checkTypeBuildings = 2;
        ShopManager.Instance.checkTypeDecors = 1;
        Do("press ShopManager.CheckHaibitats", "press ShopManager.CheckBuildings", "press ShopManager.CheckDecors");
        Assert.True(Find("YellowPlateau1").activeSelf);
        Assert.True(Find("NestSite2").activeSelf);
        Assert.True(Find("DiamondBanner1").activeSelf);
        Assert.Equal("level 1, gold 500, silver 1000, food 50, exp bar 0.00", Screen("hud"));
    }
}
