/*
 * Copies the shared coin count into a text field for display.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour {
	internal static GUIManager instance;
	public string coinsText;
	
	void Awake(){
		instance = this;
	}
	
	internal void UpdateGUI(){
		coinsText = Game.noOfCoinsLeft.ToString();
	}
}
