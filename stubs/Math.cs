// Stand-in for Unity's maths and physics queries: Vector3, Quaternion, Mathf, Random, Ray,
// RaycastHit and Physics.Raycast against the scene's box colliders.
using System;

namespace UnityEngine
{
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

        public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
        public static Vector3 left { get { return new Vector3(-1f, 0f, 0f); } }
        public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }
        public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
        public static Vector3 back { get { return new Vector3(0f, 0f, -1f); } }

        public float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        /// <summary>
        /// A zero vector gives NaN components in this stub, whereas Unity's normalized returns a
        /// zero vector when the magnitude is too small to divide by.
        /// </summary>
        public Vector3 normalized { get { return this * (1f / magnitude); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        /// <summary>Equal within a hundred-thousandth, as Unity compares vectors.</summary>
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

        public override bool Equals(object other) { return other is Vector3 v && this == v; }
        public override int GetHashCode() { return (x, y, z).GetHashCode(); }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * Mathf.Clamp(t, 0f, 1f);
        }

        /// <summary>At most maxDistanceDelta nearer, never past the target.</summary>
        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 gap = target - current;
            float distance = gap.magnitude;
            return distance <= maxDistanceDelta || distance == 0f ? target : current + gap * (maxDistanceDelta / distance);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }

    public static class Random
    {
        static readonly System.Random numbers = new System.Random();

        /// <summary>An integer from min up to, not including, max.</summary>
        public static int Range(int min, int max)
        {
            return numbers.Next(min, max);
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public Vector3 normal;
    }

    public static class Physics
    {
        /// <summary>The nearest box the ray enters, with the point and the normal of the face it enters by.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float nearest = float.PositiveInfinity;
            // Only the box colliders that Host.Colliders yields are tested in this stub, unlike
            // Unity's Physics.Raycast, which also hits other collider types.
            foreach (BoxCollider box in Host.Colliders())
            {
                Vector3 low = box.transform.position + box.center - box.size * 0.5f;
                Vector3 high = low + box.size;
                float enter = float.NegativeInfinity;
                float leave = float.PositiveInfinity;
                int face = -1;
                for (int axis = 0; axis < 3; axis++)
                {
                    float from = ray.origin[axis];
                    float towards = ray.direction[axis];
                    if (towards == 0f)
                    {
                        if (from < low[axis] || from > high[axis])
                        {
                            leave = float.NegativeInfinity;
                        }
                        continue;
                    }
                    float a = (low[axis] - from) / towards;
                    float b = (high[axis] - from) / towards;
                    if (Math.Min(a, b) > enter)
                    {
                        enter = Math.Min(a, b);
                        face = axis;
                    }
                    leave = Math.Min(leave, Math.Max(a, b));
                }
                if (face >= 0 && enter >= 0f && enter <= leave && enter < nearest)
                {
                    nearest = enter;
                    float side = -Math.Sign(ray.direction[face]);
                    hit.point = ray.origin + ray.direction * enter;
                    hit.normal = new Vector3(face == 0 ? side : 0f, face == 1 ? side : 0f, face == 2 ? side : 0f);
                }
            }
            return nearest < float.PositiveInfinity;
        }
    }
}
