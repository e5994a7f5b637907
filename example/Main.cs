// The start does the engine's part: it loads the "Main Menu" scene and buys each product id it is given.
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		LoadMainMenu();
		foreach (string productIdentifier in args)
		{
			InAppController.instance.PurchaseProduct(productIdentifier);
		}
	}

	public static MainScreen LoadMainMenu()
	{
		Application.loadedLevelName="Main Menu";
		MainScreen mainScreen=new MainScreen();
		mainScreen.coinsText=new Text();
		MonoBehaviour[] scripts={ mainScreen, new OpenIABTest(), new InAppController() };
		foreach (MonoBehaviour script in scripts)
		{
			script.SendMessage("Awake");
		}
		scripts[2].SendMessage("Start");
		return mainScreen;
	}
}
