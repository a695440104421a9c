// Stand-in for the Unity engine (UnityEngine): its values, services, physics queries and input,
// in plain form. Not the engine: screen and world units coincide, and nothing renders.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public record struct Vector2(float x, float y)
    {
        public static readonly Vector2 zero = new Vector2(0, 0);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1, 1, 1, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public static Color blue => new Color(0, 0, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);
        public static Color black => new Color(0, 0, 0, 1);
    }

    public static class Mathf
    {
        public static int Abs(int value) => Math.Abs(value);
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        public static float value => (float)source.NextDouble();
        /// <summary>max excluded.</summary>
        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Time
    {
        internal static int frameCount;
        internal static float time => frameCount * PlayerLoop.FrameTime;
        public static float deltaTime => PlayerLoop.FrameTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    /// <summary>In memory: a new world starts with none.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("Opening URL: " + url);
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) => Console.WriteLine("Animator " + gameObject.name + ": trigger " + name);
    }

    public class Animation : Behaviour { }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; }
    }

    public class PolygonCollider2D : Collider2D { }

    public class Collision2D
    {
        public Collider2D collider { get; set; }
    }

    public class Camera
    {
        public static Camera main { get; } = new Camera();
        /// <summary>Screen and world units coincide.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        /// <summary>A point query, for direction zero: the enabled BoxCollider2D, on an active
        /// object, whose box around its position holds origin.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            var hit = PlayerLoop.objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<BoxCollider2D>())
                .FirstOrDefault(box => box.enabled
                    && Math.Abs(origin.x - box.transform.position.x) <= box.size.x / 2
                    && Math.Abs(origin.y - box.transform.position.y) <= box.size.y / 2);
            return new RaycastHit2D { collider = hit };
        }
    }

    /// <summary>The example and the tests set mousePosition and hold or release the left button
    /// (Fire1) between frames; a press is seen by ...Down, and a release by ...Up, in the next
    /// frame only.</summary>
    public static class Input
    {
        public static Vector3 mousePosition { get; set; }
        public static bool mouseButtonHeld { get; set; }
        static bool wasHeld, down, up;

        internal static void Reset()
        {
            mousePosition = default;
            mouseButtonHeld = wasHeld = down = up = false;
        }

        internal static void NextFrame()
        {
            down = mouseButtonHeld && !wasHeld;
            up = !mouseButtonHeld && wasHeld;
            wasHeld = mouseButtonHeld;
        }

        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && down;
        public static bool GetButton(string buttonName) => buttonName == "Fire1" && wasHeld;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForFixedUpdate { }

    public class SerializeField : Attribute { }
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    public class ExecuteInEditMode : Attribute { }
    public class DisallowMultipleComponent : Attribute { }

    public class RequireComponent : Attribute
    {
        internal readonly Type type;
        public RequireComponent(Type type) => this.type = type;
    }
}
