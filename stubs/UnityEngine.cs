// Stand-in for the Unity engine, which can't run here: only the members this project calls.
// Player.cs runs the frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

    public class Object {
        internal static readonly List<Object> active = new List<Object>();

        /// <summary>
        /// Returns only objects that Player.cs registered in the active list, unlike Unity, which
        /// searches every loaded object.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object {
            return active.OfType<T>().ToArray();
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class MonoBehaviour : Object {
        private readonly Transform mTransform = new Transform();
        public Transform transform { get { return mTransform; } }

        public void SendMessage(string aMethodName, SendMessageOptions aOptions = SendMessageOptions.RequireReceiver) {
            // Calls only this object's own method, with no argument, unlike Unity, which calls it
            // on every MonoBehaviour of the GameObject.
            MethodInfo method = GetType().GetMethod(aMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) {
                method.Invoke(this, null);
            } else if (aOptions == SendMessageOptions.RequireReceiver) {
                Debug.LogError("SendMessage " + aMethodName + " has no receiver!");
            }
        }
    }

    public class Transform {
        internal System.Numerics.Quaternion rotation = System.Numerics.Quaternion.Identity;

        /// <summary>
        /// Turns by aAngle degrees about aAxis in local space.
        /// </summary>
        public void Rotate(Vector3 aAxis, float aAngle) {
            System.Numerics.Vector3 axis = System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(aAxis.x, aAxis.y, aAxis.z));
            rotation = rotation * System.Numerics.Quaternion.CreateFromAxisAngle(axis, aAngle * MathF.PI / 180);
        }
    }

    public struct Vector3 {
        public float x, y, z;
        public Vector3(float aX, float aY, float aZ) { x = aX; y = aY; z = aZ; }
    }

    public struct Rect {
        public float x, y, width, height;
        public Rect(float aX, float aY, float aWidth, float aHeight) { x = aX; y = aY; width = aWidth; height = aHeight; }
    }

    public static class GUI {
        internal static string pressed;
        internal static readonly List<string> drawn = new List<string>();

        public static bool Button(Rect aPosition, string aText) {
            drawn.Add(aText);
            if (aText != pressed) {
                return false;
            }
            pressed = null;
            return true;
        }

        public static void Label(Rect aPosition, string aText) {
            drawn.Add(aText);
        }
    }

    /// <summary>
    /// The size is fixed at 1024 by 768, unlike Unity, which reports the real screen.
    /// </summary>
    public static class Screen {
        public static int width { get { return 1024; } }
        public static int height { get { return 768; } }
    }

    public static class Application {
        public static event Action onBeforeRender;
        internal static string loadedLevel;

        public static void LoadLevel(string aName) {
            Console.WriteLine("LoadLevel: " + aName);
            loadedLevel = aName;
        }

        internal static void BeforeRender() {
            onBeforeRender?.Invoke();
        }
    }

    public static class Time {
        internal static int frameCount;
        /// <summary>
        /// The step is fixed at 0.02 seconds, where Unity gives the time the last frame took.
        /// </summary>
        public static float deltaTime { get { return 0.02f; } }
        public static float time { get { return frameCount * deltaTime; } }
    }

    public static class Debug {
        public static void Log(object aMessage) { Console.WriteLine(aMessage); }
        public static void LogWarning(object aMessage) { Console.WriteLine("[Warning] " + aMessage); }
        public static void LogError(object aMessage) { Console.WriteLine("[Error] " + aMessage); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute {
        public HeaderAttribute(string aHeader) { }
    }
}
