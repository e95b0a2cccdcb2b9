/*
 * Checks the menu's buttons and toggles through Scene.Click, reading back the mode and its text,
 * which canvases are enabled, the toggles and the head's place from Scene.State. Each test starts
 * from a freshly built scene after one frame.
 */
using Xunit;

// The scene and the engine's input are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
    public MenuTests()
    {
        Scene.Build();
        Scene.Frame();
    }

    [Fact]
    public void StartUpShowsRotateModeWithTheMenuClosed()
    {
        // After Start the main menu is closed and ToggleLayers is on. The rotation (0, 0, 0, 1) is
        // unturned.
        Assert.Equal("mode Rotate | text Rotate | canvases on:1 main:0 about:0 layers:0 | toggles about:0 layers:1"
            + " | bones 1:bone 1:bone 1:bone 1:bone | skin 1:skin 1:skin 1:skin | head (0.00, 0.00, 0.00) (0.0000, 0.0000, 0.0000, 1.0000)",
            Scene.State());
    }

    [Fact]
    public void MenuClickSwitcherOpensAndClosesTheMenu()
    {
        Scene.Click("MenuClickSwitcher");
        // Opening shows the layers panel but not about, matching the toggles (about 0, layers 1).
        Assert.Contains("canvases on:1 main:1 about:0 layers:1 |", Scene.State());
        Scene.Click("MenuClickSwitcher");
        Assert.Contains("canvases on:1 main:0 about:0 layers:0 |", Scene.State());
    }

    [Fact]
    public void SubPanelsFollowTheirTogglesEachTimeTheMenuOpens()
    {
        Scene.Click("MenuClickSwitcher");
        Scene.Click("MenuClickSwitcher");
        // The toggles flip while the menu is closed, and take effect only when it next opens.
        Scene.Click("ToggleAbout");
        Scene.Click("ToggleLayers");
        Scene.Click("MenuClickSwitcher");
        Assert.Contains("canvases on:1 main:1 about:1 layers:0 |", Scene.State());
    }

    /// <summary>
    /// About turns its hidden panel on and Layers turns its shown panel off. MenuOn then restores
    /// both from the toggles.
    /// </summary>
    [Theory]
    [InlineData("About", "about:1 layers:1 |")]
    [InlineData("Layers", "about:0 layers:0 |")]
    public void PanelButtonFlipsItsPanelUntilTheNextMenuOn(string button, string flipped)
    {
        Scene.Click("MenuClickSwitcher");
        Scene.Click(button);
        Assert.Contains("main:1 " + flipped, Scene.State());
        Scene.Click("MenuOn");
        Assert.Contains("main:1 about:0 layers:1 |", Scene.State());
        Scene.Click(button);
        Scene.Click(button);
        Assert.Contains("main:1 about:0 layers:1 |", Scene.State());
    }

    [Theory]
    [InlineData("Move")]
    [InlineData("Rotate")]
    [InlineData("RotateZ")]
    [InlineData("Zoom")]
    public void ModeButtonSetsTheModeAndItsText(string mode)
    {
        // Another mode is clicked first so that the mode under test is a change even for Rotate,
        // the starting mode.
        Scene.Click(mode == "Move" ? "Zoom" : "Move");
        Scene.Click(mode);
        Assert.StartsWith($"mode {mode} | text {mode} |", Scene.State());
    }

    [Fact]
    public void ResetPutsTheHeadBackAtTheOriginUnturned()
    {
        // The first keys turn the head in Rotate and the second move it in Move, so Reset must
        // undo both.
        Scene.Key(1f, 1f);
        Scene.Click("Move");
        Scene.Key(1f, 1f);
        Scene.Click("Reset");
        Assert.EndsWith("head (0.00, 0.00, 0.00) (0.0000, 0.0000, 0.0000, 1.0000)", Scene.State());
    }
}
