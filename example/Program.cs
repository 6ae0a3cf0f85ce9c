// The host's part: creates the scripts and calls Awake and Start as Unity would, then buys each product named on the command line.
using System.Reflection;
using UnityEngine;

Application.loadedLevelName = "Main Menu";
MonoBehaviour[] scripts = { new MainScreen(), new InAppController() };
foreach(string callBack in new[]{ "Awake", "Start" })
	foreach(MonoBehaviour script in scripts)
		script.GetType().GetMethod(callBack, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);

foreach(string productIdentifier in args)
	InAppController.instance.PurchaseProduct(productIdentifier);
Debug.Log("coins: " + Game.noOfCoinsLeft + ", all themes unlocked: " + Game.isAllThemeUnlocked + ", has done IAP: " + InAppController.hasDoneIap);
