/*
 * Passes each message unchanged to Unity's Debug log at the matching level: plain, warning or
 * error.
 */
using UnityEngine;

namespace RRPlugin {

    public static class RRDebugLog {

        public static void Log(string aMessage) {
            Debug.Log(aMessage);
        }

        public static void LogWarning(string aMessage) {
            Debug.LogWarning(aMessage);
        }

        public static void LogError(string aMessage) {
            Debug.LogError(aMessage);
        }
    }
}
