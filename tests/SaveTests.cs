/*
 * Checks that Escape saves the game into PlayerPrefs and ends the player, and that a new Player on
 * the same save folder restores and keeps running it. Because Play points PERSISTENT_DATA_PATH at
 * the test's folder, PlayerPrefs.json lands there and each test starts with no save.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Quit and save, restart and restore.</summary>
public class SaveTests : Play
{
    private void PlayToLevelTwoAndQuit()
    {
        // Five experience presses bring level 2; the steps then place a bought habitat at (-5,
        // -3.5), hatch a dragon, start food and a tree clearing, tapping (1, -3.5) to clear each
        // selection.
        for (int i = 0; i < 5; i++) Do("press GameManager.CreatExperience Nest");
        Do("wait 0.1", "press UiControl.OpenShop", "press ShopManager.OpenPnAll 1", "press ShopManager.OnDialogTown 0",
            "press ShopManager.OnclickBuyItem", "wait 0.5", "drag RedRockHabitat2 -5 -3.5", "press UiControl.OkButton", "tap 1 -3.5",
            "press UiControl.OpenShop", "press ShopManager.OnDialogDragons 0", "press ShopManager.OnclickBuyItem", "wait 80",
            "tap NestSite1/DragonReady", "press GameSceneController.ShowDragon 0", "wait 1.5", "tap 1 -3.5",
            "tap FarmLand1", "press UiControl.MakeFood", "press UiControl.FoodSelect 0", "wait 5", "tap 1 -3.5",
            "tap Tree1", "press UiControl.RiuButton", "wait 5", "tap 1 -3.5", "key Escape");
    }

    [Fact]
    public void EscapeSavesEverythingAndQuits()
    {
        Find("FireBanner1").SetActive(true);
        // The banner is saved while on and then turned off, so the Escape save must write the
        // current state over the earlier one.
        Save.Instance.SaveDecor();
        Find("FireBanner1").SetActive(false);
        PlayToLevelTwoAndQuit();
        Assert.True(player.Ended);
        Engine.Reset();
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Equal(20, PlayerPrefs.GetInt("coinsilver"));
        Assert.Equal("True", PlayerPrefs.GetString("habitat1enable"));
        Assert.Equal("True", PlayerPrefs.GetString("habitat0dragonenableRR2"));
        Assert.Equal(-3.5f, PlayerPrefs.GetFloat("habitat1posY"));
        // Food option 0 takes 30 s and two waits of 5 s follow its start, leaving 20.
        Assert.Equal(20, PlayerPrefs.GetInt("buildling0timeRemaining"));
        Assert.Equal("False", PlayerPrefs.GetString("decor2enable"));
        Assert.Equal("True", PlayerPrefs.GetString("plant0timeRuning"));
        Assert.True(File.Exists(Path.Combine(SaveFolder, "PlayerPrefs.json")));
    }

    [Fact]
    public void ASavedGameComesBackAndRunsOn()
    {
        PlayToLevelTwoAndQuit();
        player = new Player();
        // The exp bar climbs from 0.40 to 0.50 while the restored game runs on.
        Assert.Equal("level 2, gold 511, silver 20, food 50, exp bar 0.40", Screen("hud"));
        Assert.Equal("(-5.00, -3.50), RedRock", Screen("map Habitats/RedRockHabitat2"));
        Assert.Equal("(-5.00, 2.00), RedRock, Dragon2 (Dragon Fire)", Screen("map Habitats/RedRockHabitat1"));
        Assert.Equal("(-3.00, 4.00), Tree, half-transparent", Screen("map Ground/Trees/Tree1"));
        Assert.Equal(100, Game.hasExperienced);
        Do("wait 25.1");
        Assert.Equal("(0.00, 2.00), FarmLand, FoodReady", Screen("map Buildings/FarmLand1"));
        Assert.Null(Screen("map Ground/Trees/Tree1"));
        Assert.Equal("level 2, gold 511, silver 20, food 50, exp bar 0.50", Screen("hud"));
    }

    [Fact]
    public void StumpsAndStonesBeingClearedGoAfterTheRestore()
    {
        for (int i = 0; i < 5; i++) Do("press GameManager.CreatExperience Nest");
        // Both clearings start about 5 s before quitting.
        Do("wait 0.1", "tap Stump1", "press UiControl.RiuButton", "tap 0 -3.5", "tap Stone1", "press UiControl.RiuButton", "tap 0 -3.5",
            "wait 5", "key Escape");
        player = new Player();
        Assert.Equal("(-3.00, -3.00), Stump, half-transparent", Screen("map Ground/Stumps/Stump1"));
        // Restored, the stump is still there at 5 s in and gone at 60.1 s; the stone outlasts it
        // and is gone by about 90 s.
        Do("wait 55.1");
        Assert.Null(Screen("map Ground/Stumps/Stump1"));
        Assert.Equal("(3.00, -3.00), Stone, half-transparent", Screen("map Ground/Stones/Stone1"));
        Do("wait 30");
        Assert.Null(Screen("map Ground/Stones/Stone1"));
    }

    [Fact]
    public void AGameSavedAtLevelOneStartsAfresh()
    {
        Do("press GameManager.CreatExperience Nest", "key Escape");
        player = new Player();
        // A save made at level 1 restores to the starting hud.
        Assert.Equal("level 1, gold 500, silver 1000, food 50, exp bar 0.00", Screen("hud"));
    }
}
