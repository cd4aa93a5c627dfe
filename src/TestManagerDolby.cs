/*
 * Test screen that shows, on every GUI pass, whether the plugin reports Dolby as available, with a
 * Back button to MainTestScene.
 */
using UnityEngine;
using RRPlugin;

public class TestManagerDolby : MonoBehaviour
{
    private void OnGUI()
    {
        GUI.Label(new Rect(Screen.width - 200, 0, 200, 150), "Dolby Available: " + RRPlugins.GetInstance().Dolby.IsAvailable());

        if (GUI.Button(new Rect(Screen.width - 200, Screen.height - 150, 200, 150), "Back"))
        {
            Application.LoadLevel("MainTestScene");
        }
    }
}
