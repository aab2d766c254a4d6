namespace SuperMetroid.Core.Compatibility;

/// <summary>The Super Missile door marker a boosted trigger at that position never lands at.</summary>
/// <remarks>Preserve. The shipped boosting workaround needed a Power Bomb door, <i>"which we cannot use since Super Missile Doors use a Power Bomb door marker that we must set to zero to prevent Power Bomb doors from connecting."</i> The wing's marker is zero-based.</remarks>
public static partial class UnlinkedSuperMissileLink
{
    /// <summary>Zero-based wings' place.</summary>
    public const int Place = 0;
}
