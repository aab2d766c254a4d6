using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>Charged-beam flare registrations consumed while Aran's shared weapon muzzle remains shut.</summary>
public sealed partial class BeamFlarePlacements : ChargeFlarePlacements
{
    /// <summary>
    /// The supplied map must hold a non-running WhileTurning entry for every held aim passed to
    /// WhileTurning, since that method indexes those keys directly.
    /// </summary>
    internal BeamFlarePlacements(IReadOnlyDictionary<ChargeFlarePlacement, Offset16<RoomPixels>> supplied)
        : base(supplied, ChargeFlareSource.Beam)
    {
    }

    // Reason: a held body-run turn is not the muzzle's instantaneous pivot. The neutral flare's
    // side-specific axis would push the blob beside an already pivoted standing barrel while the
    // shared barrel articulation waits for its wind-up. One authored registration supplies both
    // body directions, matching the source's painted turn artwork without adding runtime symmetry.
    internal Offset16<RoomPixels> WhileTurning(SamusTurningAim heldAim)
        => offsets[new ChargeFlarePlacement(false, new SamusFlareAim.WhileTurning(heldAim))];
}
