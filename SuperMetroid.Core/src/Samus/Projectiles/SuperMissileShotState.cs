namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The common data of a Super Missile while it flies — the missile's extension of
/// <see cref="MissileShotState"/> with its place on the linked chain.
/// </summary>
internal sealed partial class SuperMissileShotState : MissileShotState
{
    /// <summary>
    /// A null linkPlace means the missile starts unlinked. The position stays settable, and
    /// NamedLinkPlace and ReplacedByBeam read its current value each time.
    /// </summary>
    public SuperMissileShotState(SamusMissileIgnition.Unignited ignition, int? linkPlace = null) : base(ignition) => LinkChainPosition = linkPlace;

    /// <summary>This missile's place on the linked chain, or <see langword="null"/> where it is not linked.</summary>
    internal int? LinkChainPosition { get; set; }

    /// <inheritdoc/>
    internal override int? NamedLinkPlace => LinkChainPosition;

    /// <inheritdoc/>
    internal override SuperMetroid.Core.Compatibility.BeamFiredOverLastShot.ReplacedShot ReplacedByBeam => Ignition.ReplacedByBeam(LinkChainPosition);
}
