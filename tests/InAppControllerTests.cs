/*
 * Drives InAppController through the OpenIABTest stub and checks coins, theme unlock, saved prefs
 * and display text. xUnit builds a new instance per test, so the constructor resets the static
 * state, which would otherwise carry across tests.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class InAppControllerTests {
	public InAppControllerTests(){
		Game.noOfCoinsLeft = 0;
		Game.isAllThemeUnlocked = 0;
		InAppController.hasDoneIap = 0;
		PlayerPrefs.SetInt("Has Done IAP", 0);
		OpenIABTest.paid = false;
	}
	
	/// <summary>
	/// Mimics the engine: every Awake runs before any Start, so the static instance fields are set
	/// before Start reads them. The null check skips scripts that lack a callback.
	/// </summary>
	static void Load(string levelName){
		Application.loadedLevelName = levelName;
		MonoBehaviour[] scripts = { new MainScreen(), new GUIManager(), new InAppController() };
		foreach(string callBack in new[]{ "Awake", "Start" })
			foreach(MonoBehaviour script in scripts)
				script.GetType().GetMethod(callBack, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
	}
	
	[Fact]
	public void CoinPacksAddTheirAmountsOnMainMenu(){
		OpenIABTest.paid = true;
		Load("Main Menu");
		string[] packs = { InAppController.coinPack1IAPIdentifier, InAppController.coinPack2IAPIdentifier, InAppController.coinPack3IAPIdentifier, InAppController.coinPack4IAPIdentifier, InAppController.coinPack5IAPIdentifier };
		// These are running totals: the packs add 10000, 30000, 80000, 250000 and 550000 coins.
		int[] totals = { 10000, 40000, 120000, 370000, 920000 };
		for(int i = 0; i < packs.Length; i++){
			InAppController.instance.PurchaseProduct(packs[i]);
			Assert.Equal(totals[i], Game.noOfCoinsLeft);
			Assert.Equal(totals[i].ToString(), MainScreen.instance.coinsText);
		}
		Assert.Equal(1, PlayerPrefs.GetInt("Has Done IAP", 0));
		Assert.Equal(920000, PlayerPrefs.GetInt("No Of Coins Left", 0));
	}
	
	[Fact]
	public void UnlockAllThemesOnAnotherLevel(){
		OpenIABTest.paid = true;
		Load("Slots");
		InAppController.instance.PurchaseProduct(InAppController.unlockAllThemeIdentifier);
		Assert.Equal(1, Game.isAllThemeUnlocked);
		Assert.Equal(1, PlayerPrefs.GetInt("Is All Theme Unlocked", 0));
		// coinsText is null until UpdateGUI runs, so "0" shows the GUIManager display was
		// refreshed on this level.
		Assert.Equal("0", GUIManager.instance.coinsText);
	}
	
	[Fact]
	public void UnpaidPurchaseIsRefused(){
		Load("Main Menu");
		InAppController.instance.PurchaseProduct(InAppController.coinPack5IAPIdentifier);
		Assert.Equal(0, Game.noOfCoinsLeft);
		Assert.Equal(0, InAppController.hasDoneIap);
		Assert.Equal(0, PlayerPrefs.GetInt("Has Done IAP", 0));
	}
	
	[Fact]
	public void StartReadsPastPurchaseBack(){
		// Seeds the saved flag before Load so Start can read it back.
		PlayerPrefs.SetInt("Has Done IAP", 1);
		Load("Main Menu");
		Assert.Equal(1, InAppController.hasDoneIap);
	}
}
