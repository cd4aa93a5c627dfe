/*
 * Test screen that schedules and cancels local notifications and logs any that arrive through
 * RRLocalNotification's static event, which is attached in OnEnable and removed in OnDisable. It
 * also counts calls to NotificationAction and shows that count in a label.
 */
using UnityEngine;
using System;
using System.Collections;
using RRPlugin;

public class TestManagerLocalNotification : MonoBehaviour
{

	// UI Properties
	private int counter = 0;
	
	#region Event Handlers
	
	private void OnEnable()
	{
		RRLocalNotification.OnLocalNotificationReceivedEvent += OnLocalNotificationReceived;
	}
	
	private void OnDisable()
	{
		RRLocalNotification.OnLocalNotificationReceivedEvent -= OnLocalNotificationReceived;
	}
	
	private void OnLocalNotificationReceived(Hashtable aUserInfo)
	{
		RRDebugLog.Log("Local notification received - User Info: " + aUserInfo);
	}
	
	#endregion

	private void OnGUI()
	{
		
		if (GUI.Button(new Rect(0, 0, 200, 100), "Notification After 5 Seconds"))
		{
			Hashtable userInfo = new Hashtable();
			// The enum is stored by name as a string, for example "Repeated", so the receiver gets
			// plain text rather than the enum value.
			userInfo.Add("type", eNotificationType.Repeated.ToString());
			try {
				// A new Hashtable is built on each press, so notifications scheduled by separate
				// presses never share one userInfo object.
				RRPlugins.GetInstance().LocalNotification.ScheduleAfterSeconds(5, "Test Message", "NotificationAction", userInfo);
				
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
			
			
		}
		
		if (GUI.Button(new Rect(0, 100, 200, 100), "Cancel All Notifications"))
		{
			try {
				RRPlugins.GetInstance().LocalNotification.CancelAllNotification();
				
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
			
		}
		
		GUI.Label(new Rect(Screen.width - 200, 0, 200, 150), "Notification Action Counter: " + counter);
		
		if (GUI.Button(new Rect(Screen.width - 200, Screen.height - 150, 200, 150), "Back"))
		{
			Application.LoadLevel("MainTestScene");
		}
		
		
	}
	
	// This function gets called from "NotificationAction" tag set through "RRPlugins.GetInstance().LocalNotification.ScheduleAfterSeconds ()"
	private void NotificationAction()
	{
		// The counter is an instance field starting at 0, so it resets whenever this scene is
		// loaded again.
		counter++;
	}
}
