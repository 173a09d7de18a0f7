/*
 * Checks editor and helper components plus FSM actions. Components run either by SendMessage or
 * through frames, and the FSM actions are called directly through OnEnter with no frames. The
 * gizmo tests pin the cube's corners and lengths to the mesh bounds and the transform, and they
 * toggle Application.isPlaying. Each FSM action is checked for the values it leaves and for
 * whether it reports Finished.
 */
using System;
using System.Collections.Generic;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ToolTests : EngineTest
{
    private static CustomWireCube MakeCube(bool hasMesh)
    {
        CustomWireCube cube = Make<CustomWireCube>("Cube");
        // The cube sits at x = 1 with an x scale of 3. The mesh bounds are centred at the origin
        // with size 2, so x runs from 1 − 3 = −2 to 1 + 3 = 4, and y and z run from −1 to 1.
        cube.transform.position = new Vector3(1, 0, 0);
        cube.transform.localScale = new Vector3(3, 1, 1);
        if (hasMesh)
        {
            Mesh mesh = new Mesh { bounds = new Bounds(new Vector3(0, 0, 0), new Vector3(2, 2, 2)) };
            cube.gameObject.AddComponent<MeshFilter>().sharedMesh = mesh;
        }

        return cube;
    }

    [Fact]
    public void WireCubeTakesCornersAndScaledLengthsFromTheMeshInTheEditor()
    {
        Application.isPlaying = false;
        CustomWireCube cube = MakeCube(true);

        cube.gameObject.SendMessage("OnDrawGizmos");

        Assert.Equal(new Vector3(-2, 1, -1), cube.v3FrontTopLeft);
        Assert.Equal(new Vector3(4, -1, 1), cube.v3BackBottomRight);
        // Each length is the bounds size on x scaled by 3: 2 × 3 = 6.
        Assert.Equal(6, cube.FrontTopLength);
        Assert.Equal(6, cube.BackBottomLength);
        Assert.NotEqual(default, cube.v3LocalCenter);
    }

    [Fact]
    public void WireCubeIsLeftAsItWasWithoutAMeshFilterOrInPlayMode()
    {
        // Two no-op cases. Without a MeshFilter the lengths stay 0. In play mode the corners keep
        // their default value even though a mesh is present.
        Application.isPlaying = false;
        CustomWireCube bare = MakeCube(false);
        bare.gameObject.SendMessage("OnDrawGizmos");
        Application.isPlaying = true;
        CustomWireCube playing = MakeCube(true);
        playing.gameObject.SendMessage("OnDrawGizmos");

        Assert.Equal(0, bare.FrontTopLength);
        Assert.Equal(default, playing.v3FrontTopLeft);
    }

    [Fact]
    public void ButtonStylingWaitsForSpriteAndFontThenStylesEveryButton()
    {
        Button button = Make<Button>("Button");
        Image image = button.gameObject.AddComponent<Image>();
        Text text = Make<Text>("Label");
        // The label is parented to the button because the text that gets styled sits beneath the
        // button.
        text.transform.parent = button.transform;
        MultiMenuButtonStyling styling = Make<MultiMenuButtonStyling>("Styling");
        styling.MenuButtons = new List<Button> { button };
        styling.ButtonImage = new Sprite();
        styling.ButtonColor = new Color(1, 0, 0);
        // Sprite and colour alone are not enough. Styling waits until the font is also set, then
        // applies the sprite to the button's Image and the font and colour to the Text under it.
        Frames(1);
        Assert.Null(image.sprite);

        styling.ButtonFont = new Font();
        Frames(1);
        Assert.Same(styling.ButtonImage, image.sprite);
        Assert.Same(styling.ButtonFont, text.font);
        Assert.Equal(new Color(1, 0, 0), text.color);
    }

    [Fact]
    public void ConsoleAppendsLines()
    {
        ConsoleController console = Make<ConsoleController>("Console");
        console.ConsoleInputField = console.gameObject.AddComponent<InputField>();

        // Each call appends its text and a newline. The empty call adds a bare newline.
        console.Writeline("ready");
        console.Writeline();

        Assert.Equal("ready" + Environment.NewLine + Environment.NewLine, console.ConsoleInputField.text);
    }

    [Fact]
    public void StringHelperGivesThePlatformNewline()
    {
        Assert.Equal(Environment.NewLine, Make<StringHelper>().GetNewline());
    }

    [Fact]
    public void ReferencesAreFoundByIndexAndNullPastTheEnd()
    {
        ReferenceHelper helper = Make<ReferenceHelper>("References");
        helper.GameObjectReferences = new List<GameObject> { helper.gameObject };
        helper.TmpReferences = new List<TextMeshPro> { helper.gameObject.AddComponent<TextMeshPro>() };

        // Index 0 returns the stored item. Index 1 is past the end and must return null rather
        // than throw.
        Assert.Same(helper.gameObject, helper.FindReference(0));
        Assert.Same(helper.TmpReferences[0], helper.FindTextMeshPro(0));
        Assert.Null(helper.FindReference(1));
        Assert.Null(helper.FindTextMeshPro(1));
    }

    [Fact]
    public void ArrayDeleteItemRemovesEveryMatchAndFinishes()
    {
        Sprite match = new Sprite();
        Sprite other = new Sprite();
        ArrayDeleteItem action = new ArrayDeleteItem
        {
            array = new FsmArray { Values = new object[] { match, other, match } },
            value = new FsmVar { objectReference = match }
        };
        // The empty array must stay empty and the action must still finish.
        ArrayDeleteItem onEmpty = new ArrayDeleteItem { array = new FsmArray(), value = action.value };
        ArrayDeleteItem onInts = new ArrayDeleteItem { array = new FsmArray { Values = new object[] { 3, 4, 3 } }, value = new FsmVar() };
        // Ints are stored boxed, so removing 3 depends on the values being equal, not on the
        // objects being the same.
        onInts.value.SetValue(3);

        // Every matching entry is removed, not only the first: two sprites and two 3s go.
        action.OnEnter();
        onEmpty.OnEnter();
        onInts.OnEnter();

        Assert.Equal(new object[] { other }, action.array.Values);
        Assert.Equal(new object[] { 4 }, onInts.array.Values);
        Assert.True(action.Finished);
        Assert.Empty(onEmpty.array.Values);
        Assert.True(onEmpty.Finished);
    }

    [Fact]
    public void CountdownCountsDownToZeroSendsFinishAndStaysThere()
    {
        CountdownTimer timer = new CountdownTimer
        {
            Fsm = new Fsm(),
            hours = new FsmInt(),
            minutes = new FsmInt(),
            seconds = new FsmInt { Value = 1 },
            storeString = new FsmString(),
            finishEvent = new FsmEvent("Countdown Done")
        };
        List<string> shown = new List<string>();
        // Starting from one second, the first entry shows "00:00:01". The second shows "00:00:00"
        // and sends the finish event. The third stays at zero and sends the event again, so it
        // arrives twice.
        for (int i = 0; i < 3; i++)
        {
            timer.OnEnter();
            shown.Add(timer.storeString.Value);
        }

        Assert.Equal(new[] { "00:00:01", "00:00:00", "00:00:00" }, shown);
        Assert.Equal(new[] { "Countdown Done", "Countdown Done" }, timer.Fsm.Events);
        Assert.True(timer.Finished);
    }

    [Fact]
    public void SendStringEventFinishesAtOnce()
    {
        // No fields are set on the action, yet it must finish as soon as it is entered.
        SendStringEvent action = new SendStringEvent();

        action.OnEnter();

        Assert.True(action.Finished);
    }
}
