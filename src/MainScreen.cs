/*
 * Copies the shared coin count into a text field; Awake registers the instance.
 */
using UnityEngine;

public class MainScreen : MonoBehaviour {
	internal static MainScreen instance;
	public string coinsText;
	
	void Awake(){
		instance = this;
	}
	
	internal void UpdateGUI(){
		coinsText = Game.noOfCoinsLeft.ToString();
	}
}
