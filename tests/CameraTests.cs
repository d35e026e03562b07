/*
 * Checks the two camera controllers by feeding input through Do commands, or straight into the
 * Input stub with Engine.Frame, then reading the camera's position and size from Screen("camera")
 * or Camera.main.
 */
using UnityEngine;
using Xunit;

/// <summary>The two camera controllers.</summary>
public class CameraTests : Play
{
    [Fact]
    public void DraggingMovesTheMapWithinItsBoundsAndRightClickResets()
    {
        // A drag of 200 by 100 pixels moves the camera 2.50 and 1.25 units the opposite way, so at
        // size 5 one pixel is 0.0125 units.
        Do("pan 200 100");
        Assert.Equal("(-2.50, -1.25) size 5.00", Screen("camera"));
        // A huge drag has to stop at the map's bounds, here (-30.92, 21.42), instead of following
        // the pointer.
        Do("pan 100000 -100000");
        Assert.Equal("(-30.92, 21.42) size 5.00", Screen("camera"));
        Do("rightclick");
        Assert.Equal("(0.00, 0.00) size 5.00", Screen("camera"));
        // While the shop is open, a drag must leave the camera where it is.
        Do("press UiControl.OpenShop", "pan 200 100");
        Assert.Equal("(0.00, 0.00) size 5.00", Screen("camera"));
    }

    [Fact]
    public void PinchingZoomsBetweenTwoAndFive()
    {
        // A negative pinch zooms in: -1000 takes the size from 5 to 4, and the next two pinches
        // test the limits at 2 and 5.
        Do("pinch -1000");
        Assert.Equal("(0.00, 0.00) size 4.00", Screen("camera"));
        Do("pinch -5000");
        Assert.Equal(2f, Camera.main.orthographicSize);
        Do("pinch 5000");
        Assert.Equal(5f, Camera.main.orthographicSize);
        Do("press UiControl.MakeFood", "pinch -1000");
        Assert.Equal(5f, Camera.main.orthographicSize);
    }

    [Fact]
    public void TheOtherControllerDragsWithOneFingerAndPinchesWithTwo()
    {
        // Replaces the player with one built with cameraManager, so the rest of the test drives
        // the other controller.
        player = new Player(cameraManager: true);
        Do("pinch -1000");
        Assert.Equal(4f, Camera.main.orthographicSize, 3);
        Vector2 start = new Vector2(640, 400);
        Input.mousePosition = start;
        // Mouse and touch are set together so that the frame sees one finger down on both inputs.
        // The next frame moves it 320 pixels right, which at size 4 moves the camera 0.375 left.
        Input.SetMouseButton(0, true);
        Input.SetTouches(new Touch { position = start, phase = TouchPhase.Began });
        Engine.Frame();
        Input.mousePosition = new Vector3(960, 400, 0);
        Input.SetTouches(new Touch { position = new Vector2(960, 400), phase = TouchPhase.Moved });
        Engine.Frame();
        Assert.Equal(-0.375f, Camera.main.transform.position.x, 3);
        // Lifting the finger ends the drag, so the two-finger frame below must leave x at -0.375.
        Input.SetMouseButton(0, false);
        Input.SetTouches();
        Engine.Frame();
        Input.mousePosition = new Vector3(400, 400, 0);
        Input.SetMouseButton(0, true);
        Input.SetTouches(new Touch { position = new Vector2(400, 400) }, new Touch { fingerId = 1, position = new Vector2(880, 400) });
        Engine.Frame();
        Assert.Equal(-0.375f, Camera.main.transform.position.x, 3);
    }
}
