using System.Collections.Immutable;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.MorphBallEye;
using SuperMetroid.Core.Escape;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>What the room's enemies add to the display beside their own pictures.</summary>
internal interface IEnemyDisplayContributions
{
    FloorView? FlownFloor { get; }

    ImmutableArray<PerspectiveFloorScenery> FlownFloorWalls { get; }

    EscapeTypewriterState? ForegroundTypewriter { get; }

    MorphBallEyeBeamCone? LatchedBeamCone { get; }
}
