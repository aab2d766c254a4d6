namespace SuperMetroid.Core;

/// <summary>
/// The order in which a catalog's values are thawed on restore.
/// </summary>
public enum Order
{
    References,
    Symbols,
}
