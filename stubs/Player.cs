// Stand-in for the Unity player, and the program's start:
//   dotnet run --project src -- <MonoBehaviour class> [step ...]
// A step is a button's label, pressed in the next frame, or wait:N, N seconds of game time.
using System;
using System.Globalization;
using UnityEngine;

public static class Player {

    public static int Main(string[] aArgs) {
        Type type = aArgs.Length > 0 ? typeof(Player).Assembly.GetType(aArgs[0]) : null;
        if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour))) {
            Console.WriteLine("No MonoBehaviour class named " + (aArgs.Length > 0 ? aArgs[0] : "(none given)"));
            return 2;
        }
        Time.frameCount = 0;
        Application.loadedLevel = null;
        MonoBehaviour behaviour = (MonoBehaviour)Activator.CreateInstance(type);
        UnityEngine.Object.active.Add(behaviour);
        // Only OnEnable is sent at start; Unity would also call Awake and Start, which this stub
        // never sends.
        behaviour.SendMessage("OnEnable", SendMessageOptions.DontRequireReceiver);

        int result = 0;
        if (aArgs.Length == 1) {
            Frame(behaviour);
            Console.WriteLine("> " + string.Join(" | ", GUI.drawn));
        }
        for (int i = 1; i < aArgs.Length && Application.loadedLevel == null; i++) {
            if (aArgs[i].StartsWith("wait:")) {
                int frames = (int)Math.Round(double.Parse(aArgs[i].Substring(5), CultureInfo.InvariantCulture) / Time.deltaTime);
                for (int frame = 0; frame < frames && Application.loadedLevel == null; frame++) {
                    Frame(behaviour);
                }
            } else {
                GUI.pressed = aArgs[i];
                Frame(behaviour);
            }
            Console.WriteLine("> " + string.Join(" | ", GUI.drawn));
            if (GUI.pressed != null) {
                Console.WriteLine("No button \"" + GUI.pressed + "\" on " + aArgs[0]);
                GUI.pressed = null;
                result = 1;
                break;
            }
        }

        behaviour.SendMessage("OnDisable", SendMessageOptions.DontRequireReceiver);
        UnityEngine.Object.active.Remove(behaviour);
        System.Numerics.Quaternion rotation = behaviour.transform.rotation;
        if (rotation != System.Numerics.Quaternion.Identity) {
            if (rotation.W < 0) {
                rotation = -rotation;
            }
            double half = Math.Acos(Math.Min(1, rotation.W));
            double sin = Math.Sin(half);
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "Rotation: {0:0.0} degrees about ({1:0.00}, {2:0.00}, {3:0.00})",
                half * 360 / Math.PI, rotation.X / sin, rotation.Y / sin, rotation.Z / sin));
        }
        return result;
    }

    /// <summary>
    /// Advances the time, then sends Update, raises onBeforeRender and sends OnGUI.
    /// </summary>
    private static void Frame(MonoBehaviour aBehaviour) {
        Time.frameCount++;
        // Each frame is one Update and one OnGUI pass over a fixed 0.02-second step, whereas Unity
        // may call OnGUI several times a frame and measures deltaTime.
        aBehaviour.SendMessage("Update", SendMessageOptions.DontRequireReceiver);
        Application.BeforeRender();
        GUI.drawn.Clear();
        aBehaviour.SendMessage("OnGUI", SendMessageOptions.DontRequireReceiver);
    }
}
