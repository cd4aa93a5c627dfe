using UnityEngine;

/// <summary>
/// Holds the definition of each plugin that needs settings.
/// </summary>
public class PluginDatabase {
    private static PluginDatabase instance;

    [SerializeField] private TwitterDefinition twitter = new TwitterDefinition();

    public static PluginDatabase Instance {
        get {
            if (instance == null) {
                instance = new PluginDatabase();
            }
            return instance;
        }
    }

    public TwitterDefinition Twitter { get { return twitter; } }
}
