// A small working replacement for the PlayerPrefsX helper that the scripts call: it keeps a
// colour in PlayerPrefs, as text, under the one key it is given.
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetColor(string key, Color color)
    {
        PlayerPrefs.SetString(key, string.Join(" ", new[] { color.r, color.g, color.b, color.a }
            .Select(v => v.ToString("R", CultureInfo.InvariantCulture))));
    }

    /// <summary>A key never set reads as (0, 0, 0, 0), like PlayerPrefs' own zero.</summary>
    public static Color GetColor(string key)
    {
        float[] v = PlayerPrefs.GetString(key).Split(' ')
            .Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f).ToArray();
        return v.Length == 4 ? new Color(v[0], v[1], v[2], v[3]) : new Color(0f, 0f, 0f, 0f);
    }
}
