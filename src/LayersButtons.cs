/*
 * Shows, hides and swaps materials on two layers of a head model: the bones, four mesh parts under
 * Head/Head_Bones, and the skin, three mesh parts under Head/Head_Skin. Each public method looks
 * the renderers up again by hierarchy path, so renaming or moving those objects makes
 * GameObject.Find return null and GetComponent throw. Visibility flips each renderer's own enabled
 * flag, while transparency swaps materials loaded from Resources and records the current choice in
 * a per-layer bool.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LayersButtons : MonoBehaviour
{
    /// <summary>
    /// True after SwitchLayerSkinTransparent last assigned the transparent skin material; it starts
    /// false, so the first call makes the skin transparent.
    /// </summary>
    private bool skinTransparent;
    /// <summary>
    /// Same flag for the bone layer, read only by SwitchLayerBonesTransparent and independent of
    /// whether the bone renderers are shown.
    /// </summary>
    private bool boneTransparent;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each part is flipped on its own, so parts already out of step stay opposite. Only the
    /// MeshRenderer is disabled, not the GameObject, so GameObject.Find still finds these objects
    /// on the next call.
    /// </summary>
    public void SwitchLayerBones()
    {
        MeshRenderer bone_part0 = GameObject.Find("Head/Head_Bones/grp9_MeshPart0").GetComponent<MeshRenderer>();
        MeshRenderer bone_part1 = GameObject.Find("Head/Head_Bones/grp9_MeshPart1").GetComponent<MeshRenderer>();
        MeshRenderer bone_part2 = GameObject.Find("Head/Head_Bones/grp9_MeshPart2").GetComponent<MeshRenderer>();
        MeshRenderer bone_part3 = GameObject.Find("Head/Head_Bones/grp9_MeshPart3").GetComponent<MeshRenderer>();

        bone_part0.enabled = !bone_part0.enabled;
        bone_part1.enabled = !bone_part1.enabled;
        bone_part2.enabled = !bone_part2.enabled;
        bone_part3.enabled = !bone_part3.enabled;

    }
    public void SwitchLayerBonesTransparent()
    {
        // Both materials are loaded on every call from Resources folders at these paths.
        Material normal = Resources.Load("Materials/bone", typeof(Material)) as Material;
        Material transparent = Resources.Load("Materials/bone_transparent", typeof(Material)) as Material;

        MeshRenderer bone_part0 = GameObject.Find("Head/Head_Bones/grp9_MeshPart0").GetComponent<MeshRenderer>();
        MeshRenderer bone_part1 = GameObject.Find("Head/Head_Bones/grp9_MeshPart1").GetComponent<MeshRenderer>();
        MeshRenderer bone_part2 = GameObject.Find("Head/Head_Bones/grp9_MeshPart2").GetComponent<MeshRenderer>();
        MeshRenderer bone_part3 = GameObject.Find("Head/Head_Bones/grp9_MeshPart3").GetComponent<MeshRenderer>();
        // Example: from false, the first call assigns bone_transparent and sets the flag true, and
        // the second call restores bone.
        if (boneTransparent)
        {
            boneTransparent = false;

            bone_part0.material = normal;
            bone_part1.material = normal;
            bone_part2.material = normal;
            bone_part3.material = normal;

        }
        else
        {
            boneTransparent = true;

            bone_part0.material = transparent;
            bone_part1.material = transparent;
            bone_part2.material = transparent;
            bone_part3.material = transparent;

        }
    }

    /// <summary>
    /// Same per-part flip as SwitchLayerBones, for the three skin parts.
    /// </summary>
    public void SwitchLayerSkin()
    {
        MeshRenderer skin_part0 = GameObject.Find("Head/Head_Skin/grp9_MeshPart0").GetComponent<MeshRenderer>();
        MeshRenderer skin_part1 = GameObject.Find("Head/Head_Skin/grp9_MeshPart1").GetComponent<MeshRenderer>();
        MeshRenderer skin_part2 = GameObject.Find("Head/Head_Skin/grp9_MeshPart2").GetComponent<MeshRenderer>();

        skin_part0.enabled = !skin_part0.enabled;
        skin_part1.enabled = !skin_part1.enabled;
        skin_part2.enabled = !skin_part2.enabled;
    }

    public void SwitchLayerSkinTransparent()
    {
        Material normal = Resources.Load("Materials/skin", typeof(Material)) as Material;
        Material transparent = Resources.Load("Materials/skin_transparent", typeof(Material)) as Material;

        MeshRenderer skin_part0 = GameObject.Find("Head/Head_Skin/grp9_MeshPart0").GetComponent<MeshRenderer>();
        MeshRenderer skin_part1 = GameObject.Find("Head/Head_Skin/grp9_MeshPart1").GetComponent<MeshRenderer>();
        MeshRenderer skin_part2 = GameObject.Find("Head/Head_Skin/grp9_MeshPart2").GetComponent<MeshRenderer>();


        // The flag picks which loaded material all three skin parts receive, then flips, as in the
        // bone version.
        if (skinTransparent)
        {
            skinTransparent = false;

            skin_part0.material = normal;
            skin_part1.material = normal;
            skin_part2.material = normal;

        }
        else
        {
            skinTransparent = true;

            skin_part0.material = transparent;
            skin_part1.material = transparent;
            skin_part2.material = transparent;

        }



    }

}
