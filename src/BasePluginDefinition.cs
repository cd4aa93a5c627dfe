using System;

/// <summary>
/// Base definition class for plugin definition.
/// </summary>
public class BasePluginDefinition : ICloneable {
    public bool EqualByProperties<T>(T aBaseDefinition) {
        return true;
    }

    /// <summary>
    /// MemberwiseClone makes a shallow copy, so reference fields stay shared with the original.
    /// </summary>
    public object Clone() {
        return MemberwiseClone();
    }
}
