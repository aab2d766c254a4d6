namespace SuperMetroid.Core;

/// <summary>
/// Which values are read back first on restore.
/// </summary>
public enum StateReadOrder
{
    Everything,
    Arguments,
    RestoreFirst,
}
