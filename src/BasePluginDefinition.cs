using System;
using System.Collections;
using System.Linq;
using System.Reflection;

/// <summary>
/// Base definition class for plugin definition.
/// </summary>
public class BasePluginDefinition : ICloneable {
    /// <summary>
    /// True when aBaseDefinition is of this type and each public property reads the same; a
    /// collection, such as a Hashtable built on each read, reads the same when its items do.
    /// </summary>
    public bool EqualByProperties<T>(T aBaseDefinition) {
        if (aBaseDefinition == null || aBaseDefinition.GetType() != GetType()) {
            return false;
        }
        foreach (PropertyInfo property in GetType().GetProperties()) {
            object mine = property.GetValue(this);
            object theirs = property.GetValue(aBaseDefinition);
            IEnumerable myItems = mine as IEnumerable;
            IEnumerable theirItems = theirs as IEnumerable;
            bool same = myItems != null && theirItems != null ? myItems.Cast<object>().SequenceEqual(theirItems.Cast<object>()) : Equals(mine, theirs);
            if (!same) {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// MemberwiseClone makes a shallow copy, so reference fields stay shared with the original.
    /// </summary>
    public object Clone() {
        return MemberwiseClone();
    }
}
