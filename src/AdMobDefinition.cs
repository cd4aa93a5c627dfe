/*
 * Pairs a placement with an ad ID in Unity-serialized private fields, exposed through read-only
 * getters.
 */
using System;
using RRMediation;
using UnityEngine;

[Serializable]
public class AdMobDefinition : BasePluginDefinition {
    [SerializeField] private ePlacementId placementID;
    [SerializeField] private string adID;
    public ePlacementId PlacementID { get { return placementID; } }
    public string AdID { get { return adID; } }
}
