/*
 * Test screen that sends a text mail share and an image mail share through the plugin, logging
 * success or the error string from RRMail's static events. Handlers are attached only while the
 * component is enabled.
 */
using UnityEngine;
using System;
using RRPlugin;

public class TestManagerMail : MonoBehaviour 
{
	#region Event Handlers
	
	private void OnEnable()
	{
		RRMail.OnEmailSharedSucceededEvent += OnEmailShared;
		RRMail.OnEmailSharedFailedEvent += OnEmailShareFailed;
	}
	
	private void OnDisable()
	{
		RRMail.OnEmailSharedSucceededEvent -= OnEmailShared;
		RRMail.OnEmailSharedFailedEvent -= OnEmailShareFailed;
	}
	
	private void OnEmailShared()
	{
		RRDebugLog.Log("Email share succeeded.");
	}
	
	/// <summary>
	/// Only the failure event carries data, an error string; the success handler receives nothing.
	/// </summary>
	private void OnEmailShareFailed(string aError)
	{
		RRDebugLog.LogError("Email share failed - Error: " + aError);
	}
	
	#endregion

	private void OnGUI()
	{
		if (GUI.Button(new Rect(0, 0, 200, 100), "Share Post"))
		{
			try {
				RRPlugins.GetInstance().Mail.SharePost("Test Subject", "Test Message");
				
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
		}
		
		if (GUI.Button(new Rect(0, 100, 200, 100), "Share Image Post"))
		{
			try {
				// Same subject and message as the text share, followed by an image address and an
				// image title.
				RRPlugins.GetInstance().Mail.ShareImagePost("Test Subject", "Test Message", "http://images.example/uploads/about_300.jpg", "Test Image");
				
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
