/*
 * Test screen with one button that asks the plugin to register for push notifications, logging any
 * exception, plus a Back button to MainTestScene.
 */
using UnityEngine;
using System;
using RRPlugin;

public class TestManagerPushNotification : MonoBehaviour
{
	private void OnGUI()
	{
		if (GUI.Button(new Rect(0, 0, 200, 100), "Register"))
		{
			try {
				RRPlugins.GetInstance().PushNotification.Register();
				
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
