/*
 * Holds static game state and saves the theme flag and coin count to PlayerPrefs.
 */
using UnityEngine;

public class Game {
	public static bool isReadyForAppStore = true;
	public static int isAllThemeUnlocked;
	public static int noOfCoinsLeft;
	
	public static void SaveGameSettings(){
		PlayerPrefs.SetInt("Is All Theme Unlocked", isAllThemeUnlocked);
		PlayerPrefs.SetInt("No Of Coins Left", noOfCoinsLeft);
	}
}
