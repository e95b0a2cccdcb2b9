// A plain stand-in for the Unity engine's UI components and scene manager: only what the scripts use.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Toggle : Behaviour
    {
        public bool isOn;
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager
    {
    }
}
