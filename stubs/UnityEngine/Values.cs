// A stand-in for Unity's UnityEngine, not Unity: the value types and static helpers that the scripts
// call, doing what Unity's do.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward
        {
            get { return new Vector3(0, 0, 1); }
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

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * System.Math.Clamp(t, 0f, 1f);
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity
        {
            get { return new Quaternion(0, 0, 0, 1); }
        }

        // Degrees about z, then x, then y, as Unity's.
        public static Quaternion Euler(float x, float y, float z)
        {
            return About(0, 1, 0, y) * About(1, 0, 0, x) * About(0, 0, 1, z);
        }

        static Quaternion About(float ax, float ay, float az, float degrees)
        {
            double half = degrees * System.Math.PI / 360;
            float s = (float)System.Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)System.Math.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(r.x, r.y, r.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color magenta
        {
            get { return new Color(1, 0, 1, 1); }
        }
    }

    public static class Mathf
    {
        public static float Sqrt(float f)
        {
            return (float)System.Math.Sqrt(f);
        }

        public static float Abs(float f)
        {
            return System.Math.Abs(f);
        }
    }

    public static class Random
    {
        /// <summary>
        /// Seeded from the clock on every run, so Range results differ between runs unless Unity's
        /// Random.InitState-style seeding is added; this stub has no InitState.
        /// </summary>
        static readonly System.Random source = new System.Random();

        // The max is left out, as in Unity's int Range.
        public static int Range(int min, int max)
        {
            return source.Next(min, max);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        // The fixed step, scaled.
        public static float deltaTime
        {
            // Every frame lasts the fixed step here, 0.02 s times timeScale, unlike Unity, where
            // deltaTime in Update is the real, varying frame time.
            get { return 0.02f * timeScale; }
        }
    }
}
