/*
 * Tests build one scene per script with Program.Build and step it with Run. They check the frame
 * text from Shown along with the static Screen and Application state. ShownFrom pins the first
 * frame at which a text appears.
 */
using UnityEngine;
using Xunit;

// One class: the tests share the stand-in's static state, so none may run at once.
public class ScriptTests
{
    /// <summary>
    /// Run continues from the static Time.time, so this checks the text is absent in the frame just
    /// before the given time and present at it.
    /// </summary>
    static void ShownFrom(Program scene, float time, string text)
    {
        scene.Run(time - Program.FrameTime);
        Assert.DoesNotContain(text, scene.Shown());
        scene.Run(time);
        Assert.Contains(text, scene.Shown());
    }

    [Fact]
    public void TitleMenuFreesTheCursorAndPlayLoadsTheTown()
    {
        Program scene = Program.Build("TitleMenu", "960", "1000");
        // Build locks and hides the cursor, so these pass only if Start changed both.
        Assert.False(Screen.lockCursor);
        Assert.True(Screen.showCursor);
        // Run(0) runs exactly one frame, at time 0.
        scene.Run(0);
        // The expected rect follows from the stub's fixed 1920 by 1080 screen.
        Assert.Contains("Label (1714, 824, 256, 256) Logo", scene.Shown());
        Assert.Equal("Town_Normal", Application.loadedLevel);
    }

    [Theory]
    [InlineData("TitleMenu", "10")]
    [InlineData("TitleMenubroke", "960")]
    public void ClickLoadsNothing(string script, string x)
    {
        Program.Build(script, x, "1000").Run(1);
        Assert.Null(Application.loadedLevel);
    }

    [Theory]
    [InlineData("", 2.5f)]
    [InlineData("taunt", 4)]
    public void WoodlandCameraHandsOverAndOnlyTheTauntShowsJack(string input, float time)
    {
        // With two arguments there is no click, and showgui is true only for "taunt".
        Program scene = Program.Build("woodland1camera", input);
        ShownFrom(scene, time, "player camera on");
        Assert.Equal(input == "taunt", scene.Shown().Contains("Mwahahaha! This will be fun!"));
    }

    [Fact]
    public void PlayerHearsTheKingThenTerrorLoads()
    {
        // No second argument, so the walker is named "Player" and enters at 1 and exits at 2.
        Program scene = Program.Build("TalkToKing2");
        ShownFrom(scene, 1, "Great work adventurer");
        Assert.Contains("King camera on", scene.Shown());
        Assert.DoesNotContain("Objective", scene.Shown());
        ShownFrom(scene, 2, "TalkToKing2 off");
        // Exactly one coroutine is left pending after the exit.
        Assert.Single(scene.script.waiting);
        ShownFrom(scene, 5, "ERROR #53");
        ShownFrom(scene, 13, "Please defeat");
        ShownFrom(scene, 21, "#DEATH_");
        Assert.Contains("player camera on\n  Camera King camera on\n  Transform Henchman 1 destroyed\n  Transform Henchman 2 destroyed\n  Transform Jack destroyed", scene.Shown());
        ShownFrom(scene, 33, "DrawTexture (0, 0, 1920, 1080)");
        Assert.Contains("playing", scene.Shown());
        // At 34 nothing has loaded yet; the frame at 34.5 loads Terror.
        scene.Run(34);
        Assert.Null(Application.loadedLevel);
        scene.Run(34.5f);
        Assert.Equal("Terror", Application.loadedLevel);
    }

    [Fact]
    public void OnlyThePlayerStartsTheTalk()
    {
        // A walker named "Henchman" enters and exits as the player would.
        Program scene = Program.Build("TalkToKing2", "Henchman");
        scene.Run(40);
        Assert.Contains("Objective", scene.Shown());
        Assert.Null(Application.loadedLevel);
    }
}
