using System.Linq;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>Shared block-reaction choreography over the shot stands' own draws.</summary>
internal static partial class BlockBreakups
{
    /// <summary>A silent, lasting jump to its whole-clear image.</summary>
    internal static LastingBlockReactionChange Reveal(RoomObjectDraw draw) =>
        new(1, [new LastingBlockReactionFrame(draw, 1, SoundBefore: null)]);

    /// <summary>A silent crumble back to the arrangement's bare block.</summary>
    internal static LastingBlockReactionChange CrumbleReveal(BlockArrangement arrangement) => arrangement is BlockArrangement.Single
        ? Reveal(BombedRevealObjectDraws.Family.Of(RoomObjectBombedRevealDraw.CrumbleSingle))
        : Reveal(LinkedRestoreObjectFamily.ContactCrumbleDraws.Of(new ContactCrumbleRestoreDraw(arrangement)));

    /// <summary>A lasting break: rock shatters into pieces, the pieces into dust, then the block is gone for good.</summary>
    internal static LastingBlockReactionChange LastingPermanent(
        int delay, BlockArrangement arrangement, BlockBreakupPace pace, BlockBreakupSound? sound) => new(delay,
        [.. Breaking(arrangement, pace, sound),
         new LastingBlockReactionFrame(ShotBlockObjectDraws.Breakup(arrangement, BlockBreakupStage.Gone), 1, SoundBefore: null)]);

    /// <summary>A one-shot break with the same three steps.</summary>
    internal static BlockReactionChange Permanent(
        int delay, BlockArrangement arrangement, BlockBreakupPace pace, BlockBreakupSound? sound) => new(delay,
        [.. Breaking(arrangement, pace, sound).Select(Saving),
         new BlockReactionFrame(ShotBlockObjectDraws.Breakup(arrangement, BlockBreakupStage.Gone), 1, SoundBefore: null)]);

    /// <summary>A temporary break: rock shatters into pieces, the pieces into dust, the dust is gone for a pass, then falls back.</summary>
    internal static BlockReactionChange Respawning(
        int delay, BlockArrangement arrangement, BlockBreakupPace pace, BlockBreakupSound? sound, int openUpdates, BlockRestore restore) => new(delay,
        [.. Breaking(arrangement, pace, sound).Select(Saving),
         new BlockReactionFrame(ShotBlockObjectDraws.Breakup(arrangement, BlockBreakupStage.Gone), openUpdates, SoundBefore: null),
         new BlockReactionFrame(ShotBlockObjectDraws.Breakup(arrangement, BlockBreakupStage.Dust), BlockBreakupPace.Steady.Dust, SoundBefore: null),
         new BlockReactionFrame(ShotBlockObjectDraws.Breakup(arrangement, BlockBreakupStage.Pieces), BlockBreakupPace.Steady.Pieces, SoundBefore: null),
         new BlockReactionFrame(ShotBlockObjectDraws.Breakup(arrangement, BlockBreakupStage.Rock), BlockBreakupPace.Steady.Rock, SoundBefore: null),
         restore.Of(arrangement)]);

    /// <summary>
    /// SoundPriority is set outside the constructor, so it has to be copied on its own. Leaving it
    /// out would drop the priority that Breaking gives the rock frame.
    /// </summary>
    private static BlockReactionFrame Saving(LastingBlockReactionFrame frame) =>
        new(frame.Image, frame.Updates, frame.SoundBefore) { SoundPriority = frame.SoundPriority };

    /// <summary>
    /// The shared rock, pieces and dust steps for all three breaks. Only the rock frame carries a
    /// sound, so it plays once as the break starts. A null sound leaves it silent at Normal
    /// priority. With the Steady pace this takes 4 + 4 + 4 = 12 updates before the gone frame.
    /// Respawning replays these steps in reverse at the Steady pace, whatever pace it was given.
    /// </summary>
    private static LastingBlockReactionFrame[] Breaking(
        BlockArrangement arrangement, BlockBreakupPace pace, BlockBreakupSound? sound) =>
        [new LastingBlockReactionFrame(ShotBlockObjectDraws.Breakup(arrangement, BlockBreakupStage.Rock), pace.Rock, sound?.Effect)
            { SoundPriority = sound?.Priority ?? SoundRequestPriority.Normal },
         new LastingBlockReactionFrame(ShotBlockObjectDraws.Breakup(arrangement, BlockBreakupStage.Pieces), pace.Pieces, SoundBefore: null),
         new LastingBlockReactionFrame(ShotBlockObjectDraws.Breakup(arrangement, BlockBreakupStage.Dust), pace.Dust, SoundBefore: null)];
}
