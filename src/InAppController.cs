/*
 * Handles in-app purchases for a Unity game. PurchaseProduct either passes the product identifier
 * to OpenIABTest or, in testing mode, schedules a fake success after three seconds.
 * OnPurchaseSuccessful adds coins or unlocks all themes, depending on the identifier. It then
 * stores in PlayerPrefs that a purchase has happened, saves game settings and refreshes the GUI of
 * the current screen. Awake sets the singleton instance, and testing mode stays on unless
 * Game.isReadyForAppStore is true at that point.
 */
using UnityEngine;
using UnityEngine.UI;

public class InAppController : MonoBehaviour
{
 
				internal static InAppController instance;

				/// <summary>
				/// Set true when a purchase starts and cleared again on success or failure.
				/// </summary>
				bool purchaseUnderProcess;
				
				public static int hasDoneIap = 0;

				#region Constants

				public static string coinPack1IAPIdentifier = "com.vegas.free.casino.games.vegas.classic.slot.free.game.coinpack1";
				public static string coinPack2IAPIdentifier = "com.vegas.free.casino.games.vegas.classic.slot.free.game.coinpack2";
				public static string coinPack3IAPIdentifier = "com.vegas.free.casino.games.vegas.classic.slot.free.game.coinpack3";
				public static string coinPack4IAPIdentifier = "com.vegas.free.casino.games.vegas.classic.slot.free.game.coinpack4";
				public static string coinPack5IAPIdentifier = "com.vegas.free.casino.games.vegas.classic.slot.free.game.coinpack5"; 
                public static string specialPack1 = "com.vegas.free.casino.games.vegas.classic.slot.free.game.specialcoinpack1";	
    			public static string unlockAllThemeIdentifier = "com.vegas.free.casino.games.vegas.classic.slot.free.game.unlockallthemes";			
      #endregion				
				
  
				internal bool isTesting=true;

				float dummyTestingTime=3f;

				string currentDummyIdentifier=string.Empty;
  
  

				#region UnityMethods

				void Awake()
				{
								instance=this;
								if(Game.isReadyForAppStore){
												isTesting=false;
								}
								else{
												print("Purchased Enable");
								}
  
				}

				void Start()
				{
								// Loads the stored flag, falling back to the current static value
								// (0 by default) when the key has never been written.
								hasDoneIap=PlayerPrefs.GetInt("Has Done IAP",hasDoneIap);
				}

				#endregion
			 

      #region InAppHandlingMethods

				internal void OnPurchaseSuccessful(string productIdentifier, string receipt, int quantity)
				{
							// An identifier that matches no branch, such as specialPack1, grants
							// nothing, but the code below still sets the purchase flag and saves
							// the settings.
							if(productIdentifier==unlockAllThemeIdentifier)
							{
												Game.isAllThemeUnlocked=1;
							}
							else if(productIdentifier==coinPack1IAPIdentifier)
							{
												Game.noOfCoinsLeft+=10000;
							}
							else if(productIdentifier==coinPack2IAPIdentifier)
							{
												Game.noOfCoinsLeft+=30000;
							}
							else if(productIdentifier==coinPack3IAPIdentifier)
							{
												Game.noOfCoinsLeft+=80000;
							}
              else if(productIdentifier==coinPack4IAPIdentifier)
							{
												Game.noOfCoinsLeft+=250000;
							}
              else if(productIdentifier==coinPack5IAPIdentifier)
							{
												Game.noOfCoinsLeft+=550000;
							}
                
                UpdateGUI();
							hasDoneIap=1;
							PlayerPrefs.SetInt("Has Done IAP",hasDoneIap);
							Game.SaveGameSettings();
								purchaseUnderProcess=false;

								if(isTesting)
								{
												print("Dummy Purchase : "+currentDummyIdentifier+" Successful");
								}

								// Only the unlock-all purchase reloads the current scene; coin
								// packs just refresh the GUI.
								if(productIdentifier==unlockAllThemeIdentifier)
								{
												Application.LoadLevel(Application.loadedLevel);
								}

				}
                  
				internal void UpdateGUI()
				{
								// Chooses the GUI owner by scene name: MainScreen for "Main Menu",
								// GUIManager for any other scene.
								if(Application.loadedLevelName == "Main Menu") {	
    Debug.Log("hackyhack: call lobby");
    								MainScreen.instance.UpdateGUI();
                }
                else {GUIManager.instance.UpdateGUI();}				
				}

				internal void OnPurchaseFailed(string error)
				{
								Debug.Log("purchase failed with error: " + error);
								purchaseUnderProcess=false;
				}

				/// <summary>
				/// DummyPurchase reads currentDummyIdentifier when it fires. If another purchase
				/// starts within the delay, both callbacks credit the newer identifier.
				/// </summary>
				private void DummyPurchase(){

								OnPurchaseSuccessful(
								currentDummyIdentifier,
								string.Empty,
								1);

				}

				public void PurchaseProduct(string productIdentifier)
				{
        Debug.Log("hackyhack: PurchaseProduct function");
        Debug.Log("hackyhack: productid :"+productIdentifier);				
								purchaseUnderProcess=true;
								if(isTesting)
								{
												currentDummyIdentifier=productIdentifier;
												// Invoke finds the method by its name string, so
												// renaming DummyPurchase stops the fake purchase
												// without any compile error.
												Invoke("DummyPurchase",dummyTestingTime);
								}
								else{
                                                OpenIABTest.instance.PurchaseProduct(productIdentifier);
								}
				}
				private void RemoveActivityView()
				{
  

				}


        #endregion



}
