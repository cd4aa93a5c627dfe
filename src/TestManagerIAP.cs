using UnityEngine;
using System;
using RRPlugin;

public class TestManagerIAP : MonoBehaviour
{
	private string ProductID = "YOUR_PRODUCT_ID"; // Product ID to purchase
	
	#region Event Handlers
	
	/// <summary>
	/// Handlers are removed in OnDisable in the same order, so leaving the scene does not keep this
	/// object referenced by the static events.
	/// </summary>
	private void OnEnable()
	{
		RRIAP.OnProductPurchasedEvent += OnProductPurchased;
		RRIAP.OnProductPurchasedFailEvent += OnProductPurchaseFailed;
		RRIAP.OnProductPurchasedCancelEvent += OnProductPurchaseCancelled;
		RRIAP.OnProductRestoredEvent += OnProductRestored;
		RRIAP.OnProductRestoreFailedEvent += OnProductRestoreFailed;
	}
	
	private void OnDisable()
	{
		RRIAP.OnProductPurchasedEvent -= OnProductPurchased;
		RRIAP.OnProductPurchasedFailEvent -= OnProductPurchaseFailed;
		RRIAP.OnProductPurchasedCancelEvent -= OnProductPurchaseCancelled;
		RRIAP.OnProductRestoredEvent -= OnProductRestored;
		RRIAP.OnProductRestoreFailedEvent -= OnProductRestoreFailed;
	}
	
	// Event handler for when product has been successfully purchased
	private void OnProductPurchased(string aProduct, int aQuantity)
	{
		RRDebugLog.Log("Product purchased: " + aProduct + " - Quantity: " + aQuantity);
	}
	
	// event handler for when product purchase has failed
	private void OnProductPurchaseFailed()
	{
		RRDebugLog.Log("Purchase failed");
	}
	
	// Event handler for when product purchase has been cancelled by user
	private void OnProductPurchaseCancelled()
	{
		// Cancellation is logged as an error while a failed purchase is logged at normal level.
		RRDebugLog.LogError("Purchase cancelled");
	}
	
	// Event handler for when product restore succeeded
	private void OnProductRestored()
	{
		RRDebugLog.Log("Products restored");
	}
	
	// Event handler for when product restore failed
	private void OnProductRestoreFailed()
	{
		RRDebugLog.LogError("Product restore failed");
	}
	
	#endregion


	private void OnGUI()
	{
		
		
		// Buys one ProductID; the store's answer arrives through the RRIAP events.
		if (GUI.Button(new Rect(0, 100, 200, 100), "Purchase Product"))
		{	
			try {
				RRPlugins.GetInstance().IAP.PurchaseProduct(ProductID);
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
		}
		
		if (GUI.Button(new Rect(0, 200, 200, 100), "Restore IAP"))
		{	
			try {
				RRPlugins.GetInstance().IAP.RestoreIAP();
				
					
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
			
		}
		
		// Nothing runs inside the try, so this button has no effect.
		if (GUI.Button(new Rect(200, 0, 200, 100), "Load Test Products"))
		{	
			try {
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
		}
		
		
		if (GUI.Button(new Rect(Screen.width - 200, Screen.height - 150, 200, 150), "Back"))
		{
			Application.LoadLevel("MainTestScene");
		}
 
	}
}
