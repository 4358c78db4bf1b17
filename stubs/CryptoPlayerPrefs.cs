// Replacement for CryptoPlayerPrefs, an asset-store library that keeps player preferences encrypted.
// Here the values go through PlayerPrefs in a key space of their own, without encryption, so that a
// CryptoPlayerPrefs key never touches the PlayerPrefs key of the same name.
using UnityEngine;

public static class CryptoPlayerPrefs
{
	public const string KeySpace = "CryptoPlayerPrefs/";

	public static bool HasKey(string key) { return PlayerPrefs.HasKey(KeySpace + key); }
	public static int GetInt(string key) { return PlayerPrefs.GetInt(KeySpace + key); }
	public static void SetInt(string key, int value) { PlayerPrefs.SetInt(KeySpace + key, value); }
	public static string GetString(string key) { return PlayerPrefs.GetString(KeySpace + key); }
	public static void SetString(string key, string value) { PlayerPrefs.SetString(KeySpace + key, value); }
}
