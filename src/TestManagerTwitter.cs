/*
 * Test screen for the plugin's Twitter calls: it initializes with a key and secret read from
 * PluginDatabase, logs in and out, sends a GET request, and posts text or an image. Outcomes are
 * logged through RRTwitter's static events, which are attached in OnEnable and detached in
 * OnDisable. A label shows the login state on every GUI pass.
 */
using UnityEngine;
using System;
using RRPlugin;

public class TestManagerTwitter : MonoBehaviour 
{
	#region Event Handlers
	
	private void OnEnable()
	{
		RRTwitter.OnTwitterInitializedEvent += OnInitialized;
		RRTwitter.OnLoginSucceededEvent += OnLoginSucceeded;
		RRTwitter.OnLoginFailedEvent += OnLoginFailed;
		RRTwitter.OnRequestDidFinishEvent += OnRequestDidFinish;
		RRTwitter.OnRequestDidFailEvent += OnRequestDidFail;
	}
	
	private void OnDisable()
	{
		RRTwitter.OnTwitterInitializedEvent -= OnInitialized;
		RRTwitter.OnLoginSucceededEvent -= OnLoginSucceeded;
		RRTwitter.OnLoginFailedEvent -= OnLoginFailed;
		RRTwitter.OnRequestDidFinishEvent -= OnRequestDidFinish;
		RRTwitter.OnRequestDidFailEvent -= OnRequestDidFail;
	}
	
	private void OnInitialized()
	{
		RRDebugLog.Log("Twitter successfully initialized");
	}
	
	private void OnLoginSucceeded(string aUsername)
	{
		RRDebugLog.Log("Twitter login succeeded - Username: " + aUsername);
	}
	
	private void OnLoginFailed(string aError)
	{
		RRDebugLog.LogError("Twitter login failed: " + aError);
	}
	
	private void OnRequestDidFinish(object aResult)
	{
		RRDebugLog.Log("On request did finish - Result: " + aResult);
	}
	
	private void OnRequestDidFail(string aError)
	{
		RRDebugLog.LogError("On request did fail - Error: " + aError);
	}
	
	#endregion

	// temp counter to show continuous tweeting
	private static int count = 0;
	
	private void OnGUI()
	{
		// Initialize Twitter
		if (GUI.Button(new Rect(0, 0, 200, 100), "Initialize"))
		{
			try{
				// Both values come from the shared PluginDatabase instance, so changing that data
				// changes what every Initialize press sends.
				RRPlugins.GetInstance().Twitter.Init( 
	                    PluginDatabase.Instance.Twitter.ConsumerKey,
	                    PluginDatabase.Instance.Twitter.ConsumerSecret
	            );

			} catch (Exception ex){
				RRDebugLog.LogError("Error: " + ex.Message);
			}
		}
		
		// Login
		if (GUI.Button(new Rect(0, 100, 200, 100), "Login"))
		{
			try{
				RRPlugins.GetInstance().Twitter.Login();
				
			} catch (Exception ex){
				RRDebugLog.LogError("Error: " + ex.Message);
			}
		}
		
		// Logout
		if (GUI.Button(new Rect(0, 200, 200, 100), "Logout"))
		{
			try{
				RRPlugins.GetInstance().Twitter.Logout();
				
			} catch (Exception ex){
				RRDebugLog.LogError("Error: " + ex.Message);
			}
		}
		
		// GET Request
		if (GUI.Button(new Rect(200, 0, 200, 100), "Perform Get Request"))
		{
			try{
				// The path is relative, with no host or query string, and its result surfaces only
				// through the request handlers above.
				RRPlugins.GetInstance().Twitter.PerformGetRequest("statuses/user_timeline");
				
			} catch (Exception ex){
				RRDebugLog.LogError("Error: " + ex.Message);
			}
		}
		
		// Text Post
		if (GUI.Button(new Rect(200, 100, 200, 100), "Text Post"))
		{
			try{
				RRPlugins.GetInstance().Twitter.PostStatusUpdate("Test Message " + count);
				
			} catch (Exception ex){
				RRDebugLog.LogError("Error: " + ex.Message);
			}
			// This runs even when the post throws, so after a first attempt with 0 the next text
			// is "Test Message 1" either way. Because the field is static, the count survives
			// scene reloads, unlike an instance field.
			count++;
		}
		
		// Image Post
		if (GUI.Button(new Rect(200, 200, 200, 100), "Image Post"))
		{
			try{
				RRPlugins.GetInstance().Twitter.PerformImagePostRequest("Test Message", "http://images.example/uploads/about_300.jpg");
				
			} catch (Exception ex){
				RRDebugLog.LogError("Error: " + ex.Message);
			}
		}
		
		// This is queried on every OnGUI call, which Unity can make several times per frame.
		GUI.Label(new Rect(Screen.width - 200, 0, 200, 150), "Twitter Logged In: " + RRPlugins.GetInstance().Twitter.IsLoggedIn());
		
		// Back button
		if (GUI.Button(new Rect(Screen.width - 200, Screen.height - 150, 200, 150), "Back"))
		{
			Application.LoadLevel("MainTestScene");
		}
	}
}
