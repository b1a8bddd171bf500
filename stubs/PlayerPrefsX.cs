// Replacement for PlayerPrefsX, an outside helper that keeps arrays in PlayerPrefs: here an int array
// is kept as one string of comma-separated numbers.
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	/// <summary>An unsaved key reads as an empty array.</summary>
	public static int[] GetIntArray(string key)
	{
		string saved = PlayerPrefs.GetString(key);
		return saved == "" ? new int[0] : saved.Split(',').Select(int.Parse).ToArray();
	}

	public static void SetIntArray(string key, int[] intArray)
	{
		PlayerPrefs.SetString(key, string.Join(",", intArray));
	}
}
