// Part of the Unity engine stand-in: the host API through which the player and the tests drive the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Reset clears objects, clock and input and reloads preferences from the given data folder;
    /// the rest build scenes, step frames and feed input.
    /// </summary>
    public static class Host
    {
        public static string DataPath = ".";
        public static Action<string> BuildScene;
        public static float FrameTime = 1f / 30f;
        public static bool Online = true;
        public static bool QuitRequested;
        public static System.IO.TextWriter Out = Console.Out;

        public static void Reset(string dataPath)
        {
            Engine.Clear();
            Engine.time = 0; Engine.frame = 0;
            DataPath = dataPath;
            PlayerPrefs.Load();
            Online = true; QuitRequested = false;
            Input.Reset(); GUI.typed = GUI.pressed = null;
        }

        public static void LoadFirstScene(string name) { Engine.Build(name); }
        public static void Frame() { Engine.Frame(); }

        public static void PointerDown(Vector2 world, GameObject target) { Input.events.Enqueue((true, Input.ToScreen(world), target)); }
        public static void PointerMove(Vector2 world) { Input.MoveTo(Input.ToScreen(world)); }
        public static void PointerUp() { Input.events.Enqueue((false, Vector3.zero, null)); }
        public static void PressKey(KeyCode key) { Input.pressedKeys.Add(key); }
        public static void TypeText(string text) { GUI.typed = text; }
        public static void PressGuiButton(string label) { GUI.pressed = label; }
        public static IEnumerable<GameObject> AllObjects() { return Engine.objects.ToArray(); }
    }
}
