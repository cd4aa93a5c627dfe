/// <summary>
/// Serializable holder for three string identifiers, set through public fields.
/// </summary>
[System.Serializable]
public class AdColonyDefinition {
    public string ApplicationId;
    public string RewardVideoID;
    public string InterstitialID;
}
