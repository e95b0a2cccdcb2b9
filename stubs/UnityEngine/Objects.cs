// A plain stand-in for the Unity engine's objects and components: only what the scripts call, and
// what the host needs to set up a scene. No rendering and no physics.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        /// <summary>Host side: every object made, in order; the host clears it to start a new scene.</summary>
        public static readonly List<GameObject> scene = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// The first object of that name, or null. A name with '/' is a path of parents, matched
        /// upward from the last name, wherever its first name stands.
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            return scene.FirstOrDefault(o => Matches(o.transform, path));
        }

        private static bool Matches(Transform t, string[] path)
        {
            for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
            {
                if (t == null || t.gameObject.name != path[i]) return false;
            }
            return true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public enum Space { World }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = new Quaternion(0f, 0f, 0f, 1f);
        public Transform parent;

        public void Translate(Vector3 translation, Space relativeTo) => position = position + translation;

        public void Rotate(Vector3 eulers, Space relativeTo) => rotation = Quaternion.Euler(eulers) * rotation;
    }

    public class Material : Object
    {
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class Canvas : Behaviour
    {
        public float referencePixelsPerUnit;
    }

    public class Rigidbody : Component
    {
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
    }

    /// <summary>An unrotated camera looking along +Z, 60° of vertical view, on an 800 x 600 screen.</summary>
    public class Camera : Behaviour
    {
        private const float width = 800f, height = 600f;
        public float nearClipPlane = 0.3f;

        public static Camera main => GameObject.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfHeight = HalfHeight(position.z);
            return transform.position + new Vector3((2 * position.x / width - 1) * halfHeight * width / height,
                (2 * position.y / height - 1) * halfHeight, position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float depth = position.z - transform.position.z;
            float halfHeight = HalfHeight(depth);
            return new Vector3(((position.x - transform.position.x) / (halfHeight * width / height) + 1) * width / 2,
                ((position.y - transform.position.y) / halfHeight + 1) * height / 2, depth);
        }

        /// <summary>Half the view's height at that depth from the camera: 30° either side.</summary>
        private static float HalfHeight(float depth) => depth * Mathf.Sin(Mathf.PI / 6) / Mathf.Cos(Mathf.PI / 6);
    }

    /// <summary>Loads the assets shipped in a Resources folder beside the built program.</summary>
    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance)
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string name = Path.GetFileName(path);
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, name + ".*").Length == 0) return null;
            Object asset = (Object)Activator.CreateInstance(systemTypeInstance);
            asset.name = name;
            return asset;
        }
    }
}
