namespace SuperMetroid.Core;

/// <summary>
/// The order a type's fields are written in.
/// </summary>
public enum StateGraphWriteOrder
{
    RestoreOrder,
}
