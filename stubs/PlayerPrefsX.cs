// Stand-in for PlayerPrefsX, an outside script: a small working replacement that keeps an int array
// in PlayerPrefs as one string of comma-separated numbers. A key never set gives an empty array.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetIntArray (string key, int[] intArray) => PlayerPrefs.SetString (key, string.Join (",", intArray));

	public static int[] GetIntArray (string key) => Array.ConvertAll (PlayerPrefs.GetString (key).Split (',', StringSplitOptions.RemoveEmptyEntries), int.Parse);
}
