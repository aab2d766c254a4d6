using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.World;

/// <summary>
/// Bundles the inputs needed to draw enemies. Every member is required, so each must be set at
/// construction.
/// </summary>
internal sealed partial record EnemyDrawListDependencies
{
    /// <summary>The late-drawn actors from the last room update.</summary>
    public required IReadOnlyList<IEnemyLateDraw> LateDraws { get; init; }

    /// <summary>Actors that advanced their shared colour glow.</summary>
    public required IReadOnlyList<ISharedColourGlow> SharedGlows { get; init; }

    /// <summary>Frame state that enemy AI can read.</summary>
    public required EnemyFrameContext FrameContext { get; init; }

    /// <summary>The current frame's animation player.</summary>
    public required EnemyAnimationPlayer AnimationPlayer { get; init; }

    /// <summary>The presentation pipeline that executes enemy presentations.</summary>
    public required EnemyPresentation Presentation { get; init; }

    /// <summary>Room-specific enemy context.</summary>
    public required EnemyRoomBinding Room { get; init; }

    /// <summary>Puyo ceiling turn state carried over from the last draw.</summary>
    public required PuyoCeilingTurnFromLastDraw PuyoCeilingTurn { get; init; }
}
