using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the scripts: builds the scene they look up, sets one frame's input,
/// runs Start and Update as the engine does, and clicks the menu's buttons and toggles.
/// </summary>
public static class Scene
{
    private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    public static void Build()
    {
        GameObject.scene.Clear();
        started.Clear();
        Input.Clear();
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -10f);
        GameObject head = new GameObject("SphereHead");
        head.AddComponent<Rigidbody>();
        head.AddComponent<MotionController>();
        Transform model = Child("Head", head.transform);
        MeshParts(Child("Head_Bones", model), 4, "bone");
        MeshParts(Child("Head_Skin", model), 3, "skin");
        GameObject menuOn = new GameObject("CanvasMenuOn");
        menuOn.AddComponent<Canvas>();
        GameObject menuMain = new GameObject("CanvasMenuMain");
        menuMain.AddComponent<Canvas>();
        menuMain.AddComponent<MenuButtons>().modeText = Child("ModeText", menuOn.transform).gameObject.AddComponent<Text>();
        Child("ToggleAbout", menuMain.transform).gameObject.AddComponent<Toggle>();
        Child("ToggleLayers", menuMain.transform).gameObject.AddComponent<Toggle>();
        new GameObject("CanvasMenuAbout").AddComponent<Canvas>();
        GameObject menuLayers = new GameObject("CanvasMenuLayers");
        menuLayers.AddComponent<Canvas>();
        menuLayers.AddComponent<LayersButtons>();
    }

    private static Transform Child(string name, Transform parent)
    {
        Transform child = new GameObject(name).transform;
        child.parent = parent;
        return child;
    }

    private static void MeshParts(Transform layer, int count, string material)
    {
        for (int i = 0; i < count; i++)
        {
            Child("grp9_MeshPart" + i, layer).gameObject.AddComponent<MeshRenderer>().material =
                (Material)Resources.Load("Materials/" + material, typeof(Material));
        }
    }

    /// <summary>One frame: Start on each new behaviour, then Update on each; then the frame's input is cleared.</summary>
    public static void Frame()
    {
        MonoBehaviour[] behaviours = Behaviours().ToArray();
        foreach (MonoBehaviour behaviour in behaviours)
        {
            if (started.Add(behaviour)) Call(behaviour, "Start");
        }
        foreach (MonoBehaviour behaviour in behaviours)
        {
            Call(behaviour, "Update");
        }
        Input.Clear();
    }

    private static IEnumerable<MonoBehaviour> Behaviours() => GameObject.scene.SelectMany(o => o.GetComponents<MonoBehaviour>());

    private static void Call(MonoBehaviour behaviour, string message) =>
        behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);

    /// <summary>
    /// A click on a toggle flips it; any other name is a button whose OnClick calls the public
    /// handler of that name, on the component that has it. Then one frame runs. False for no such name.
    /// </summary>
    public static bool Click(string name)
    {
        Toggle toggle = GameObject.Find(name)?.GetComponent<Toggle>();
        if (toggle != null)
        {
            toggle.isOn = !toggle.isOn;
        }
        else
        {
            var button = Behaviours().Select(b => (behaviour: b, handler: b.GetType().GetMethod(name,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes))).FirstOrDefault(b => b.handler != null);
            if (button.handler == null) return false;
            button.handler.Invoke(button.behaviour, null);
        }
        Frame();
        return true;
    }

    /// <summary>A key held, with the Horizontal and Vertical axes at h and v, for one frame.</summary>
    public static void Key(float h, float v)
    {
        Input.anyKey = true;
        Input.axes["Horizontal"] = h;
        Input.axes["Vertical"] = v;
        Frame();
    }

    /// <summary>The left button held while the mouse moves by (dx, dy) to (x, y) pixels, for one frame.</summary>
    public static void Mouse(float dx, float dy, float x, float y)
    {
        Input.mousePresent = Input.leftButton = true;
        Input.axes["Mouse X"] = dx;
        Input.axes["Mouse Y"] = dy;
        Input.mousePosition = new Vector3(x, y, 0f);
        Frame();
    }

    /// <summary>These touches, for one frame.</summary>
    public static void Fingers(params Touch[] touches)
    {
        Input.touches.AddRange(touches);
        Frame();
    }

    /// <summary>A finger moved by (dx, dy) pixels, now at (x, y).</summary>
    public static Touch Finger(float x, float y, float dx, float dy) =>
        new Touch { phase = TouchPhase.Moved, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) };

    public static string State()
    {
        MenuButtons menu = GameObject.Find("CanvasMenuMain").GetComponent<MenuButtons>();
        Transform head = GameObject.Find("SphereHead").transform;
        Vector3 p = head.position;
        Quaternion q = head.rotation;
        return $"mode {menu.mode} | text {menu.modeText.text} | canvases on:{Shown("CanvasMenuOn")} main:{Shown("CanvasMenuMain")} about:{Shown("CanvasMenuAbout")} layers:{Shown("CanvasMenuLayers")}"
            + $" | toggles about:{Bit(GameObject.Find("ToggleAbout").GetComponent<Toggle>().isOn)} layers:{Bit(GameObject.Find("ToggleLayers").GetComponent<Toggle>().isOn)}"
            + $" | bones {MeshParts("Head_Bones", 4)} | skin {MeshParts("Head_Skin", 3)}"
            + FormattableString.Invariant($" | head ({p.x:F2}, {p.y:F2}, {p.z:F2}) ({q.x:F4}, {q.y:F4}, {q.z:F4}, {q.w:F4})");
    }

    private static int Bit(bool on) => on ? 1 : 0;

    private static int Shown(string canvas) => Bit(GameObject.Find(canvas).GetComponent<Canvas>().enabled);

    private static string MeshParts(string layer, int count) => string.Join(" ", Enumerable.Range(0, count)
        .Select(i => GameObject.Find($"Head/{layer}/grp9_MeshPart{i}").GetComponent<MeshRenderer>())
        .Select(r => $"{Bit(r.enabled)}:{r.material?.name}"));
}
