/*
 * Test screen that drives the plugin's game network calls from six buttons and logs login outcomes
 * through RRGameNetwork's static events. Handlers are attached in OnEnable and removed in
 * OnDisable, so only an enabled instance logs, and a disabled one is no longer referenced by the
 * static events. Each call is wrapped so that an exception is logged instead of breaking the GUI
 * pass.
 */
using UnityEngine;
using System;
using RRPlugin;

public class TestManagerGameNetwork : MonoBehaviour
{
	// Leaderboard and achievement IDs
	private string LeaderboardID = "YOUR_LEADERBOARD_ID"; // Leaderboard ID
	/// <summary>
	/// This value never changes, so every press reports the same 100, not a running total.
	/// </summary>
	private long LeaderboardScore = 100; // Score to report for leaderboard
	private string AchievementID = "YOUR_ACHIEVEMENT_ID"; // Achievement ID
	
	private void OnEnable()
	{
		RRGameNetwork.OnLoggedInEvent += OnLoggedIn;
		RRGameNetwork.OnLoginFailedEvent += OnLoginFailed;
		RRGameNetwork.OnNotAvailableEvent += OnNotAvailable;
		RRGameNetwork.OnNotAuthenticatedEvent += OnNotAuthenticated;
	}
	
	/// <summary>
	/// Must mirror OnEnable exactly; a handler left attached would keep this component reachable
	/// from the static event after its scene unloads.
	/// </summary>
	private void OnDisable()
	{
		RRGameNetwork.OnLoggedInEvent -= OnLoggedIn;
		RRGameNetwork.OnLoginFailedEvent -= OnLoginFailed;
		RRGameNetwork.OnNotAvailableEvent -= OnNotAvailable;
		RRGameNetwork.OnNotAuthenticatedEvent -= OnNotAuthenticated;
	}
	
	private void OnLoggedIn()
	{
		RRDebugLog.Log("Login successful");
	}
	
	private void OnLoginFailed()
	{
		RRDebugLog.LogError("Login failed");
	}
	
	private void OnNotAvailable()
	{
		RRDebugLog.LogWarning("Game service not available");
	}
	
	private void OnNotAuthenticated()
	{
		RRDebugLog.Log("Not authenticated");
	}
	
	void OnGUI()
	{
	
		// The six buttons form a grid of 200x100 cells in two columns (x=0 and x=200) and three
		// rows (y=0, 100 and 200).
		if (GUI.Button(new Rect(0, 0, 200, 100), "Login"))
		{
			try {
				// Nothing is read back from this call; this screen learns the login outcome only
				// through the handlers attached in OnEnable.
				RRPlugins.GetInstance().GameNetwork.Login();
				
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
			
		}
			
		if (GUI.Button(new Rect(0, 100, 200, 100), "Show Leaderboard"))
		{
			try {
				RRPlugins.GetInstance().GameNetwork.ShowLeaderboard(LeaderboardID);
				
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
			
		}
		
		if (GUI.Button(new Rect(0, 200, 200, 100), "Report Leaderboard Score"))
		{
			try {
				RRPlugins.GetInstance().GameNetwork.ReportLeaderboardScore(LeaderboardScore, LeaderboardID);
				
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
			
		}
		
		if (GUI.Button(new Rect(200, 0, 200, 100), "Reset Achievements"))
		{
			try {
				RRPlugins.GetInstance().GameNetwork.ResetAchievements();
				
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
			
		}
		
		if (GUI.Button(new Rect(200, 100, 200, 100), "Report Achievements"))
		{
			try {
				RRPlugins.GetInstance().GameNetwork.ReportAchievements(AchievementID);
			
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
			
		}
		
		if (GUI.Button(new Rect(200, 200, 200, 100), "Show Achievements"))
		{
			try {
				RRPlugins.GetInstance().GameNetwork.ShowAchievements();
				
			} catch (Exception ex) {
				RRDebugLog.LogError("Error: " + ex.Message);
			}
			
		}
		
		// Anchored to the bottom-right corner by subtracting its size from the screen size, so it
		// stays visible at any resolution.
		if (GUI.Button(new Rect(Screen.width - 200, Screen.height - 150, 200, 150), "Back"))
		{
			Application.LoadLevel("MainTestScene");
		}

	}
}
