// Part of the Unity engine stand-in: UI components (text, images, rect transforms) and the immediate-mode GUI.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }

    public static class GUI
    {
        internal static string typed, pressed;
        internal static void EndFrame() { pressed = null; }
        // The text the host typed, once; otherwise the field keeps its text.
        public static string TextField(Rect position, string text, int maxLength)
        {
            if (typed != null) { text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed; typed = null; }
            return text;
        }
        public static bool Button(Rect position, string text)
        {
            if (pressed != text) return false;
            pressed = null;
            return true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}
