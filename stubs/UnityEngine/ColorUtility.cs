// Stand-in for UnityEngine.ColorUtility: colours from HTML strings (#RGB, #RGBA, #RRGGBB, #RRGGBBAA or a colour name).
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static class ColorUtility
    {
        static readonly Dictionary<string, string> ms_names = new Dictionary<string, string>
        {
            { "red", "#FF0000" }, { "cyan", "#00FFFF" }, { "blue", "#0000FF" }, { "darkblue", "#0000A0" }, { "lightblue", "#ADD8E6" },
            { "purple", "#800080" }, { "yellow", "#FFFF00" }, { "lime", "#00FF00" }, { "fuchsia", "#FF00FF" }, { "magenta", "#FF00FF" },
            { "white", "#FFFFFF" }, { "silver", "#C0C0C0" }, { "grey", "#808080" }, { "gray", "#808080" }, { "black", "#000000" },
            { "orange", "#FFA500" }, { "brown", "#A52A2A" }, { "maroon", "#800000" }, { "green", "#008000" }, { "olive", "#808000" },
            { "navy", "#000080" }, { "teal", "#008080" }, { "aqua", "#00FFFF" },
        };

        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = new Color(0f, 0f, 0f, 1f);
            if (string.IsNullOrEmpty(htmlString)) return false;
            string s = htmlString;
            if (s[0] != '#' && !ms_names.TryGetValue(s.ToLowerInvariant(), out s)) return false;
            s = s.Substring(1);
            if (s.Length == 3 || s.Length == 4)
            {
                string l = "";
                foreach (char c in s) l += new string(c, 2);
                s = l;
            }
            if ((s.Length != 6 && s.Length != 8) || !uint.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v)) return false;
            if (s.Length == 6) v = (v << 8) | 0xFF;
            color = new Color((v >> 24) / 255f, ((v >> 16) & 0xFF) / 255f, ((v >> 8) & 0xFF) / 255f, (v & 0xFF) / 255f);
            return true;
        }
    }
}
