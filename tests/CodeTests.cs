/*
 * Calls game classes directly instead of through taps: the ProgressPanel's Plan, the SaveLoadGame
 * and SaveData file round trips, MainMenuManager's wiring and the IsSameOrSubclassOf extension.
 * File checks read from SaveFolder, which comes from the Play base.
 */
using System.IO;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Parts called by code rather than by taps.</summary>
public class CodeTests : Play
{
    /// <summary>
    /// Looked up again on each use, so every call reaches the Plan on the current ProgressPanel
    /// object.
    /// </summary>
    private static Plan Progress { get { return Find("ProgressPanel").GetComponent<Plan>(); } }

    [Fact]
    public void TheProgressPanelCountsDownOnceASecond()
    {
        // 120 seconds left of 600 gives a bar of 1 - 120/600 = 0.80.
        Progress.FruitTree(Find("Tree1"), 120, 600, 5);
        Engine.Frame();
        Assert.Equal("Tree1 00:02:00 bar 0.80", Screen("progress"));
        // One second later the text drops to 00:01:59 and the bar to 1 - 119/600.
        Do("wait 1");
        Assert.Equal("00:01:59", Progress.timeEnd.text);
        Assert.Equal(1 - 119f / 600, Progress.imgProcess.fillAmount, 5);
    }

    [Fact]
    public void HabitatAndTownShowNullWhenNotRunning()
    {
        // A town that is not running shows Null and a full bar. A running habitat with 30 of 60
        // seconds left shows 00:00:30 and 0.50, labelled with the name that was passed in.
        Progress.Town(Find("FarmLand1"), 30, "Impruberries", 30, 5, false);
        Assert.Equal("FarmLand1 Null bar 1.00", Screen("progress"));
        Progress.Habitat(Find("RedRockHabitat1"), 30, "Red Rock", 60, 5, true);
        Engine.Frame();
        Assert.Equal("Red Rock 00:00:30 bar 0.50", Screen("progress"));
    }

    [Fact]
    public void FinishTakesTheGoldPriceOnceWhenThereIsEnough()
    {
        // A price of 600 gold is more than the 500 held, so Finish takes nothing. A price of 5 is
        // taken by the first Finish only, which leaves 495.
        Progress.FruitTree(Find("Tree1"), 120, 600, 600);
        Progress.Finish();
        Assert.Equal(500, Game.coinGold);
        Progress.FruitTree(Find("Tree1"), 120, 600, 5);
        Progress.Finish();
        Progress.Finish();
        Assert.Equal(495, Game.coinGold);
    }

    [Fact]
    public void TheGameListIsWrittenAsXmlAndReadBack()
    {
        // Saving twice appends two copies of DataGame.current. Clearing the list and loading must
        // bring both back, with the Red Rock fields in the second.
        SaveLoadGame.savedGames.Clear();
        DataGame.current = new DataGame();
        DataGame.current.RedRock.name = "Red Rock";
        DataGame.current.RedRock.countDragons = 2;
        SaveLoadGame.Save();
        SaveLoadGame.Save();
        SaveLoadGame.savedGames.Clear();
        SaveLoadGame.Load();
        Assert.Equal(2, SaveLoadGame.savedGames.Count);
        Assert.Equal("Red Rock", SaveLoadGame.savedGames[1].RedRock.name);
        Assert.Equal(2, SaveLoadGame.savedGames[1].RedRock.countDragons);
        Assert.Contains("<GreenGraves>", File.ReadAllText(Path.Combine(SaveFolder, "savedGames.gd")));
    }

    [Fact]
    public void ActorsAreSavedAsXmlAndTheFileComesBackOnLoad()
    {
        // Three actors are built and the third is disabled. The saved XML must hold only two Actor
        // elements, so a disabled actor is not written.
        string path = Path.Combine(SaveFolder, "actors.xml");
        Actor first = new GameObject("Nest", typeof(Actor)).GetComponent<Actor>();
        Actor second = new GameObject("Farm", typeof(Actor)).GetComponent<Actor>();
        new GameObject("Other", typeof(Actor)).GetComponent<Actor>().enabled = false;
        first.transform.position = new Vector3(1, 2, 3);
        first.countDragons = 2;
        first.typeDragon1 = "DragonFire";
        second.name = "Farm";
        SaveData.Save(path);
        string xml = File.ReadAllText(path);
        Assert.Contains("<ActorCollection", xml);
        Assert.Contains("<Actor Name=\"RedRock\">", xml);
        Assert.Contains("<PosY>2</PosY>", xml);
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(xml, "<Actor ").Count);
        // The file is edited to 9 dragons and the scene is rebuilt, so a count of 9 after Load
        // proves the values come from the file. Saving again must still give two elements.
        File.WriteAllText(path, xml.Replace("<CountDragons>2</CountDragons>", "<CountDragons>9</CountDragons>"));
        Engine.Reset();
        first = new GameObject("Nest", typeof(Actor)).GetComponent<Actor>();
        second = new GameObject("Farm", typeof(Actor)).GetComponent<Actor>();
        SaveData.Load(path);
        Assert.Equal(9, first.countDragons);
        Assert.Equal(2f, first.transform.position.y);
        Assert.Equal("DragonFire", first.typeDragon1);
        Assert.Equal("Farm", second.name);
        SaveData.Save(path);
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(path), "<Actor ").Count);
    }

    [Fact]
    public void TheMainMenuFindsItsScrollViewAndHidesTheMoveMarker()
    {
        Assert.Same(Find("MainMenu").GetComponent<MainMenuManager>(), MainMenuManager.Instance);
        // The scroll field is private, so reflection reads it to check that it was bound to the
        // ScrollView's ScrollRect.
        object scroll = typeof(MainMenuManager).GetField("scroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(MainMenuManager.Instance);
        Assert.Same(Find("ScrollView").GetComponent<ScrollRect>(), scroll);
        Assert.False(Find("ItemMoveMarker").activeSelf);
    }

    [Fact]
    public void ComponentTypeTestAcceptsTheTypeAndItsSubclasses()
    {
        Component label = Find("NameLabel").GetComponent<Text>();
        Assert.True(label.IsSameOrSubclassOf<Text>());
        Assert.True(label.IsSameOrSubclassOf<Behaviour>());
        Assert.False(label.IsSameOrSubclassOf<Image>());
        // A null component gives false instead of throwing.
        Assert.False(((Component)null).IsSameOrSubclassOf<Text>());
    }
}
