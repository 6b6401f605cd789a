// Stand-in for UnityScript's built-in functions that JianZao.cs calls.
using System.Globalization;

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        // The number in the text; text that is no number gives 0, so a count like that builds nothing.
        public static int parseInt(string value) => int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : 0;
        public static float parseFloat(string value) => float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : 0;
    }
}
