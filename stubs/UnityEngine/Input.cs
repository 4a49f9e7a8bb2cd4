// Part of the Unity engine stand-in: input (one touch that is also the primary mouse button), keys, the camera, the screen and 2D hit tests.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { Escape }
    public enum TouchPhase { Began, Moved, Stationary, Ended }
    public struct Touch { public TouchPhase phase; public Vector2 position; }

    public static class Input
    {
        internal static Queue<(bool, Vector3, GameObject)> events = new Queue<(bool, Vector3, GameObject)>();
        internal static HashSet<KeyCode> pressedKeys = new HashSet<KeyCode>();
        static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static Vector3 pointer;
        static bool held, down, up, moved, movedSinceFrame;
        static GameObject target, downTarget;

        internal static void Reset()
        {
            events.Clear(); pressedKeys.Clear(); keys.Clear();
            held = down = up = moved = movedSinceFrame = false; target = downTarget = null;
        }

        internal static Vector3 ToScreen(Vector2 world)
        {
            var cam = Camera.main;
            float k = 2f * (cam != null ? cam.orthographicSize : 5f) / Screen.height;
            Vector2 c = cam != null ? (Vector2)cam.transform.position : Vector2.zero;
            return new Vector3((world.x - c.x) / k + Screen.width / 2f, (world.y - c.y) / k + Screen.height / 2f, 0);
        }
        internal static void MoveTo(Vector3 screen) { pointer = screen; movedSinceFrame = true; }

        internal static void BeginFrame()
        {
            keys = pressedKeys; pressedKeys = new HashSet<KeyCode>();
            down = up = false;
            moved = movedSinceFrame; movedSinceFrame = false;
            if (events.Count > 0)
            {
                var e = events.Dequeue();
                if (e.Item1) { down = held = true; pointer = e.Item2; target = e.Item3; }
                else if (held) { up = true; held = false; }
            }
        }

        // OnMouseDown / OnMouseUp, sent to every behaviour on the object under the pointer, as Unity does:
        // only an object whose 2D collider is on gets them.
        internal static void SendMouseEvents()
        {
            if (down)
            {
                if (target == null) { var hit = Physics2D.Raycast(Camera.main != null ? (Vector2)Camera.main.ScreenToWorldPoint(pointer) : (Vector2)pointer, Vector2.zero); target = hit.collider != null ? hit.collider.gameObject : null; }
                downTarget = target;
                Send(downTarget, "OnMouseDown");
            }
            if (up) { Send(downTarget, "OnMouseUp"); downTarget = null; }
        }
        static void Send(GameObject g, string message)
        {
            if (g == null || !g.activeInHierarchy || !(g.GetComponent<Collider2D>() is Collider2D col && col.enabled)) return;
            foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour b && !b.destroyed) Engine.Send(b, message);
        }

        public static Vector3 mousePosition { get { return pointer; } }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static int touchCount { get { return held || up ? 1 : 0; } }
        public static Touch GetTouch(int index)
        {
            if (index != 0 || touchCount == 0) throw new System.ArgumentException("Index out of bounds.");
            return new Touch { position = pointer, phase = down ? TouchPhase.Began : up ? TouchPhase.Ended : moved ? TouchPhase.Moved : TouchPhase.Stationary };
        }
        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 1280 by 720 here; Unity reports the real window size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public static Camera main
        {
            get
            {
                // A camera named Main Camera also counts here; Unity's Camera.main looks only for
                // the MainCamera tag.
                foreach (var o in Engine.objects)
                    if ((o.tag == "MainCamera" || o.name == "Main Camera") && o.activeInHierarchy && o.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }
        public Vector3 ScreenToWorldPoint(Vector3 screen)
        {
            float k = 2f * orthographicSize / Screen.height;
            var p = transform.position;
            return new Vector3(p.x + (screen.x - Screen.width / 2f) * k, p.y + (screen.y - Screen.height / 2f) * k, p.z + screen.z);
        }
    }

    public struct LayerMask { }

    public struct RaycastHit2D
    {
        public Collider2D collider;
        public Transform transform { get { return collider != null ? collider.transform : null; } }
        public static implicit operator bool(RaycastHit2D hit) { return hit.collider != null; }
    }

    public static class Physics2D
    {
        // The enabled collider on an active object whose box holds the point: the highest sortingOrder, then the newest.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            Collider2D best = null; int bestOrder = 0; long bestSerial = 0;
            foreach (var o in Engine.objects)
            {
                if (!o.activeInHierarchy) continue;
                foreach (var c in o.comps)
                {
                    if (!(c is Collider2D col) || !col.enabled || c.destroyed || !col.Contains(origin)) continue;
                    var r = o.GetComponent<SpriteRenderer>();
                    int order = r != null ? r.sortingOrder : 0;
                    if (best == null || order > bestOrder || order == bestOrder && o.serial > bestSerial) { best = col; bestOrder = order; bestSerial = o.serial; }
                    // Only the first Collider2D on each object is tested here; Unity tests every
                    // collider.
                    break;
                }
            }
            return new RaycastHit2D { collider = best };
        }
    }
}
