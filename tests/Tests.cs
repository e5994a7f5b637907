/*
 * The xUnit tests load the menu, toggle OpenIAB.paid and check coin totals, saved PlayerPrefs,
 * on-screen text and captured console output; Dispose restores OpenIAB.paid and
 * Game.isReadyForAppStore afterwards.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static InAppController;

// One class: the scripts share static state, so these run one at a time.
public class Tests : IDisposable
{
	StringWriter output=new StringWriter();

	public Tests()
	{
		// Debug.Log writes to Console, so capturing it lets the tests assert on logged messages.
		Console.SetOut(output);
	}

	public void Dispose()
	{
		OpenIAB.paid=false;
		Game.isReadyForAppStore=true;
	}

	[Fact]
	public void UnpaidPurchaseFailsAndGrantsNothing()
	{
		Program.LoadMainMenu();
		// Coins carry over from earlier tests, so the check compares with the count taken just
		// before the purchase.
		int coins=Game.noOfCoinsLeft;
		instance.PurchaseProduct(coinPack2IAPIdentifier);
		Assert.Contains("purchase failed with error: unpaid", output.ToString());
		Assert.Equal(coins, Game.noOfCoinsLeft);
	}

	[Fact]
	public void PaidCoinPacksAddTheirAmountsSaveAndShowOnTheScreenInUse()
	{
		MainScreen mainScreen=Program.LoadMainMenu();
		OpenIAB.paid=true;
		// Reset to 0 so the final check shows the purchases themselves set it to 1.
		PlayerPrefs.SetInt("Has Done IAP", 0);
		string[] packs={ coinPack1IAPIdentifier, coinPack2IAPIdentifier, coinPack3IAPIdentifier, coinPack4IAPIdentifier, coinPack5IAPIdentifier };
		int[] amounts={ 10000, 30000, 80000, 250000, 550000 };
		for (int i=0; i<packs.Length; i++)
		{
			int coins=Game.noOfCoinsLeft;
			instance.PurchaseProduct(packs[i]);
			Assert.Equal(coins+amounts[i], Game.noOfCoinsLeft);
		}
		Assert.Equal(Game.noOfCoinsLeft.ToString(), mainScreen.coinsText.text);
		Assert.Equal(Game.noOfCoinsLeft, PlayerPrefs.GetInt("No Of Coins Left", 0));
		Assert.Equal(1, PlayerPrefs.GetInt("Has Done IAP", 0));

		// With the level named Game, the test expects the new coin count on GUIManager's text
		// instead of MainScreen's.
		Application.loadedLevelName="Game";
		GUIManager guiManager=new GUIManager();
		guiManager.coinsText=new Text();
		guiManager.SendMessage("Awake");
		instance.PurchaseProduct(coinPack1IAPIdentifier);
		Assert.Equal(Game.noOfCoinsLeft.ToString(), guiManager.coinsText.text);
	}

	[Fact]
	public void PaidUnlockOfAllThemesIsSavedAndReloadsTheLevel()
	{
		Program.LoadMainMenu();
		OpenIAB.paid=true;
		// Saved as 0 first, so a stored 1 afterwards can only come from the purchase.
		Game.isAllThemeUnlocked=0;
		Game.SaveGameSettings();
		instance.PurchaseProduct(unlockAllThemeIdentifier);
		Assert.Equal(1, PlayerPrefs.GetInt("Is All Theme Unlocked", 0));
		Assert.Contains("Loading level 0", output.ToString());
	}

	[Fact]
	public void TestingBuildCompletesTheDummyPurchaseThreeSecondsLater()
	{
		Game.isReadyForAppStore=false;
		Program.LoadMainMenu();
		int coins=Game.noOfCoinsLeft;
		instance.PurchaseProduct(coinPack1IAPIdentifier);
		// Nothing is added at 2.5 s but it is by 3.5 s, so completion falls between them.
		Thread.Sleep(2500);
		Assert.Equal(coins, Game.noOfCoinsLeft);
		Thread.Sleep(1000);
		Assert.Equal(coins+10000, Game.noOfCoinsLeft);
	}

	[Fact]
	public void StartReadsBackAPastPurchase()
	{
		PlayerPrefs.SetInt("Has Done IAP", 1);
		// Zeroed first, so the 1 afterwards must come from reading the saved value during Start.
		hasDoneIap=0;
		Program.LoadMainMenu();
		Assert.Equal(1, hasDoneIap);
	}
}
