/*
 * Checks timed production: farms growing food, shop eggs hatching in a nest and going to a
 * habitat, habitats earning silver, and a ground plant's reward. Time passes through "wait"
 * commands, and values are read both from Screen strings and straight from GameManager fields
 * through Play.Game. Sums start from the new game's 500 gold, 1000 silver and 50 food.
 */
using UnityEngine;
using Xunit;

/// <summary>Food, eggs and dragons, habitat coins, the ground plant.</summary>
public class ProductionTests : Play
{
    [Fact]
    public void AFarmGrowsFoodThatATapCollects()
    {
        // Food option 0 costs 30 silver (1000 to 970); the timer still runs after 2.1 s and is
        // gone after 31 s in all.
        Do("tap FarmLand1", "press UiControl.MakeFood", "press UiControl.FoodSelect 0", "wait 2.1");
        Assert.Equal("Impruberries 00:28", Screen("timer"));
        Assert.Equal(970, Game.coinSilver);
        Do("wait 28.9");
        Assert.Null(Screen("timer"));
        Assert.Equal("(0.00, 2.00), FarmLand clicked, FoodReady", Screen("map Buildings/FarmLand1"));
        // Collecting shows "+10 10", raises food from 50 to 60 and the exp bar to 0.20; the popup
        // is gone after 1.5 s.
        Do("tap FarmLand1/FoodReady");
        Assert.Equal("+10 10", Screen("popup"));
        Assert.Equal("level 1, gold 500, silver 970, food 60, exp bar 0.20", Screen("hud"));
        Do("wait 1.5");
        Assert.Null(Screen("popup"));
        Assert.Equal("(0.00, 2.00), FarmLand clicked", Screen("map Buildings/FarmLand1"));
    }

    [Fact]
    public void FoodNeedsTheSilverItCosts()
    {
        Game.coinSilver = 600;
        // With 600 silver, option 1 is refused: silver stays, isCheckMakeFood stays false and the
        // food panel stays open.
        Do("tap FarmLand1", "press UiControl.MakeFood", "press UiControl.FoodSelect 1");
        Assert.Equal(600, Game.coinSilver);
        Assert.False(Find("FarmLand1").GetComponent<Town>().isCheckMakeFood);
        Assert.Equal("open", Screen("food panel"));
    }

    private void HatchInNest(int dragon, float seconds)
    {
        // Buys the egg of the given dragon index, lets the given seconds pass, then taps the
        // nest's DragonReady marker.
        Do("press UiControl.OpenShop", "press ShopManager.OnDialogDragons " + dragon, "press ShopManager.OnclickBuyItem", "wait " + seconds, "tap NestSite1/DragonReady");
    }

    [Fact]
    public void AnEggHatchesIntoItsHabitat()
    {
        // The egg of dragon 0 costs 100 silver (1000 to 900) and appears in NestSite1.
        Do("press UiControl.OpenShop", "press ShopManager.OnDialogDragons 0", "press ShopManager.OnclickBuyItem");
        Assert.Equal("(0.00, -1.00), NestSite clicked, Egg (Egg of Dragon Fire)", Screen("map Buildings/NestSite1"));
        Assert.Equal(900, Game.coinSilver);
        Do("wait 80", "tap NestSite1/DragonReady");
        Assert.Equal("Dragon Fire", Screen("hatched panel"));
        // Placing the hatched dragon puts it in the Red Rock habitat as Dragon2, moves the camera
        // there and gives 20 experience.
        Do("press GameSceneController.ShowDragon 7", "wait 0.5");
        Assert.Equal("(-5.00, 2.00), RedRock clicked, Dragon2 (Dragon Fire)", Screen("map Habitats/RedRockHabitat1"));
        Assert.Equal("(-5.00, 2.00) size 5.00", Screen("camera"));
        Assert.Equal(20, Game.experience);
    }

    [Fact]
    public void AGoldDragonGoesToTheYellowHabitat()
    {
        // The egg of dragon 2 takes 120 s and costs all 500 gold, and its dragon lands in the
        // Yellow Plateau, which becomes selected.
        ShopManager.Instance.checktypeHabitats = 2;
        Do("press ShopManager.CheckHaibitats");
        HatchInNest(2, 120);
        Assert.Equal(0, Game.coinGold);
        Do("press GameSceneController.ShowDragon 0");
        Assert.StartsWith("(5.00, 2.00), YellowPlateau clicked, ", Screen("map Habitats/YellowPlateau1"));
        Assert.EndsWith("Dragon1 (Dragon LandWorm)", Screen("map Habitats/YellowPlateau1"));
        Assert.Equal("\"Yellow Plateau\"", Screen("name"));
        Assert.Equal(20, Game.experience);
    }

