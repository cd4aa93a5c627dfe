using System;
using UnityEngine;

/// <summary>
/// The placeholders are replaced per game in Unity's inspector.
/// </summary>
[Serializable]
public class TwitterDefinition : BasePluginDefinition {
    [SerializeField] private string consumerKey = "YOUR_CONSUMER_KEY";
    [SerializeField] private string consumerSecret = "YOUR_CONSUMER_SECRET";
    public string ConsumerKey { get { return consumerKey; } }
    public string ConsumerSecret { get { return consumerSecret; } }
}
