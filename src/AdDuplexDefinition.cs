/*
 * Holds a placement, width and height in private fields that Unity serializes, and exposes them
 * through read-only getters that the base class compares.
 */
using System;
using RRMediation;
using UnityEngine;

[Serializable]
public class AdDuplexDefinition : BasePluginDefinition {
    [SerializeField] private ePlacementId placementID;
    [SerializeField] private int width;
    [SerializeField] private int height;
    public ePlacementId PlacementID { get { return placementID; } }
    public int Width { get { return width; } }
    public int Height { get { return height; } }
}
