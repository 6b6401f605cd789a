// Stand-in for the engine's immediate-mode GUI: the player's presses and typing come from the host, and each
// pass is recorded for the screen as text.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static GUISkin skin;
        public static string press;       // the label of the button the player presses in the next pass
        public static int typeInto;       // the text field (1 = first) the player types into in the next pass
        public static string typed;
        public static readonly List<string> pass = new List<string>();
        static int field;

        internal static void BeginPass()
        {
            pass.Clear();
            field = 0;
        }

        public static bool Button(Rect position, string text)
        {
            pass.Add("button " + text);
            if (text != press)
                return false;
            press = null;
            return true;
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            pass.Add("window " + text);
            func(id);
            return clientRect;
        }

        public static void Label(Rect position, string text) => pass.Add("label " + text);

        public static string TextArea(Rect position, string text, int maxLength)
        {
            if (++field == typeInto)
                text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
            pass.Add($"field {field}: {text}");
            return text ?? "";
        }

        public static void DrawTexture(Rect position, Texture2D image) => pass.Add("texture " + position);
    }
}
