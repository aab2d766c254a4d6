namespace SuperMetroid.Core;

/// <summary>
/// The order in which a family's nested cases are registered: sorted by metadata name, or as
/// declared.
/// </summary>
public enum EventLogOrder
{
    Sorted,
    Preserve,
}
