/*
 * Runs the road scene's van, rival, tracking and lighting components frame by frame. The van is
 * one object tagged "Kombi" that carries the path mover, an Animator and the controller. Lane
 * changes come from keys and mouse swipes written into Input before a frame, and results are read
 * from the lane, the mover's speed and distance, and the Animator's triggers. Frames last 0.5 s
 * unless a swipe sets its own, so distances follow speed times 0.5 per frame.
 */
using System.Collections.Generic;
using UnityEngine;
using WhiteCat.Paths;
using Xunit;

public class RoadTests : EngineTest
{
    private static KombiController MakeKombi()
    {
        GameObject van = new GameObject("Kombi") { tag = "Kombi" };
        van.AddComponent<MoveAlongPathWithSpeed>();
        van.AddComponent<Animator>();
        KombiController kombi = van.AddComponent<KombiController>();
        // The van starts with no stopping points, so it only stops in tests that add some.
        kombi.StoppingPoints = new List<KombiController.StoppingPoint>();
        return kombi;
    }

    private static List<string> Triggers(KombiController kombi)
    {
        return kombi.GetComponent<Animator>().Triggers;
    }

    /// <summary>
    /// The key is queued before the frame so that the frame's update sees it.
    /// </summary>
    private static void Press(string key)
    {
        Input.KeysDown.Add(key);
        Host.Frame(0.5f);
    }

    /// <summary>
    /// Presses the mouse, then releases it dx, dy pixels away the given seconds later.
    /// </summary>
    private static void Swipe(float dx, float dy, float seconds)
    {
        // The press frame lasts 0.5 s. The release frame lasts the given seconds, so Swipe(300,
        // 20, 0.25f) is a 300 px rightward move, 20 px up, released 0.25 s after the press.
        Input.mousePosition = new Vector3(500, 500, 0);
        Input.MouseButtonDown = true;
        Host.Frame(0.5f);
        Input.mousePosition = new Vector3(500 + dx, 500 + dy, 0);
        Input.MouseButtonUp = true;
        Host.Frame(seconds);
    }

    [Fact]
    public void KombiDrivesAtItsSpeedAndChangesLaneByKeyAndSwipe()
    {
        KombiController kombi = MakeKombi();
        // A ratio of 0.5 must give a speed of 30. The distance is also 30, not 3 × 0.5 × 30 = 45,
        // so only two of the three frames moved the van.
        kombi.SpeedRatio = 0.5f;
        Frames(3);

        Assert.Equal(30, kombi.PathReference.speed);
        Assert.Equal(30, kombi.PathReference.distance);

        Press("a");
        Assert.Equal(KombiController.KombiPosition.Left, kombi.KombiRoadPosition);
        // A fast rightward swipe undoes the "a" press. Each lane change adds one trigger.
        Swipe(300, 20, 0.25f);
        Assert.Equal(KombiController.KombiPosition.Center, kombi.KombiRoadPosition);
        Assert.Equal(new[] { "Move Left", "Move Right" }, Triggers(kombi));
    }

    [Fact]
    public void LaneChangesStopAtTheOuterLanes()
    {
        KombiController kombi = MakeKombi();
        // The second "a" cannot go past Left, yet it still records a "Move Left" trigger. The same
        // holds for the second swipe at Right, which gives five triggers in all.
        Press("a");
        Press("a");
        Assert.Equal(KombiController.KombiPosition.Left, kombi.KombiRoadPosition);

        Press("d");
        Assert.Equal(KombiController.KombiPosition.Center, kombi.KombiRoadPosition);
        Swipe(200, 0, 0.25f);
        Swipe(200, 0, 0.25f);
        Assert.Equal(KombiController.KombiPosition.Right, kombi.KombiRoadPosition);
        Assert.Equal(new[] { "Move Left", "Move Left", "Move Right", "Move Right", "Move Right" }, Triggers(kombi));
    }

    [Fact]
    public void TapsSlowDragsVerticalSwipesAndDisabledInputChangeNoLane()
    {
        KombiController kombi = MakeKombi();
        // None of these change the lane: a 10 px tap, a 2 s drag, or a vertical swipe. Nor does
        // any input once IsInputDisabled is set. No triggers are recorded either.
        Swipe(10, 0, 0.01f);
        Swipe(-300, 0, 2f);
        Swipe(0, 300, 0.25f);
        kombi.IsInputDisabled = true;
        Press("d");
        Swipe(300, 0, 0.25f);

        Assert.Equal(KombiController.KombiPosition.Center, kombi.KombiRoadPosition);
        Assert.Empty(Triggers(kombi));
    }

    private static KombiController.StoppingPoint MakeStop(float distance, MeshManipulator.Position position)
    {
        // A stop is its own object, and its mover's distance marks its place on the path.
        // Destroying that object is what removes the stop.
        MoveAlongPath path = Make<MoveAlongPath>("Stop");
        path.distance = distance;
        return new KombiController.StoppingPoint { Path = path, Position = position };
    }

