namespace SuperMetroid.Core;

/// <summary>
/// Whether a value is restored as a constructor argument or as a field.
/// </summary>
public enum StateAs
{
    Constructor,
    Field,
}
