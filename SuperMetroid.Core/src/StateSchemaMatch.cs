namespace SuperMetroid.Core;

/// <summary>
/// How closely a restored schema must match the written one.
/// </summary>
public enum StateSchemaMatch
{
    Full,
}
