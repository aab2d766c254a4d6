/*
 * Builds the frame scripts that run when a Speed Booster block is broken. Every script opens with
 * a three-stage crumble (rock, pieces, dust), and only the first of those frames plays the break
 * sound. Respawning scripts then hold the gone stage for 48 frames and regrow to a restored block.
 * Permanent scripts end on a single gone frame. Slow variants hold each crumble frame for 2 frames
 * instead of 1. Two tables map special block reactions to these scripts.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// The Speed Booster block crumble scripts: the crumble, then either removal
/// or the restoration animation. The slow variants hold each crumble frame longer.
/// </summary>
internal static partial class SpeedBoosterBlockObjectDefinitions
{
    internal static readonly SoundEffectId BreakSoundId = EnemySound.ContactBlockBreak;
    internal static readonly SoundRequestPriority BreakSoundPriority = SoundRequestPriority.WhenIdle;

    internal const int SlowCrumbleDuration = 2;
    internal const int CrumbleDuration = 1;
    internal const int GoneDuration = 48;
    internal const int RegrowDuration = 4;

    /// <summary>
    /// Returns a new three-frame array on each call, so each script owns its own frames. With
    /// duration 2 the crumble lasts 2+2+2 = 6 frames.
    /// </summary>
    private static BlockReactionFrame[] Crumbling(int duration) =>
    [
        new(
            SpeedBoosterBlockObjectDraws.Crumble(BlockBreakupStage.Rock),
            duration,
            BreakSoundId)
        {
            SoundPriority = BreakSoundPriority,
        },
        new(SpeedBoosterBlockObjectDraws.Crumble(BlockBreakupStage.Pieces), duration),
        new(SpeedBoosterBlockObjectDraws.Crumble(BlockBreakupStage.Dust), duration),
    ];

    /// <summary>
    /// Plays the crumble stages in reverse, from dust back to rock, at 4 frames each, then ends on
    /// RestoredBlock. Being expression-bodied, it builds a new array on every read.
    /// </summary>
    private static BlockReactionFrame[] Regrowth =>
    [
        new(SpeedBoosterBlockObjectDraws.Crumble(BlockBreakupStage.Dust), RegrowDuration),
        new(SpeedBoosterBlockObjectDraws.Crumble(BlockBreakupStage.Pieces), RegrowDuration),
        new(SpeedBoosterBlockObjectDraws.Crumble(BlockBreakupStage.Rock), RegrowDuration),
        BlockReactionFrame.RestoredBlock,
    ];

    /// <summary>
    /// Slow respawn takes 3×2 crumble + 48 gone + 3×4 regrowth = 66 frames before the restored
    /// block. The normal respawn below takes 3 + 48 + 12 = 63 frames.
    /// </summary>
    internal static BlockReactionChange SlowRespawningCrumble { get; } =
        new(1, [.. Crumbling(SlowCrumbleDuration), new(SpeedBoosterBlockObjectDraws.Crumble(BlockBreakupStage.Gone), GoneDuration), .. Regrowth]);
    internal static BlockReactionChange RespawningCrumble { get; } =
        new(CrumbleDuration, [.. Crumbling(CrumbleDuration), new(SpeedBoosterBlockObjectDraws.Crumble(BlockBreakupStage.Gone), GoneDuration), .. Regrowth]);
    /// <summary>
    /// Permanent scripts stop after a 1-frame gone stage and have no regrowth frames.
    /// </summary>
    internal static BlockReactionChange SlowPermanentCrumble { get; } =
        new(1, [.. Crumbling(SlowCrumbleDuration), new(SpeedBoosterBlockObjectDraws.Crumble(BlockBreakupStage.Gone), 1)]);
    internal static BlockReactionChange PermanentCrumble { get; } =
        new(CrumbleDuration, [.. Crumbling(CrumbleDuration), new(SpeedBoosterBlockObjectDraws.Crumble(BlockBreakupStage.Gone), 1)]);
    /// <summary>
    /// A lasting change that consists of one 1-frame bomb-reveal draw.
    /// </summary>
    internal static LastingBlockReactionChange BombReveal { get; } =
        new(1, [new(SpeedBoosterBlockObjectDrawDefinitions.BombRevealDraw, 1)]);

    /// <summary>
    /// TryResolve checks this table first, so a reaction listed here wins over the same key in
    /// BrinstarBlocks.
    /// </summary>
    public static readonly IReadOnlyDictionary<SpecialBlockReaction, BlockReactionChange> CommonBlocks =
        new Dictionary<SpecialBlockReaction, BlockReactionChange>
        {
            [SpecialBlockReaction.RespawningSpeedBlock] = RespawningCrumble,
            [SpecialBlockReaction.PermanentSpeedBlock] = PermanentCrumble,
        };

    /// <summary>
    /// The Brinstar respawning and permanent reactions reuse the normal-speed scripts. Only the two
    /// slow reactions get the 2-frame crumble.
    /// </summary>
    public static readonly IReadOnlyDictionary<SpecialBlockReaction, BlockReactionChange> BrinstarBlocks =
        new Dictionary<SpecialBlockReaction, BlockReactionChange>
        {
            [SpecialBlockReaction.SlowRespawningSpeedBlock] = SlowRespawningCrumble,
            [SpecialBlockReaction.SlowPermanentSpeedBlock] = SlowPermanentCrumble,
            [SpecialBlockReaction.BrinstarRespawningSpeedBlock] = RespawningCrumble,
            [SpecialBlockReaction.BrinstarPermanentSpeedBlock] = PermanentCrumble,
        };
}
