/*
 * Handles in-app purchases for the game. PurchaseProduct marks a purchase as in progress, then
 * either passes the identifier to OpenIABTest or, in testing mode, schedules DummyPurchase after a
 * delay. OnPurchaseSuccessful maps the identifier to a reward, refreshes the GUI of the current
 * screen, stores the "Has Done IAP" flag in PlayerPrefs and saves game settings. Awake publishes
 * the object in the static instance, so the latest one to wake receives calls made through it.
 */
using UnityEngine;

public class InAppController : MonoBehaviour {

	#region Globals
	public static string 	coinPack1IAPIdentifier			= 	"com.peltenix.bros.classic.vegas.casino.slot.game.coinpack1";
	public static string 	coinPack2IAPIdentifier			= 	"com.peltenix.bros.classic.vegas.casino.slot.game.coinpack2";
	public static string 	coinPack3IAPIdentifier			= 	"com.peltenix.bros.classic.vegas.casino.slot.game.coinpack3";
	public static string 	coinPack4IAPIdentifier 			= 	"com.peltenix.bros.classic.vegas.casino.slot.game.coinpack4";
	public static string 	coinPack5IAPIdentifier 			= 	"com.peltenix.bros.classic.vegas.casino.slot.game.coinpack5";
	
	public static string 	specialPack1			= 	"com.peltenix.bros.classic.vegas.casino.slot.game.specialcoinpack1";
	
	public static string 	unlockAllThemeIdentifier		=  "com.peltenix.bros.classic.vegas.casino.slot.game.unlockallthemes";
	
	
	internal static InAppController instance;
	#endregion Globals
	
	#region Fields
	private bool 	purchaseUnderProcess;
	#endregion Fields
	
	#region Public
	public static int hasDoneIap = 0;
	#endregion Public
	
	#region Testing
	internal bool isTesting = true;
	private float dummyTestingTime = 3;
	private string currentDummyIdentifier = string.Empty;
	
	#endregion Testing
	
	#region UnityCallBacks
	
	void Awake(){
		instance = this;
		// Testing stays on unless Game.isReadyForAppStore is set, so purchases are simulated by
		// default.
		if(Game.isReadyForAppStore)
			isTesting = false;
		else{
			print("Purchased Enable");
		}
	}
	
	// Use this for initialization
	void Start () {
		// If the key was never stored, the current static value (0 at startup) is kept.
		hasDoneIap = PlayerPrefs.GetInt("Has Done IAP", hasDoneIap);
		
	}
	
	
	#endregion UnityCallBacks
	
	
	#region Methods
	
	
	
	/// <summary>
	/// in App Purchase successfull
	/// </summary>
	/// <param name="productIdentifier">identifier of the product</param>
	/// <param name="receipt">receipt string provided by iTune or Google store</param>
	/// <param name="quantity">how many items purchased</param>
	internal void OnPurchaseSuccessful(string productIdentifier, string receipt, int quantity){
		
		// Any other identifier, including specialPack1, grants nothing but still goes through the
		// GUI refresh, flag and save below.
		if(productIdentifier == unlockAllThemeIdentifier){
			Game.isAllThemeUnlocked = 1;
		}
		
		else if(productIdentifier == coinPack1IAPIdentifier){
			Game.noOfCoinsLeft += 10000;
		}
		else if(productIdentifier == coinPack2IAPIdentifier){
			Game.noOfCoinsLeft += 30000;
		}
		else if(productIdentifier == coinPack3IAPIdentifier){
			Game.noOfCoinsLeft += 80000;
		}
		else if(productIdentifier == coinPack4IAPIdentifier){
			Game.noOfCoinsLeft += 250000;
		}
		else if(productIdentifier == coinPack5IAPIdentifier){
			Game.noOfCoinsLeft += 550000;
		}


		UpdateGUI();
		
		
		hasDoneIap = 1;
		PlayerPrefs.SetInt("Has Done IAP", hasDoneIap);
		
		Game.SaveGameSettings();
		
		purchaseUnderProcess = false;
		
		if(isTesting)
			print("Dummy Purchase : " + currentDummyIdentifier + " Successful");
		
		
		// The current scene is reloaded only after saving, so the theme unlock shows on the fresh
		// scene.
		if(productIdentifier == unlockAllThemeIdentifier){
			Application.LoadLevel(Application.loadedLevel);
		}
		
		
	}
	
	internal void UpdateGUI(){
		
		// The scene name decides which screen's GUI gets refreshed.
		if(Application.loadedLevelName == "Main Menu"){
           Debug.Log("hackyhack: call lobby");
			MainScreen.instance.UpdateGUI();
		}
		else{
			GUIManager.instance.UpdateGUI();
			
		}
		
	}
	
	
	internal void OnPurchaseFailed(string error){
		Debug.Log("purchase failed with error: " + error);
		purchaseUnderProcess = false;
	}
	private void DummyPurchase(){
		OnPurchaseSuccessful(currentDummyIdentifier, string.Empty, 1);
	}
	
	
	public void PurchaseProduct(string productIdentifier){

        Debug.Log("hackyhack: PurchaseProduct function");
        Debug.Log("hackyhack: productid :" + productIdentifier);

		purchaseUnderProcess = true;
		
		if(isTesting){
			currentDummyIdentifier = productIdentifier;
			// After dummyTestingTime (3 seconds), DummyPurchase reports success with the stored
			// identifier. A second call before then overwrites it, so both pending callbacks use
			// the later identifier.
			Invoke("DummyPurchase", dummyTestingTime);
		}
		else{
			OpenIABTest.instance.PurchaseProduct(productIdentifier);
		}		
	}
	
	
	#endregion Methods
	private void RemoveActivityView()
	{
	}
	
}