    [Fact]
    public void WhenEveryHabitatIsFullTheShopOpensAndTheNestKeepsItsEgg()
    {
        ShopManager.Instance.checktypeHabitats = 1;
        Do("press ShopManager.CheckHaibitats");
        // With no room for the dragon, the shop opens on its dragons tab, the egg and marker stay,
        // and experience is 10 rather than the 20 of a placed dragon.
        Find("GreenGroveHabitat1").transform.GetChild(5).gameObject.SetActive(true);
        HatchInNest(1, 100);
        Do("press GameSceneController.ShowDragon 0");
        Assert.Equal("tab 0 DragonsTab, page 0", Screen("shop"));
        Assert.Equal("(0.00, -1.00), NestSite clicked, Egg (Egg of Dragon Forest), DragonReady", Screen("map Buildings/NestSite1"));
        Assert.Equal(10, Game.experience);
    }

    [Fact]
    public void CancellingTheHatchedDragonPutsTheEggBack()
    {
        HatchInNest(0, 80);
        // Cancelling closes the hatched panel and leaves the egg with its DragonReady marker.
        Do("press UiControl.ExitPNPlantDragon");
        Assert.Null(Screen("hatched panel"));
        Assert.Equal("(0.00, -1.00), NestSite clicked, Egg (Egg of Dragon Fire), DragonReady", Screen("map Buildings/NestSite1"));
    }

    [Fact]
    public void AnEggNeedsAFreeNestAndTheCoins()
    {
        // Dragon 9 is refused and the hud is untouched.
        Do("press UiControl.OpenShop", "press ShopManager.OnDialogDragons 9", "press ShopManager.OnclickBuyItem");
        Assert.Equal("level 1, gold 500, silver 1000, food 50, exp bar 0.00", Screen("hud"));
        // The second egg is refused while the only nest is taken: silver stays 900 and the nest
        // keeps dragon index 0.
        Do("press ShopManager.OnDialogDragons 0", "press ShopManager.OnclickBuyItem",
            "press UiControl.OpenShop", "press ShopManager.OnDialogDragons 1", "press ShopManager.OnclickBuyItem");
        Assert.Equal(900, Game.coinSilver);
        Assert.Equal(0, Find("NestSite1").GetComponent<Town>().indexDragon);
    }

    [Fact]
    public void AnEggGoesIntoABoughtNestOnly()
    {
        // With only NestSite2 active the egg goes there, and NestSite1's egg stays off.
        Find("NestSite1").SetActive(false);
        Find("NestSite2").SetActive(true);
        Do("press UiControl.OpenShop", "press ShopManager.OnDialogDragons 0", "press ShopManager.OnclickBuyItem");
        Assert.Equal("(2.00, -1.00), NestSite clicked, Egg (Egg of Dragon Fire)", Screen("map Buildings/NestSite2"));
        Assert.False(Find("NestSite1/Egg").activeSelf);
    }

    [Fact]
    public void AHabitatWithADragonEarnsCoinsThatOneTapCollects()
    {
        Find("RedRockHabitat1").transform.GetChild(5).gameObject.SetActive(true);
        // After 81.5 s the marker pays 81 silver (1000 to 1081); a second tap pays nothing, as
        // coinperS is 0 after collecting.
        Do("wait 81.5");
        Assert.Contains("CoinMarker", Screen("map Habitats/RedRockHabitat1"));
        Do("tap RedRockHabitat1/CoinMarker");
        Assert.Equal(1081, Game.coinSilver);
        Assert.Equal("81", Screen("popup"));
        Do("tap RedRockHabitat1/CoinMarker");
        Assert.Equal(1081, Game.coinSilver);
        Assert.Equal(0, Find("RedRockHabitat1").GetComponent<Habitats>().coinperS);
    }

    [Fact]
    public void AHabitatEarnsNothingWithNoDragonOrWithThree()
    {
        Find("RedRockHabitat2").SetActive(true);
        // Children 4 to 6 are three occupants; like the empty habitat, it earns 0.
        for (int slot = 4; slot <= 6; slot++) Find("RedRockHabitat2").transform.GetChild(slot).gameObject.SetActive(true);
        Do("wait 3");
        Assert.Equal(0, Find("RedRockHabitat1").GetComponent<Habitats>().coinperS);
        Assert.Equal(0, Find("RedRockHabitat2").GetComponent<Habitats>().coinperS);
        Find("RedRockHabitat2").transform.GetChild(6).gameObject.SetActive(false);
        Do("wait 1.1");
        // Turning off the last two leaves no occupant, and the earned amount then stays the same
        // for 3 more seconds.
        for (int slot = 4; slot <= 5; slot++) Find("RedRockHabitat2").transform.GetChild(slot).gameObject.SetActive(false);
        int earned = Find("RedRockHabitat2").GetComponent<Habitats>().coinperS;
        Do("wait 3");
        Assert.Equal(earned, Find("RedRockHabitat2").GetComponent<Habitats>().coinperS);
    }

    [Fact]
    public void TheGroundPlantGoesOnceItsMarkerIsTapped()
    {
        // The berries give "+10", and after 1.5 s the popup is gone and the bush turned off.
        Do("tap Bush/Berries");
        Assert.Equal("+10", Screen("popup"));
        Do("wait 1.5");
        Assert.Null(Screen("popup"));
        Assert.False(Find("Bush").activeSelf);
    }
}
