/*
 * Drives taps, panels and moves on scene objects through the Play base class: commands go in
 * through Do, and the resulting state comes back as strings read by Screen keys such as "name",
 * "buttons", "map <path>" and "camera". Each test turns on with Find and SetActive the objects it
 * needs beyond the fresh game. Two tests skip the commands and step mouse input by hand with Input
 * and Engine.Frame, one frame at a time.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>Select, info, deselect, move and place.</summary>
public class MapTests : Play
{
    [Fact]
    public void TappingABuildingSelectsItAndEmptyGroundClearsIt()
    {
        Do("tap FarmLand1", "wait 0.5");
        // Selecting the farm quotes its name, shows buttons "2 3 4 8" instead of the idle "0 1",
        // and moves the camera to the farm's position (0, 2).
        Assert.Equal("\"Farm\"", Screen("name"));
        Assert.Equal("2 3 4 8", Screen("buttons"));
        Assert.Equal("(0.00, 2.00), FarmLand clicked", Screen("map Buildings/FarmLand1"));
        Assert.Equal("(0.00, 2.00) size 5.00", Screen("camera"));
        Do("press UiControl.Show_pnInfor true");
        Assert.StartsWith("Farm: \"Dragons require a specialized diet", Screen("info panel"));
        // Tapping empty ground at (-3, 1) clears the name, restores "0 1" and drops "clicked" from
        // the farm's map entry.
        Do("press UiControl.Show_pnInfor false", "tap -3 1");
        Assert.Equal("\"\"", Screen("name"));
        Assert.Equal("0 1", Screen("buttons"));
        Assert.Equal("(0.00, 2.00), FarmLand", Screen("map Buildings/FarmLand1"));
        Do("tap FarmLand1", "wait 0.5");
        // A raw mouse-down over empty ground, run for a single frame, already removes the farm's
        // "clicked" look.
        Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(-3, 1, 0));
        Input.SetMouseButton(0, true);
        Engine.Frame();
        Assert.Equal("(0.00, 2.00), FarmLand", Screen("map Buildings/FarmLand1"));
    }

    [Fact]
    public void EachKindShowsItsOwnButtonsAndTheLastSelectionLosesItsLook()
    {
        // With the habitat's sixth child turned on, its selection adds button 14, whose text is
        // "level 1, Dragon Fire".
        Find("RedRockHabitat1").transform.GetChild(5).gameObject.SetActive(true);
        Do("tap RedRockHabitat1");
        Assert.Equal("2 3 4 5 12 14", Screen("buttons"));
        Assert.Equal("\"Red Rock\"", Screen("name"));
        Assert.Equal("level 1, Dragon Fire", Screen("button 14"));
        Do("tap NestSite1");
        Assert.Equal("3 4 5", Screen("buttons"));
        // The comma right after "RedRock" proves "clicked" is gone once the nest takes the
        // selection.
        Assert.StartsWith("(-5.00, 2.00), RedRock,", Screen("map Habitats/RedRockHabitat1"));
        Find("FireBanner1").SetActive(true);
        Do("tap FireBanner1");
        Assert.Equal("3 4", Screen("buttons"));
        Assert.Equal("\"Fire banner\"", Screen("name"));
    }

    [Theory]
    [InlineData("LargeFarm1", "Lagre Farm: \"Dragons require")]
    [InlineData("EvocationTemple1", "Evolution Temple: \"At certain points")]
    public void EveryBuildingShowsItsOwnInfo(string building, string info)
    {
        // Each case first opens and closes the info panel on the habitat and taps empty ground at
        // (0, -3.5), so the building's panel is the second one shown.
        Do("tap RedRockHabitat1", "wait 0.5", "press UiControl.Show_pnInfor true", "press UiControl.Show_pnInfor false", "tap 0 -3.5");
        Find(building).SetActive(true);
        Do("tap " + building, "wait 0.5", "press UiControl.Show_pnInfor true");
        Assert.StartsWith(info, Screen("info panel"));
    }

    [Fact]
    public void NothingIsSelectedWhileAPanelHoldsTheScreen()
    {
        // While the info panel is open, taps on another building and on empty ground leave the
        // farm selected and the habitat unclicked.
        Do("tap FarmLand1", "wait 0.5", "press UiControl.Show_pnInfor true", "tap RedRockHabitat1", "tap -3 1");
        Assert.Equal("\"Farm\"", Screen("name"));
        Assert.Equal("(-5.00, 2.00), RedRock", Screen("map Habitats/RedRockHabitat1"));
        // In move mode, tapping the nest does not take the selection from Red Rock.
        Do("press UiControl.Show_pnInfor false", "tap -3 1", "tap RedRockHabitat1", "wait 0.5", "press UiControl.MoveUIButton", "tap NestSite1");
        Assert.Equal("\"Red Rock\"", Screen("name"));
    }

    [Fact]
    public void AMovedObjectIsPlacedOnFreeGroundAndSnapsBackWhenBlocked()
    {
        Do("tap RedRockHabitat1", "wait 0.5", "press UiControl.MoveUIButton", "wait 0.1");
        Assert.Equal("9", Screen("buttons"));
        // Move mode shows only button 9 and draws the habitat half-transparent.
        Assert.Equal("(-5.00, 2.00), RedRock clicked, half-transparent", Screen("map Habitats/RedRockHabitat1"));
        // (0, 2) is the farm's spot, so Ok leaves move mode on and the habitat back at (-5, 2).
        Do("drag RedRockHabitat1 0 2", "press UiControl.OkButton");
        Assert.Equal("9", Screen("buttons"));
        Assert.Equal("(-5.00, 2.00), RedRock clicked, half-transparent", Screen("map Habitats/RedRockHabitat1"));
        // On free ground Ok places the habitat, ends move mode and removes its Move component.
        Do("drag RedRockHabitat1 -5 -2", "press UiControl.OkButton", "wait 0.1");
        Assert.Equal("(-5.00, -2.00), RedRock clicked", Screen("map Habitats/RedRockHabitat1"));
        Assert.Equal("2 3 4 5 12", Screen("buttons"));
        Assert.Null(Find("RedRockHabitat1").GetComponent<Move>());
    }

    [Fact]
    public void MarkersShowRedOverAnotherObjectAndGreenOverFreeGround()
    {
        Find("WaterBanner1").SetActive(true);
        Do("tap WaterBanner1", "wait 0.5", "press UiControl.MoveUIButton", "wait 0.1");
        Find("FireBanner1").SetActive(true);
        // A second object with a Move component lets the banner's marker be checked against it.
        Find("FireBanner1").AddComponent<Move>();
        GameObject banner = Find("WaterBanner1");
        Camera camera = Camera.main;
        EventSystem.pointerOnUI = false;
        Input.mousePosition = camera.WorldToScreenPoint(banner.transform.position);
        Input.SetMouseButton(0, true);
        // Each frame runs 0.05 and sends the named mouse message to the banner; two drag frames
        // pass before each marker check.
        Engine.Frame(0.05f, () => banner.SendMessage("OnMouseDown"));
        Input.mousePosition = camera.WorldToScreenPoint(new Vector3(3, -3, 0));
        Engine.Frame(0.05f, () => banner.SendMessage("OnMouseDrag"));
        Engine.Frame(0.05f, () => banner.SendMessage("OnMouseDrag"));
        Assert.EndsWith("move marker red", Screen("map Decors/WaterBanner1"));
        Input.mousePosition = camera.WorldToScreenPoint(new Vector3(5, -4, 0));
        Engine.Frame(0.05f, () => banner.SendMessage("OnMouseDrag"));
        Engine.Frame(0.05f, () => banner.SendMessage("OnMouseDrag"));
        Assert.EndsWith("move marker green", Screen("map Decors/WaterBanner1"));
        Input.SetMouseButton(0, false);
        Engine.Frame(0.05f, () => banner.SendMessage("OnMouseUp"));
        // After release, Ok and an empty-ground tap clear the selection.
        Do("press UiControl.OkButton", "tap -3 1", "wait 0.1");
        Assert.Equal("\"\"", Screen("name"));
    }
}
