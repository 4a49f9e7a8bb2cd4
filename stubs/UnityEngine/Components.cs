// Part of the Unity engine stand-in: renderers, sprites, colliders, sound and animation (state only, nothing is drawn or heard).
using System.Collections.Generic;

namespace UnityEngine
{
    // A blank named sprite (a name, no pixels): new Sprite { name = "..." }.
    public class Sprite : Object { }

    public class Material : Object
    {
        public Color color = Color.white;
        internal Material Copy() { return new Material { name = name, color = color }; }
    }

    public static class SortingLayer
    {
        static List<string> names = new List<string> { "Default" };
        public static int NameToID(string name) { if (!names.Contains(name)) names.Add(name); return names.IndexOf(name); }
        internal static string IDToName(int id) { return id >= 0 && id < names.Count ? names[id] : ""; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public int sortingOrder;
        public int sortingLayerID;
        public Material material = new Material();
        public string sortingLayerName { get { return SortingLayer.IDToName(sortingLayerID); } set { sortingLayerID = SortingLayer.NameToID(value); } }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public bool flipX;
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset;
        internal virtual Vector2 Size { get { return Vector2.one; } }
        // The box: Size times the object's scale, centred on its position.
        internal bool Contains(Vector2 p)
        {
            var s = transform.lossyScale;
            Vector2 c = (Vector2)transform.position + new Vector2(offset.x * s.x, offset.y * s.y);
            float w = Mathf.Abs(Size.x * s.x) / 2, h = Mathf.Abs(Size.y * s.y) / 2;
            return p.x >= c.x - w && p.x <= c.x + w && p.y >= c.y - h && p.y <= c.y + h;
        }
    }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        internal override Vector2 Size { get { return size; } }
    }
    /// <summary>
    /// Hit tests use the unit box scaled by the transform here; Unity tests the collider's polygon
    /// shape.
    /// </summary>
    public class PolygonCollider2D : Collider2D { }

    public class AudioClip : Object { }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop here, while in Unity it turns false once the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        public float speed = 1f;
        [System.NonSerialized] Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public void SetBool(string name, bool value) { bools[name] = value; }
    }
}
