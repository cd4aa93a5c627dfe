/*
 * Declares a serializable plugin definition that adds nothing to BasePluginDefinition.
 */
using System;

[Serializable]
public class AndroidDefinition : BasePluginDefinition {
}
