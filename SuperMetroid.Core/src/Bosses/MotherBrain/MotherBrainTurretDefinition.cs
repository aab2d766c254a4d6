using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// What one authored turret spot is: where it stands, which direction it opens facing, and the first and
/// last directions that bound its sweep.
/// </summary>
internal readonly partial record struct MotherBrainTurretDefinition
(
    Position16<RoomPixels> Position,
    MotherBrainTurretDirection InitialDirection,
    MotherBrainTurretDirection FirstAllowedDirection,
    MotherBrainTurretDirection LastAllowedDirection
);
