// Stand-in for the engine: its frames and messages, input, screen, physics and application, driven by a host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        public static Action build;     // the host's scene: built by Load, again by Application.LoadLevel(0)
        public static GameObject hover; // the object under the mouse, set by the host
        public static bool quit;
        internal static bool reload;
        static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
        static GameObject entered, pressedOn;

        public static void Load()
        {
            scene.Clear();
            coroutines.Clear();
            hover = entered = pressedOn = null;
            build();
        }

        // One frame: Start where due, mouse messages, Update, coroutine steps, OnGUI, on enabled scripts only.
        public static void Frame()
        {
            var running = coroutines.ToArray();
            var behaviours = scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (var behaviour in behaviours)
                Ready(behaviour);
            Input.buttonDown = Input.button && !Input.wasButton;
            var over = hover != null && (hover.guiTexture != null ? hover.guiTexture.enabled : hover.GetComponent<Collider>() != null) ? hover : null;
            if (over != entered)
            {
                Send(entered, "OnMouseExit");
                Send(entered = over, "OnMouseEnter");
            }
            if (Input.buttonDown)
                Send(pressedOn = over, "OnMouseDown");
            if (Input.wasButton && !Input.button)
                Send(pressedOn, "OnMouseUp");
            foreach (var behaviour in behaviours)
                Call(behaviour, "Update");
            foreach (var coroutine in running)
                if (!coroutine.MoveNext())
                    coroutines.Remove(coroutine);
            GUI.BeginPass();
            foreach (var behaviour in behaviours)
                Call(behaviour, "OnGUI");
            Input.wasButton = Input.button;
            if (reload)
            {
                reload = false;
                Load();
            }
        }

        static void Send(GameObject target, string message)
        {
            if (target != null)
                foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToArray())
                    Call(behaviour, message);
        }

        // Start runs once, before anything else the engine sends to the script.
        static bool Ready(MonoBehaviour behaviour)
        {
            if (behaviour.enabled && !behaviour.started)
            {
                behaviour.started = true;
                Invoke(behaviour, "Start", null);
            }
            return behaviour.enabled;
        }

        static void Call(MonoBehaviour behaviour, string message)
        {
            if (Ready(behaviour))
                Invoke(behaviour, message, null);
        }

        // A method that returns IEnumerator runs as a coroutine; one that takes no argument is called without it.
        internal static void Invoke(MonoBehaviour behaviour, string name, object argument)
        {
            var method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            var result = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
            if (result is IEnumerator coroutine && coroutine.MoveNext())
                coroutines.Add(coroutine);
        }
    }

    public static class Application
    {
        // The scene is destroyed at the end of the frame and built again.
        public static void LoadLevel(int index) => Engine.reload = true;
        public static void Quit() => Engine.quit = true;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool button; // the left button, held down by the host
        internal static bool wasButton, buttonDown;

        public static bool GetMouseButton(int index) => index == 0 && button;
        public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && buttonDown;
    }

    public static class Screen
    {
        public static int width = 1024, height = 768;
        public static bool showCursor = true;
    }

    public static class QualitySettings
    {
        static int level;
        public static void SetQualityLevel(int index) => level = index;
        public static int GetQualityLevel() => level;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public struct Ray { public Vector3 origin, direction; }
    public struct RaycastHit { public Collider collider; }

    public static class Physics
    {
        // No physics here: the ray hits the collider of the object under the mouse, if it has one.
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit { collider = Engine.hover?.GetComponent<Collider>() };
            return hit.collider != null;
        }
    }
}
