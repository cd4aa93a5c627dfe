/*
 * Extends the Android definition with Amazon settings that are kept in serialized private fields
 * and read through getters.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class AmazonDefinition : AndroidDefinition {
    [Header("AMAZON PLUGINS")]
    
    [SerializeField] private bool gameNetworkEnabled;
    [SerializeField] private string amazonAppKey;

    public bool GameNetworkEnabled { get { return gameNetworkEnabled; } }
    public string AmazonAppKey { get { return amazonAppKey; } }

    /// <summary>
    /// Builds a new Hashtable on every read, holding only the app key under "app_key".
    /// </summary>
    public Hashtable AmazonHashtable {
        get {
            var result = new Hashtable();
            result.Add("app_key", amazonAppKey);
            return result;
        }
    }
}
