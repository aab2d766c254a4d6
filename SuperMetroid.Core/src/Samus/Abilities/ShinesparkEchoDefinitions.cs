namespace SuperMetroid.Core.Samus.Abilities;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

/// <summary>The pose-sorted catalog mapping each shinespark pose to its departure angles, keyed by pose so the table states the direction each key is about.</summary>
public static partial class ShinesparkEchoDefinitions
{
    /// <summary>The pose-sorted departure-angle lookup.</summary>
    internal static readonly IReadOnlyDictionary<SamusPoseId, ShinesparkDepartureAngles> DepartureAngleTable =
        new Dictionary<SamusPoseId, ShinesparkDepartureAngles>
        {
            [SamusPoseId.ShinesparkHorizontalRightPose] = Departure(0, 128),
            [SamusPoseId.ShinesparkHorizontalLeftPose] = Departure(0, 128),
            [SamusPoseId.ShinesparkVerticalRightPose] = Departure(64, 192),
            [SamusPoseId.ShinesparkVerticalLeftPose] = Departure(64, 192),
            [SamusPoseId.ShinesparkDiagonalRightPose] = Departure(224, 96),
            [SamusPoseId.ShinesparkDiagonalLeftPose] = Departure(32, 160),
        };

    /// <summary>The diagonal-left angles the arm's origin departs along while the gun still faces left.</summary>
    internal static readonly ShinesparkDepartureAngles CrashOrbitStartFacingLeft =
        DepartureAngleTable[SamusPoseId.ShinesparkDiagonalLeftPose];

    /// <summary>The diagonal-right angles the arm's origin departs along when the gun faces right.</summary>
    internal static readonly ShinesparkDepartureAngles CrashOrbitStartFacingRight =
        DepartureAngleTable[SamusPoseId.ShinesparkDiagonalRightPose];

    /// <summary>
    /// The table's static initializer calls this method, which is safe because a static method
    /// needs no field set up first. Both numbers are RotationAngle steps in the order the pose
    /// lists them, so Departure(224, 96) gives First 224 and Second 96.
    /// </summary>
    internal static ShinesparkDepartureAngles Departure(int first, int second) => new(
        RotationAngle.FromSteps(first),
        RotationAngle.FromSteps(second));
}
