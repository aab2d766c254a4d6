/*
 * Constants for the Ceres shaft rotation: the pivot point in room pixels, the tilt range in steps,
 * the angle scale, and how long each tilt step and the level position are held.
 */
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;

using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Areas.Ceres;

public static partial class CeresShaftRotationDefinitions
{
    public const int FullTiltSteps = 34;
    public const double StepsPerRadian = 256.0;
    public const int LevelHoldFrames = 60;

    public static Position16<RoomPixels> RotationCenter { get; } = new(128, 1008);

    public static IReadOnlyList<int> TiltHoldFrames { get; } =
    [
        ..DefinitionRun.Repeated(2, 5), ..DefinitionRun.Repeated(3, 4), ..DefinitionRun.Repeated(4, 4), ..DefinitionRun.Repeated(5, 3),
        6, 6, 7, 7, 8, 8, 9, 10, 11, 12, 13, 15, 17, 19, 21, 23, 25, 27, 61
    ];
}
