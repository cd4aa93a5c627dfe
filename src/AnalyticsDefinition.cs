/*
 * Stores two serialized keys but exposes only KeyFull, through Key.
 */
using System;
using UnityEngine;

[Serializable]
public class AnalyticsDefinition : BasePluginDefinition {
    [SerializeField] private string KeyFull;
    [SerializeField] private string KeyLite;
    public string Key { get { return KeyFull; } }
}
