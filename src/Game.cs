/*
 * Coin and theme-unlock statics load from PlayerPrefs when the class initializes; SaveGameSettings
 * writes both back under the same keys.
 */
using UnityEngine;

public class Game
{
	public static bool isReadyForAppStore = true;
	public static int isAllThemeUnlocked = PlayerPrefs.GetInt("Is All Theme Unlocked", 0);
	public static int noOfCoinsLeft = PlayerPrefs.GetInt("No Of Coins Left", 0);

	public static void SaveGameSettings()
	{
		PlayerPrefs.SetInt("Is All Theme Unlocked", isAllThemeUnlocked);
		PlayerPrefs.SetInt("No Of Coins Left", noOfCoinsLeft);
	}
}
