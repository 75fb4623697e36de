// A plain stand-in for the Unity engine, written from what src/ calls: vectors, rotations, the transform.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public Vector3 normalized
        {
            get
            {
                float m = magnitude;
                return m > 1e-5f ? this / m : zero;
            }
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

        internal N.Vector3 N { get { return new N.Vector3(x, y, z); } }

        internal static Vector3 From(N.Vector3 v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
        }
    }

    public struct Quaternion
    {
        internal N.Quaternion q;

        public static Quaternion identity { get { return new Quaternion { q = N.Quaternion.Identity }; } }

        // Unity's order: z, then x, then y, in degrees.
        internal static Quaternion Euler(float x, float y, float z)
        {
            float r = Mathf.PI / 180f;
            return new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * r, x * r, z * r) };
        }

        internal Vector3 Rotate(Vector3 v)
        {
            return Vector3.From(N.Vector3.Transform(v.N, q == default ? N.Quaternion.Identity : q));
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 GetPoint(float distance)
        {
            return origin + direction * distance;
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }

        public override string ToString()
        {
            return Equals(white) ? "white" : Equals(yellow) ? "yellow" : string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a);
        }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Min(float a, float b) { return Math.Min(a, b); }
        public static float Max(float a, float b) { return Math.Max(a, b); }
        public static float Abs(float f) { return Math.Abs(f); }
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static float Cos(float f) { return (float)Math.Cos(f); }
        public static float Sin(float f) { return (float)Math.Sin(f); }
    }

    public static class Random
    {
        internal static System.Random source = new System.Random();

        public static float value { get { return (float)source.NextDouble(); } }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        private Quaternion _rotation = Quaternion.identity;
        private Transform _parent;

        public Quaternion rotation { get { return _rotation; } set { _rotation = value; } }

        public Transform parent { get { return _parent; } set { _parent = value; } }

        public Vector3 forward { get { return _rotation.Rotate(new Vector3(0, 0, 1)); } }

        internal Vector3 right { get { return _rotation.Rotate(new Vector3(1, 0, 0)); } }

        internal Vector3 up { get { return _rotation.Rotate(new Vector3(0, 1, 0)); } }

        internal bool IsChildOf(Transform t)
        {
            for (Transform p = this; p != null; p = p._parent)
            {
                if (p == t)
                {
                    return true;
                }
            }
            return false;
        }

        // Turns the transform so that forward points at the target, with y up.
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.magnitude < 1e-5f)
            {
                return;
            }
            d = d.normalized;
            float yaw = (float)Math.Atan2(d.x, d.z);
            float pitch = -(float)Math.Asin(d.y);
            _rotation = new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(yaw, pitch, 0) };
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        // Rotates by Euler angles in degrees about the local axes.
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            _rotation = new Quaternion { q = N.Quaternion.Normalize(_rotation.q * Quaternion.Euler(xAngle, yAngle, zAngle).q) };
        }

        // Moves along the local axes.
        public void Translate(float x, float y, float z)
        {
            position = position + _rotation.Rotate(new Vector3(x, y, z));
        }
    }
}
