// A plain stand-in for the Unity engine's input: the host sets what one frame sees, and clears it after.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        public static bool anyKey;
        public static bool mousePresent;
        public static bool leftButton;
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly List<Touch> touches = new List<Touch>();
        private static Vector3 mouse;

        /// <summary>While a touch is set, the mouse follows it, as the engine simulates the mouse from touches.</summary>
        public static Vector3 mousePosition
        {
            get => touches.Count > 0 ? new Vector3(touches[0].position.x, touches[0].position.y, 0f) : mouse;
            set => mouse = value;
        }

        public static int touchCount => touches.Count;

        public static Touch GetTouch(int index) => touches[index];

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;

        public static bool GetMouseButton(int button) => button == 0 && leftButton;

        public static void Clear()
        {
            anyKey = mousePresent = leftButton = false;
            axes.Clear();
            touches.Clear();
            mouse = new Vector3(0f, 0f, 0f);
        }
    }
}
