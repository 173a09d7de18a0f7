// Stand-in for Unity's value types and assets (UnityEngine): vectors, bounds, colours, Mathf, and
// the components and assets that only hold what the scripts set.
using System;
using System.Collections.Generic;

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

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y); }
        }

        /// <summary>
        /// A zero-length vector makes this divide by zero and leaves NaN in both parts, unlike
        /// Unity, which sets a vector that short to zero.
        /// </summary>
        public void Normalize()
        {
            float length = magnitude;
            x /= length;
            y /= length;
        }

        public static float Dot(Vector2 a, Vector2 b)
        {
            return a.x * b.x + a.y * b.y;
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x - b.x, a.y - b.y);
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

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }

        public Vector3 normalized
        {
            get { return magnitude > 0 ? new Vector3(x / magnitude, y / magnitude, z / magnitude) : this; }
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Bounds
    {
        public Vector3 center;
        public Vector3 extents;

        public Bounds(Vector3 center, Vector3 size)
        {
            this.center = center;
            extents = new Vector3(size.x / 2, size.y / 2, size.z / 2);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color magenta
        {
            get { return new Color(1, 0, 1); }
        }

        public override string ToString()
        {
            return $"RGBA({r:0.000}, {g:0.000}, {b:0.000}, {a:0.000})";
        }
    }

    public struct Ray
    {
    }

    public struct Resolution
    {
        public int width;
        public int height;

        public override string ToString()
        {
            return $"{width} x {height}";
        }
    }

    public static class Mathf
    {
        public const float Rad2Deg = (float)(180 / Math.PI);

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static float Acos(float f)
        {
            return (float)Math.Acos(f);
        }
    }

    public class Animator : Component
    {
        /// <summary>
        /// The triggers set, in order; the stand-in plays no animation.
        /// </summary>
        public readonly List<string> Triggers = new List<string>();

        private readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();

        /// <summary>
        /// Each call is appended and none is ever consumed, unlike Unity, where a set trigger stays
        /// on only until a transition uses it.
        /// </summary>
        public void SetTrigger(string name)
        {
            Triggers.Add(name);
        }

        public void SetBool(string name, bool value)
        {
            _bools[name] = value;
        }

        /// <summary>
        /// A name never set gives false with no warning, unlike Unity, which warns that the
        /// parameter does not exist.
        /// </summary>
        public bool GetBool(string name)
        {
            return _bools.TryGetValue(name, out bool value) && value;
        }
    }

    /// <summary>
    /// Plays nothing; it keeps the clip that is playing.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = clip != null;
        }
    }

    public class Light : Component
    {
        public Color color;
    }

    public class MeshFilter : Component
    {
        public Mesh sharedMesh;
    }

    public class Mesh : Object
    {
        public Bounds bounds;
    }

    public class AudioClip : Object
    {
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class Font : Object
    {
    }

    public class AnimationCurve
    {
    }
}
