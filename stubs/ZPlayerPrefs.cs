// Stand-in for the ZPlayerPrefs asset (outside code that can't be had): the same calls over PlayerPrefs,
// stored plainly. A missing key reads 0 or "".
using UnityEngine;

public static class ZPlayerPrefs
{
    public static int GetInt(string key) => PlayerPrefs.GetInt(key);
    public static void SetInt(string key, int value) => PlayerPrefs.SetInt(key, value);
    public static string GetString(string key) => PlayerPrefs.GetString(key);
    public static void SetString(string key, string value) => PlayerPrefs.SetString(key, value);
}
