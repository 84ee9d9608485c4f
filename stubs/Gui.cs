// A plain stand-in for the Unity engine: textures, fonts, styles and the immediate-mode GUI.
// Nothing is drawn: the GUI writes down what it was asked to draw, and a button is clicked when
// the host's click lies in its rect.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Font : Object
    {
    }

    public enum FontStyle
    {
        Normal,
        Bold
    }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyleState hover = new GUIStyleState();
        public GUIStyleState active = new GUIStyleState();
        public int fontSize;
        public Font font;
        public FontStyle fontStyle;
    }

    public class GUISkin : Object
    {
    }

    public static class GUI
    {
        public static GUISkin skin;
        // Host's side: this frame's click in GUI pixels, if any, and what the GUI drew.
        public static Vector2? click;
        public static List<string> drawn = new List<string>();
        static Stack<Vector2> groups = new Stack<Vector2>();

        public static void BeginGroup(Rect position)
        {
            Rect placed = Place(position);
            groups.Push(new Vector2(placed.x, placed.y));
        }

        public static void EndGroup()
        {
            groups.Pop();
        }

        public static void DrawTexture(Rect position, Texture image)
        {
            Draw(image.name, Place(position));
        }

        public static void Box(Rect position, string text, GUIStyle style)
        {
            drawn.Add("\"" + text + "\"");
        }

        // A click is used by the first button that it lies in, as Unity uses the event.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Rect placed = Place(position);
            Draw(style.normal.background.name, placed);
            if (click.HasValue && placed.Contains(click.Value))
            {
                click = null;
                return true;
            }

            return false;
        }

        static Rect Place(Rect position)
        {
            Vector2 offset = groups.Count == 0 ? new Vector2(0, 0) : groups.Peek();
            return new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
        }

        static void Draw(string name, Rect placed)
        {
            drawn.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1},{2},{3},{4}", name, placed.x, placed.y, placed.width, placed.height));
        }
    }
}
