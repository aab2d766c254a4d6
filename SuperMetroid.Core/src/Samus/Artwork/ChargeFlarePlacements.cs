using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>Where a charge flare source draws its flare, as offsets installed for each placement.</summary>
/// <remarks>A source holds one offset for each projectile direction, both standing and running, and also one for
/// each turning aim while standing.</remarks>
public partial class ChargeFlarePlacements
{
    /// <remarks>The installed offset for each placement — each running state crossed with a projectile direction, and
    /// also each turning aim while standing.</remarks>
    internal readonly Dictionary<ChargeFlarePlacement, Offset16<RoomPixels>> offsets;

    /// <summary>
    /// The offsets are added to a fresh dictionary, so changing the supplied one afterwards doesn't
    /// reach this instance.
    /// </summary>
    private protected ChargeFlarePlacements(IReadOnlyDictionary<ChargeFlarePlacement, Offset16<RoomPixels>> supplied, ChargeFlareSource source)
    {
        Ensure.NotNull(supplied);
        offsets = [];
        // Every held placement must be supplied; a missing one throws, naming the source and the
        // placement.
        foreach (ChargeFlarePlacement placement in Placements(source))
            offsets.Add(
                placement,
                supplied.TryGetValue(placement, out Offset16<RoomPixels> offset)
                    ? offset
                    : throw new ArgumentException($"The {source} flare has no installed offset for {placement}.", nameof(supplied)));
        // Every held placement was found, so a larger supplied count can only mean extra keys. For
        // the Grapple Beam, 23 supplied against 23 held passes, and 25 reports 2 extra.
        if (supplied.Count != offsets.Count)
            throw new ArgumentException(
                $"{supplied.Count - offsets.Count} supplied {source} flare offsets are not placements it holds.",
                nameof(supplied));
    }

    /// <summary>The placements of the Grapple Beam's flare.</summary>
    /// <param name="supplied">Its offset for standing and running crossed with each projectile direction, and for
    /// standing also each turning aim, keyed by that placement.</param>
    /// <returns>The Grapple Beam's placements.</returns>
    /// <exception cref="ArgumentException">When a known placement has no installed offset, or an installed offset is
    /// not a known placement.</exception>
    internal static ChargeFlarePlacements Grapple(
        IReadOnlyDictionary<ChargeFlarePlacement, Offset16<RoomPixels>> supplied) =>
        new(supplied, ChargeFlareSource.Grapple);

    /// <summary>Where a charge flare lights at the muzzle for a direction, standing or running.</summary>
    /// <returns>The installed offset.</returns>
    internal Offset16<RoomPixels> AtMuzzle(bool running, SamusProjectileDirection direction) =>
        offsets[new ChargeFlarePlacement(running, new SamusFlareAim.AtMuzzle(direction))];

    /// <summary>Every placement this kind of flare holds, in installation order.</summary>
    internal static IEnumerable<ChargeFlarePlacement> Placements(ChargeFlareSource source)
    {
        // Standing placements come before running ones, and each running state lists all ten
        // directions. That makes 20 muzzle placements for any source.
        foreach (bool running in (bool[]) [false, true])
            foreach (SamusProjectileDirection direction in DirectionOrder)
                yield return new(running, new SamusFlareAim.AtMuzzle(direction));
        // The beam and the Grapple Beam add turning placements, only while standing. Their three
        // turning aims bring each to 23 placements in all.
        if (source is ChargeFlareSource.Beam or ChargeFlareSource.Grapple)
            foreach (SamusTurningAim aim in TurningAimOrder)
                yield return new(false, new SamusFlareAim.WhileTurning(aim));
    }

    /// <summary>Every direction, in the order the muzzle placements are listed under each running state.</summary>
    private static readonly IReadOnlyList<SamusProjectileDirection> DirectionOrder = Ensure.EveryMemberOnce<SamusProjectileDirection>(
    [
        SamusProjectileDirection.UpFacingRight,
        SamusProjectileDirection.UpRight,
        SamusProjectileDirection.Right,
        SamusProjectileDirection.DownRight,
        SamusProjectileDirection.DownFacingRight,
        SamusProjectileDirection.DownFacingLeft,
        SamusProjectileDirection.DownLeft,
        SamusProjectileDirection.Left,
        SamusProjectileDirection.UpLeft,
        SamusProjectileDirection.UpFacingLeft,
    ]);

    /// <summary>Every turning aim, in the order a flare's turning placements are listed.</summary>
    private static readonly IReadOnlyList<SamusTurningAim> TurningAimOrder = Ensure.EveryMemberOnce<SamusTurningAim>(
    [
        SamusTurningAim.Up,
        SamusTurningAim.Neutral,
        SamusTurningAim.Down,
    ]);
}
