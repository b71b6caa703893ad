// Stand-in for the Unity engine's value types (Vector3, Quaternion, Color, Rect), on System.Numerics.
using System;
using SN = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0) { }

        public static Vector3 back => new Vector3(0, 0, -1);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        internal SN.Vector3 Num => new SN.Vector3(x, y, z);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        Quaternion(SN.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }
        SN.Quaternion Num => new SN.Quaternion(x, y, z, w);

        public static Quaternion identity => new Quaternion(SN.Quaternion.Identity);

        /// <summary>Degrees, applied about z, then x, then y, as the engine does.</summary>
        public static Quaternion Euler(Vector3 euler)
        {
            const float rad = (float)(Math.PI / 180);
            return new Quaternion(SN.Quaternion.CreateFromYawPitchRoll(euler.y * rad, euler.x * rad, euler.z * rad));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(SN.Quaternion.Concatenate(b.Num, a.Num));
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            SN.Vector3 r = SN.Vector3.Transform(v.Num, q.Num);
            return new Vector3(r.X, r.Y, r.Z);
        }
        internal static Quaternion Inverse(Quaternion q) => new Quaternion(SN.Quaternion.Inverse(q.Num));
        /// <summary>
        /// Slerp passes t through unclamped here, while Unity's Quaternion.Slerp clamps t to the
        /// range 0 to 1.
        /// </summary>
        internal static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(SN.Quaternion.Slerp(a.Num, b.Num, t));
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public static Color grey => new Color(0.5f, 0.5f, 0.5f, 1);
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }
}
