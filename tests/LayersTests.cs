/*
 * Checks the layer buttons through Scene.Click and the mesh parts listed by Scene.State, as
 * "enabled:material" for each part. The constructor builds a fresh scene and runs its first frame,
 * so Start has run before any click.
 */
using UnityEngine;
using Xunit;

public class LayersTests
{
    public LayersTests()
    {
        Scene.Build();
        Scene.Frame();
    }

    /// <summary>
    /// The trailing " |" in each expected string makes it match the whole list of one layer. For
    /// example, four "0:bone" entries mean every bone part was hidden and kept its material.
    /// </summary>
    [Theory]
    [InlineData("SwitchLayerBones", "bones 0:bone 0:bone 0:bone 0:bone |", "bones 1:bone 1:bone 1:bone 1:bone |")]
    [InlineData("SwitchLayerSkin", "skin 0:skin 0:skin 0:skin |", "skin 1:skin 1:skin 1:skin |")]
    [InlineData("SwitchLayerBonesTransparent", "bones 1:bone_transparent 1:bone_transparent 1:bone_transparent 1:bone_transparent |",
        "bones 1:bone 1:bone 1:bone 1:bone |")]
    [InlineData("SwitchLayerSkinTransparent", "skin 1:skin_transparent 1:skin_transparent 1:skin_transparent |", "skin 1:skin 1:skin 1:skin |")]
    public void LayerButtonSwitchesEveryPartThenBack(string button, string once, string twice)
    {
        Scene.Click(button);
        Assert.Contains(once, Scene.State());
        Scene.Click(button);
        Assert.Contains(twice, Scene.State());
    }

    [Fact]
    public void APartOutOfStepStaysOutOfStep()
    {
        // Part 2 is hidden before the click, so the click shows it while the other parts are
        // hidden. Each part flips on its own rather than all being set to one value.
        GameObject.Find("Head/Head_Bones/grp9_MeshPart2").GetComponent<MeshRenderer>().enabled = false;
        Scene.Click("SwitchLayerBones");
        Assert.Contains("bones 0:bone 0:bone 1:bone 0:bone |", Scene.State());
    }

    [Fact]
    public void TransparencyFollowsItsStoredFlagNotTheMaterialShown()
    {
        // Part 0 already shows the transparent material, yet one click turns all four transparent.
        GameObject.Find("Head/Head_Bones/grp9_MeshPart0").GetComponent<MeshRenderer>().material =
            (Material)Resources.Load("Materials/bone_transparent", typeof(Material));
        Scene.Click("SwitchLayerBonesTransparent");
        Assert.Contains("bones 1:bone_transparent 1:bone_transparent 1:bone_transparent 1:bone_transparent |", Scene.State());
    }
}