    [Fact]
    public void KombiPullsOverFromTheFarLaneWaitsAndDrivesOn()
    {
        KombiController kombi = MakeKombi();
        kombi.KombiRoadPosition = KombiController.KombiPosition.Right;
        kombi.GetComponent<MoveAlongPathWithSpeed>().distance = 200;
        // The van is at 200. The stop at 150 is behind it, so after two frames only 400 and 300
        // remain, at distances 200 and 100, in list order.
        KombiController.StoppingPoint stop = MakeStop(300, MeshManipulator.Position.LeftCurb);
        kombi.StoppingPoints.Add(MakeStop(150, MeshManipulator.Position.RightCurb));
        kombi.StoppingPoints.Add(MakeStop(400, MeshManipulator.Position.RightCurb));
        kombi.StoppingPoints.Add(stop);

        Frames(2);
        Assert.Equal(new[] { 200f, 100f }, kombi.StoppingPoints.ConvertAll(item => item.DistanceToPoint));
        // The van pulls over from the far lane toward the left curb one lane per step. Right to
        // Center comes first, with input disabled. The next frame brings "Decelerate" and then
        // Center to Left.
        Assert.Equal(KombiController.KombiPosition.Center, kombi.KombiRoadPosition);
        Assert.True(kombi.IsInputDisabled);

        Frames(1);
        Assert.Equal(KombiController.KombiPosition.Left, kombi.KombiRoadPosition);
        Assert.Equal(new[] { "Move Left", "Decelerate", "Move Left" }, Triggers(kombi));

        // The stop's object lives 13 more frames and is gone after the 14th, 7 s at 0.5 s a frame.
        // That is when "Accelerate" is sent.
        Frames(13);
        Assert.True(stop.Path.gameObject);
        Frames(1);
        Assert.False(stop.Path.gameObject);
        Assert.Equal("Accelerate", Triggers(kombi)[^1]);

        // Input stays disabled for three more frames and is enabled again on the fourth.
        Frames(3);
        Assert.True(kombi.IsInputDisabled);
        Frames(1);
        Assert.False(kombi.IsInputDisabled);

        // The van halted short of the point: the point goes with its object, so it stops only once.
        Frames(1);
        Assert.Single(Triggers(kombi), "Decelerate");
        Assert.False(kombi.IsInputDisabled);
    }

    [Fact]
    public void RivalFiresItsStoryboardInOrderWithinTheTolerance()
    {
        GameObject otherBand = new GameObject("OtherBand");
        // At speed 4 and 0.5 s frames the mover covers 2 per frame. Four frames reach 8, short of
        // the first mark at 10.5. Ten frames reach 20, the second mark. By then both events have
        // fired in storyboard order and both items have been removed.
        otherBand.AddComponent<MoveAlongPathWithSpeed>().speed = 4;
        PlayMakerFSM fsm = otherBand.AddComponent<PlayMakerFSM>();
        OtherBandController controller = otherBand.AddComponent<OtherBandController>();
        controller.MovementStoryboardItems = new List<OtherBandController.MovementStoryboard>
        {
            new OtherBandController.MovementStoryboard { MoveTo = OtherBandController.Movement.MoveLeft, AtDistance = 10.5f },
            new OtherBandController.MovementStoryboard { MoveTo = OtherBandController.Movement.MoveRight, AtDistance = 20 }
        };

        Frames(4);
        Assert.Empty(fsm.Fsm.Events);
        Assert.Equal(2, controller.MovementStoryboardItems.Count);

        Frames(6);
        Assert.Equal(new[] { "Animate Left", "Animate Right" }, fsm.Fsm.Events);
        Assert.Empty(controller.MovementStoryboardItems);
    }

    [Fact]
    public void RivalTrackingFindsBothPathsAndRecordsTheTime()
    {
        KombiController kombi = MakeKombi();
        MoveAlongPathWithSpeed otherPath = new GameObject("OtherBand").AddComponent<MoveAlongPathWithSpeed>();
        OtherbandSpeedController tracking = Make<OtherbandSpeedController>("Tracking");

        // The tracker must find both movers by itself, and its time is 3 frames × 0.5 s = 1.5.
        Frames(3);

        Assert.Same(kombi.PathReference, tracking.KombiMoveAlongPathWithSpeed);
        Assert.Same(otherPath, tracking.OtherBandMoveAlongPathWithSpeed);
        Assert.Equal(1.5f, tracking.TimeSinceStart);
    }

    [Fact]
    public void LightSwitchesOnceWhenTheKombiPassesTheTrigger()
    {
        MoveAlongPathWithSpeed path = MakeKombi().GetComponent<MoveAlongPathWithSpeed>();
        Light light = Make<Light>("Sun");
        light.gameObject.tag = "Main Directional Light";
        light.color = new Color(1, 1, 1);
        RenderSettings.ambientSkyColor = new Color(0.5f, 0.5f, 0.5f);
        LightingController lighting = Make<LightingController>("Lighting");
        lighting.TriggerDistance = 100;
        lighting.MainTargetColor = new Color(1, 0.5f, 0);
        lighting.SceneTargetAmbient = new Color(0.2f, 0.1f, 0);

        // A distance equal to TriggerDistance does not switch the light. The first frame only
        // records the van's path and the light's current color.
        path.distance = 100;
        Frames(1);
        Assert.Same(path, lighting.KombiPath);
        Assert.Equal(new Color(1, 1, 1), lighting.MainCurrentColor);
        Assert.Equal(new Color(0.5f, 0.5f, 0.5f), RenderSettings.ambientSkyColor);

        // Passing 100 switches the light colour and the ambient sky colour to their targets.
        path.distance = 101;
        Frames(1);
        Assert.Equal(new Color(1, 0.5f, 0), light.color);
        Assert.Equal(new Color(0.2f, 0.1f, 0), RenderSettings.ambientSkyColor);

        // A colour set by hand after the switch is not overwritten on the next frame, which shows
        // the switch runs only once.
        light.color = new Color(0, 0, 1);
        Frames(1);
        Assert.Equal(new Color(0, 0, 1), light.color);
    }
}
