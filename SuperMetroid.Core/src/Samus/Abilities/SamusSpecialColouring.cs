namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>Which Samus special colouring, if any, is currently in play.</summary>
public sealed partial class SamusSpecialColouring : IStateGraphNode
{
    /// <summary>
    /// Only one colouring is held at a time; Take overwrites whatever was held, without releasing
    /// it.
    /// </summary>
    public SamusSpecialColouringKind Holder { get; private set; }

    /// <summary>Whether this colouring is the one Samus carries.</summary>
    public bool Holds(SamusSpecialColouringKind colouring) => Holder == colouring;

    /// <summary>Puts <paramref name="colouring"/> in Samus's hands.</summary>
    internal void Take(SamusSpecialColouringKind colouring) => Holder = colouring;

    /// <summary>Releases <paramref name="colouring"/> if Samus holds it, and is a no-op when she holds something
    /// else.</summary>
    internal void Release(SamusSpecialColouringKind colouring)
    {
        // Keeps a late release of an old colouring from clearing one taken since.
        if (Holder == colouring)
            Holder = SamusSpecialColouringKind.None;
    }
}
