using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>Where a Charge Beam's flare sits: either at the muzzle for the direction she faces, or by the aim
/// she holds while turning. The value holds the aim; the lookup is handed the placements table and whether
/// she's running.</summary>
internal abstract partial record SamusFlareAim : IStateGraphNode
{
    /// <summary>Where that flare sits, looked up in her arm-cannon flare placements.</summary>
    /// <param name="placements">Her arm-cannon flare placements table.</param>
    /// <param name="running">Whether she's running.</param>
    internal abstract Offset16<RoomPixels> PlacedBy(BeamFlarePlacements placements, bool running);

    /// <summary>
    /// Being private, this constructor lets only the records nested here derive, so a flare aim is
    /// always either at the muzzle or while turning. Code that matches on the two cases can treat
    /// them as complete; a new way of placing the flare has to be nested here too.
    /// </summary>
    private SamusFlareAim()
    {
    }

    /// <summary>The flare sits at the muzzle for the direction her shot goes.</summary>
    /// <param name="Direction">The direction her shot goes.</param>
    internal sealed partial record AtMuzzle(SamusProjectileDirection Direction) : SamusFlareAim
    {
        /// <inheritdoc/>
        internal override Offset16<RoomPixels> PlacedBy(BeamFlarePlacements placements, bool running) =>
            Ensure.NotNull(placements).AtMuzzle(running, Direction);
    }

    /// <summary>The flare sits where the aim she holds while turning puts it.</summary>
    /// <param name="HeldAim">The aim she holds while turning.</param>
    internal sealed partial record WhileTurning(SamusTurningAim HeldAim) : SamusFlareAim
    {
        /// <inheritdoc/>
        internal override Offset16<RoomPixels> PlacedBy(BeamFlarePlacements placements, bool running) =>
            Ensure.NotNull(placements).WhileTurning(HeldAim);
    }
}
