using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The game's save data: each array is kept in PlayerPrefs under its own key as comma-separated
/// values. A key that is not there reads as an empty array, and as 0 for GetFloat.
/// </summary>
public static class LevelSelectFunctions
{
    public static bool HasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    public static bool[] GetBoolArray(string key)
    {
        return Array.ConvertAll(Split(key), s => s == "1");
    }

    public static void SetBoolArray(string key, bool[] values)
    {
        PlayerPrefs.SetString(key, string.Join(",", Array.ConvertAll(values, b => b ? "1" : "0")));
    }

    public static int[] GetIntArray(string key)
    {
        return Array.ConvertAll(Split(key), s => int.Parse(s, CultureInfo.InvariantCulture));
    }

    public static void SetIntArray(string key, int[] values)
    {
        PlayerPrefs.SetString(key, string.Join(",", Array.ConvertAll(values, i => i.ToString(CultureInfo.InvariantCulture))));
    }

    public static float[] GetFloatArray(string key)
    {
        return Array.ConvertAll(Split(key), s => float.Parse(s, CultureInfo.InvariantCulture));
    }

    public static void SetFloatArray(string key, float[] values)
    {
        PlayerPrefs.SetString(key, string.Join(",", Array.ConvertAll(values, f => f.ToString("R", CultureInfo.InvariantCulture))));
    }

    public static float GetFloat(string key)
    {
        return PlayerPrefs.GetFloat(key);
    }

    public static void SetFloat(string key, float value)
    {
        PlayerPrefs.SetFloat(key, value);
    }

    static string[] Split(string key)
    {
        string text = PlayerPrefs.GetString(key);
        return text.Length == 0 ? new string[0] : text.Split(',');
    }
}
