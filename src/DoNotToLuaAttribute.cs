using System;

/// <summary>
/// Marks a member that the Lua binding must leave out: the generated wrappers do not export it,
/// so scripts can neither call nor patch it (Unity messages of a dialog, for instance).
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor)]
public class DoNotToLuaAttribute : Attribute
{
}
