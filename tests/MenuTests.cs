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
        Assert.Equal("mode Rotate | text Rotate | canvases on:1 main:0 about:0 layers:0 | toggles about:0 layers:1"
            + " | bones 1:bone 1:bone 1:bone 1:bone | skin 1:skin 1:skin 1:skin | head (0.00, 0.00, 0.00) (0.0000, 0.0000, 0.0000, 1.0000)",
            Scene.State());
    }
}
