namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// The swing spike block: Plain, Solid.
/// </summary>
public enum SwingSpikeBlock
{
    Plain,
    Solid,
}
