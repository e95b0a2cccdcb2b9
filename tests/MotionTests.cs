using System;
using UnityEngine;
using Xunit;

public class MotionTests
{
    public MotionTests()
    {
        Scene.Build();
        Scene.Frame();
    }

    private static void AssertHead(float px, float py, float pz, float ex = 0f, float ey = 0f, float ez = 0f)
    {
        Transform head = GameObject.Find("SphereHead").transform;
        Quaternion turn = Quaternion.Euler(new Vector3(ex, ey, ez));
        Assert.Equal(new[] { px, py, pz, turn.x, turn.y, turn.z, turn.w },
            new[] { head.position.x, head.position.y, head.position.z, head.rotation.x, head.rotation.y, head.rotation.z, head.rotation.w },
            (a, b) => Math.Abs(a - b) < 1e-3f);
    }

    // Axes (1, 1) make 45° and sqrt(cos 45° + sin 45°) = 1.1892.
    [Theory]
    [InlineData("Move", 1f, 0.5f, 2.5f, 1.25f, 0f, 0f, 0f, 0f)]
    [InlineData("Rotate", 1f, 0.5f, 0f, 0f, 0f, 0.5f, -1f, 0f)]
    [InlineData("RotateZ", 1f, 1f, 0f, 0f, 0f, 0f, 0f, -1.1892f)]
    [InlineData("Zoom", 1f, 1f, 0f, 0f, -2.973f, 0f, 0f, 0f)]
    public void KeysMoveTheHeadByTheMode(string mode, float h, float v, float px, float py, float pz, float ex, float ey, float ez)
    {
        Scene.Click(mode);
        Scene.Key(h, v);
        AssertHead(px, py, pz, ex, ey, ez);
    }

    [Fact]
    public void KeysOfOppositeSignsTurnAndMoveNothing()
    {
        Scene.Click("RotateZ");
        Scene.Key(1f, -1f);
        Scene.Click("Zoom");
        Scene.Key(1f, -1f);
        AssertHead(0f, 0f, 0f);
    }

    [Fact]
    public void AModeOfNoneOfTheFourMovesNothing()
    {
        GameObject.Find("CanvasMenuMain").GetComponent<MenuButtons>().mode = "Pan";
        Scene.Key(1f, 1f);
        Scene.Mouse(1f, 1f, 500f, 400f);
        Scene.Fingers(Scene.Finger(500f, 400f, 3f, 2f));
        AssertHead(0f, 0f, 0f);
    }

    // The cursor at (500, 400) stands 45° up and to the right of the head's centre; a drag of (-1, 1)
    // runs across that line, sqrt 2 units long.
    [Theory]
    [InlineData("Move", 1f, 0.5f, 20f, 10f, 0f, 0f, 0f, 0f)]
    [InlineData("Rotate", 1f, 0.5f, 0f, 0f, 0f, 2f, -4f, 0f)]
    [InlineData("RotateZ", -1f, 1f, 0f, 0f, 0f, 0f, 0f, 14.142f)]
    [InlineData("Zoom", 1f, 1f, 0f, 0f, -11.892f, 0f, 0f, 0f)]
    public void MouseDragMovesTheHeadByTheMode(string mode, float dx, float dy, float px, float py, float pz, float ex, float ey, float ez)
    {
        Scene.Click(mode);
        Scene.Mouse(dx, dy, 500f, 400f);
        AssertHead(px, py, pz, ex, ey, ez);
    }

    [Fact]
    public void MouseMovesNothingWithoutAMouse()
    {
        Scene.Click("Move");
        Input.leftButton = true;
        Input.axes["Mouse X"] = 1f;
        Scene.Frame();
        AssertHead(0f, 0f, 0f);
    }

    // Along the line from the centre to the cursor nothing turns; across it, 10° a unit, the cursor
    // straight above the centre too.
    [Theory]
    [InlineData(500f, 400f, 1f, 1f, 0f)]
    [InlineData(400f, 500f, -1f, 0f, 10f)]
    public void RotateZTurnsOnlyByTheDragAcrossTheLineToTheCursor(float x, float y, float dx, float dy, float turn)
    {
        Scene.Click("RotateZ");
        Scene.Mouse(dx, dy, x, y);
        AssertHead(0f, 0f, 0f, 0f, 0f, turn);
    }

    // The head moved 2.5 right stands at x 529.9 on the screen, so the cursor at (500, 300) is on its
    // left, where dragging up turns the head the other way: 10° by mouse, then 2° by finger.
    [Fact]
    public void RotateZTurnsAboutTheHeadWhereverItStands()
    {
        Scene.Click("Move");
        Scene.Key(1f, 0f);
        Scene.Click("RotateZ");
        Scene.Mouse(0f, 1f, 500f, 300f);
        AssertHead(2.5f, 0f, 0f, 0f, 0f, -10f);
        Scene.Fingers(Scene.Finger(500f, 300f, 0f, 1f));
        AssertHead(2.5f, 0f, 0f, 0f, 0f, -12f);
    }

    // A swipe's delta (3, 2) moves 10 times that in Move; Zoom takes only its vertical 2, times -7.5.
    [Theory]
    [InlineData("Move", 3f, 2f, 30f, 20f, 0f, 0f, 0f, 0f)]
    [InlineData("Rotate", 3f, 2f, 0f, 0f, 0f, 6f, -9f, 0f)]
    [InlineData("RotateZ", -1f, 1f, 0f, 0f, 0f, 0f, 0f, 2.828f)]
    [InlineData("Zoom", 3f, 2f, 0f, 0f, -15f, 0f, 0f, 0f)]
    public void SwipeMovesTheHeadByTheMode(string mode, float dx, float dy, float px, float py, float pz, float ex, float ey, float ez)
    {
        Scene.Click(mode);
        Scene.Fingers(Scene.Finger(500f, 400f, dx, dy));
        AssertHead(px, py, pz, ex, ey, ez);
    }

    [Fact]
    public void OnlyAMovedTouchActs()
    {
        Scene.Click("Move");
        Touch touch = Scene.Finger(500f, 400f, 3f, 2f);
        touch.phase = TouchPhase.Ended;
        Scene.Fingers(touch);
        AssertHead(0f, 0f, 0f);
    }

    // Fingers 200 px apart, then 180 px: 20 times 7.5.
    [Fact]
    public void PinchMovesTheHeadAlongZWhateverTheMode()
    {
        Scene.Fingers(Scene.Finger(300f, 300f, 0f, 0f), Scene.Finger(480f, 300f, -20f, 0f));
        AssertHead(0f, 0f, 150f);
        Scene.Click("Move");
        Scene.Fingers(Scene.Finger(300f, 300f, 0f, 0f), Scene.Finger(480f, 300f, -20f, 0f));
        AssertHead(0f, 0f, 300f);
    }
}
