// A plain stand-in for the Unity engine's vector, rotation and math types: only what the scripts call.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public float magnitude => Mathf.Sqrt(x * x + y * y);

        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        /// <summary>Degrees; turns about Z, then X, then Y.</summary>
        public static Quaternion Euler(Vector3 euler)
        {
            float half = Mathf.PI / 360f;
            Quaternion aboutX = new Quaternion(Mathf.Sin(euler.x * half), 0f, 0f, Mathf.Cos(euler.x * half));
            Quaternion aboutY = new Quaternion(0f, Mathf.Sin(euler.y * half), 0f, Mathf.Cos(euler.y * half));
            Quaternion aboutZ = new Quaternion(0f, 0f, Mathf.Sin(euler.z * half), Mathf.Cos(euler.z * half));
            return aboutY * aboutX * aboutZ;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Atan(float f) => (float)Math.Atan(f);
        public static float Sqrt(float f) => (float)Math.Sqrt(f);
        public static float Cos(float f) => (float)Math.Cos(f);
        public static float Sin(float f) => (float)Math.Sin(f);
    }
}
