using System.Collections.Frozen;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// The timing data for every looping block animation: the frames each loop holds, which loops wait on the
/// area boss, and which loop an animating block uses.
/// </summary>
[StateGraph]
public static partial class BlockAnimationLoopDefinitions
{
    /// <summary>
    /// Each entry is one loop's beats in play order. An animation has a loop only if it is a key
    /// here, and BlockAnimationLoops checks every entry when that class first loads.
    /// </summary>
    internal static readonly FrozenDictionary<BlockAnimation, AnimationBeat<ArtworkFrame, NoAnimationCue>[]> IdleLoops =
        new Dictionary<BlockAnimation, AnimationBeat<ArtworkFrame, NoAnimationCue>[]>
        {
            [BlockAnimation.TourianStatuePhantoon] = IdleLoop(BlockAnimation.TourianStatuePhantoon, 1, LoopFrameUpdates),
            [BlockAnimation.TourianStatueRidley] = IdleLoop(BlockAnimation.TourianStatueRidley, 1, LoopFrameUpdates),
            [BlockAnimation.TourianStatueKraid] = IdleLoop(BlockAnimation.TourianStatueKraid, 1, LoopFrameUpdates),
            [BlockAnimation.TourianStatueDraygon] = IdleLoop(BlockAnimation.TourianStatueDraygon, 1, LoopFrameUpdates),
            [BlockAnimation.HorizontalSpikes] = IdleLoop(BlockAnimation.HorizontalSpikes, 3, LoopFrameUpdates),
            [BlockAnimation.MaridiaSandCeiling] = IdleLoop(BlockAnimation.MaridiaSandCeiling, 4, LoopFrameUpdates),
            [BlockAnimation.MaridiaSandFalling] = IdleLoop(BlockAnimation.MaridiaSandFalling, 4, LoopFrameUpdates),
            [BlockAnimation.WreckedShipTreadmillRightwards] = IdleLoop(BlockAnimation.WreckedShipTreadmillRightwards, 4, LoopFrameUpdates),
            [BlockAnimation.WreckedShipTreadmillLeftwards] = IdleLoop(BlockAnimation.WreckedShipTreadmillLeftwards, 4, LoopFrameUpdates),
            [BlockAnimation.Lava] = IdleLoop(BlockAnimation.Lava, 5, LoopFrameUpdates),
            [BlockAnimation.Acid] = IdleLoop(BlockAnimation.Acid, 5, LoopFrameUpdates),
            [BlockAnimation.Rain] = IdleLoop(BlockAnimation.Rain, 5, LoopFrameUpdates),
            [BlockAnimation.Spores] = IdleLoop(BlockAnimation.Spores, 3, LoopFrameUpdates),
        }.ToFrozenDictionary();

    /// <summary>
    /// How long each loop frame shows: no file gives the loops' timing, so every frame is held for
    /// the same number of updates.
    /// </summary>
    private const int LoopFrameUpdates = 8;

    /// <summary>The loops that wait for the area boss to be won.</summary>
    internal static readonly FrozenSet<BlockAnimation> AwaitingAreaBoss = FrozenSet.Create(
        BlockAnimation.WreckedShipTreadmillRightwards,
        BlockAnimation.WreckedShipTreadmillLeftwards);

    /// <summary>
    /// Builds frames named "idle 0" up to "idle {frames - 1}", each held for the given number of
    /// updates. For example, 3 frames at 4 updates give a 12-update cycle. A loop built with zero
    /// frames or zero updates fails the checks in BlockAnimationLoops.
    /// </summary>
    private static AnimationBeat<ArtworkFrame, NoAnimationCue>[] IdleLoop(BlockAnimation animation, int frames, int updates) =>
        Enumerable.Range(0, frames).Select(frame => new AnimationBeat<ArtworkFrame, NoAnimationCue>.Frame(
            BlockAnimationFrames.Frame(animation, $"idle {frame}"), updates)).ToArray<AnimationBeat<ArtworkFrame, NoAnimationCue>>();

    /// <summary>
    /// The loop a block animating on a room's effect overlay plays, per the room's effect type.
    /// </summary>
    internal static readonly IReadOnlyDictionary<RoomFxType, BlockAnimation> EffectOverlayAnimations =
        new Dictionary<RoomFxType, BlockAnimation>();

    /// <summary>
    /// The rolling-block animation a directed treadmill uses, per direction.
    /// </summary>
    internal static readonly IdentityTable<WreckedShipTreadmillDirection, BlockAnimation> TreadmillAnimations =
        new(new Dictionary<WreckedShipTreadmillDirection, BlockAnimation>
        {
            [WreckedShipTreadmillDirection.Rightwards] = BlockAnimation.WreckedShipTreadmillRightwards,
            [WreckedShipTreadmillDirection.Leftwards] = BlockAnimation.WreckedShipTreadmillLeftwards,
        });
}
