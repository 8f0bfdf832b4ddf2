// Stand-in for the Unity engine: its frame loop, clock and input devices.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The running scene and its frame loop; the host adds its scene objects to it.
    /// </summary>
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();

        /// <summary>
        /// One frame in Unity's order: Start for new behaviours, the host's physics step, Update,
        /// then objects whose Destroy time has come leave the scene, after the Update loop as in
        /// Unity, the clock steps on and pressed keys are released.
        /// </summary>
        public static void Frame(Action physics)
        {
            // A snapshot: objects made during this frame start on the next.
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            physics();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
            objects.RemoveAll(o => o.destroyTime <= Time.time);
            Time.time += Time.deltaTime;
            Input.ReleaseKeys();
        }

        /// <summary>
        /// Calls a script's method by name, private or not, as Unity does for its messages.
        /// </summary>
        internal static void Call(MonoBehaviour behaviour, string methodName, params object[] args)
        {
            MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(behaviour, args);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; } = 1f / 60;
        public static float time { get; internal set; }
    }

    public enum KeyCode
    {
        W
    }

    /// <summary>
    /// The keyboard as the host sets it for the coming frame; a pressed key is down for that
    /// frame only.
    /// </summary>
    public static class Input
    {
        static Dictionary<string, float> axes = new Dictionary<string, float>();
        static HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        public static float GetAxis(string axisName)
        {
            return axes.GetValueOrDefault(axisName);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        internal static void ReleaseKeys()
        {
            pressed.Clear();
        }
    }
}
