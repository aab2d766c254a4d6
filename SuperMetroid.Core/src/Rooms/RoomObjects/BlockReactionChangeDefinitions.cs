/*
 * Builds a fixed catalog of shared block-reaction definitions for breakable room blocks. Each
 * definition is created once in a static initializer, through a BlockBreakups factory call or, for
 * the grapple blocks, an explicit frame list. The named counts, paces and sounds at the top are
 * the inputs to the factory calls below them. Lookup tables then key the definitions by
 * BombableReaction, SpecialBlockReaction or ShootableReaction, so a caller can pick a change from
 * a block's reaction kind. Static initializers in one declaration run in textual order, so each
 * value must sit below what it reads; a table placed above its definitions would capture nulls.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class BlockReactionChangeDefinitions
{
    /// <summary>
    /// Passed as the first factory argument for all eight contact-crumble definitions; every other
    /// Respawning, Permanent and LastingPermanent call, and both grapple blocks, pass 1 there
    /// instead. It is internal while the other counts are private, so code outside this class reads
    /// it.
    /// </summary>
    internal const int ContactCrumbleDelay = 4;
    /// <summary>
    /// Passed to Respawning for the 1x1 and 2x1 contact crumbles; the 1x2 and 2x2 ones get the 32
    /// below, twice this value.
    /// </summary>
    private const int ContactCrumbleOpenUpdates = 16;
    private const int TallContactCrumbleOpenUpdates = 32;
    /// <summary>
    /// Shared by every respawning shot, super-missile, power-bomb and bomb-block definition, so
    /// changing it changes all of them at once; the contact crumbles use 16 and 32 instead.
    /// </summary>
    private const int ShotBlockOpenUpdates = 384;

    /// <summary>
    /// Only the 1x1 respawning contact crumble uses this pace; its 2x1, 1x2 and 2x2 siblings and
    /// all four permanent crumbles use BlockBreakupPace.Steady.
    /// </summary>
    private static BlockBreakupPace ContactCrumbleSinglePace { get; } = new(8, 6, 4);
    /// <summary>
    /// Used only by PermanentPowerBombBlock; RespawningPowerBombBlock uses Steady, so the two
    /// power-bomb variants are built with different paces.
    /// </summary>
    private static BlockBreakupPace PowerBombBlockPace { get; } = new(3, 2, 1);

    /// <summary>
    /// Each sound pairs an EnemySound with a request priority; three of the four request
    /// BlockCrumble and differ only in priority (WhenIdle, Normal or Low).
    /// </summary>
    private static BlockBreakupSound CrumbleSound { get; } = new(EnemySound.BlockCrumble, SoundRequestPriority.WhenIdle);
    private static BlockBreakupSound SuperMissileBlockSound { get; } = new(EnemySound.BlockCrumble, SoundRequestPriority.Normal);
    /// <summary>
    /// Low priority here, against WhenIdle for CrumbleSound, is the only thing separating a
    /// bomb-reaction crumble sound from the shot and contact crumble sound.
    /// </summary>
    private static BlockBreakupSound ReactionCrumbleSound { get; } = new(EnemySound.BlockCrumble, SoundRequestPriority.Low);
    /// <summary>
    /// This sound and ReactionCrumbleSound are the only difference between the Collision and
    /// Reaction bomb-block definitions below; the Break variants pass null instead.
    /// </summary>
    private static BlockBreakupSound ContactBreakSound { get; } = new(EnemySound.ContactBlockBreak, SoundRequestPriority.Low);

    /// <summary>
    /// The four crumble reveals take only an arrangement; the CrumbleReveal table uses each for
    /// both the respawning and the permanent crumble of that size.
    /// </summary>
    internal static LastingBlockReactionChange CrumbleReveal1x1 { get; } = BlockBreakups.CrumbleReveal(BlockArrangement.Single);
    internal static LastingBlockReactionChange CrumbleReveal2x1 { get; } = BlockBreakups.CrumbleReveal(BlockArrangement.Horizontal);
    internal static LastingBlockReactionChange CrumbleReveal1x2 { get; } = BlockBreakups.CrumbleReveal(BlockArrangement.Vertical);
    internal static LastingBlockReactionChange CrumbleReveal2x2 { get; } = BlockBreakups.CrumbleReveal(BlockArrangement.Square);
    /// <summary>
    /// Both bombed reveals come from BombedRevealObjectDraws.Family and differ only in the draw
    /// picked from it; they go through Reveal rather than CrumbleReveal, and no table in this class
    /// references them.
    /// </summary>
    internal static LastingBlockReactionChange BombedPowerBombBlockReveal { get; } = BlockBreakups.Reveal(BombedRevealObjectDraws.Family.Of(RoomObjectBombedRevealDraw.PowerBomb));
    internal static LastingBlockReactionChange BombedSuperMissileBlockReveal { get; } = BlockBreakups.Reveal(BombedRevealObjectDraws.Family.Of(RoomObjectBombedRevealDraw.SuperMissile));

    /// <summary>
    /// Respawning receives, in order, a first count, an arrangement, a pace, a sound, an open count
    /// and a restore kind. Example: this 1x1 crumble gets 4, Single, the (8, 6, 4) pace,
    /// CrumbleSound, 16 and BlockRestore.ContactCrumble.
    /// </summary>
    internal static BlockReactionChange ContactCrumble1x1Respawning { get; } = BlockBreakups.Respawning(ContactCrumbleDelay, BlockArrangement.Single, ContactCrumbleSinglePace, CrumbleSound, ContactCrumbleOpenUpdates, BlockRestore.ContactCrumble);
    internal static BlockReactionChange ContactCrumble2x1Respawning { get; } = BlockBreakups.Respawning(ContactCrumbleDelay, BlockArrangement.Horizontal, BlockBreakupPace.Steady, CrumbleSound, ContactCrumbleOpenUpdates, BlockRestore.ContactCrumble);
    /// <summary>
    /// The tall arrangements, 1x2 and 2x2, receive TallContactCrumbleOpenUpdates (32) in place of
    /// 16.
    /// </summary>
    internal static BlockReactionChange ContactCrumble1x2Respawning { get; } = BlockBreakups.Respawning(ContactCrumbleDelay, BlockArrangement.Vertical, BlockBreakupPace.Steady, CrumbleSound, TallContactCrumbleOpenUpdates, BlockRestore.ContactCrumble);
    internal static BlockReactionChange ContactCrumble2x2Respawning { get; } = BlockBreakups.Respawning(ContactCrumbleDelay, BlockArrangement.Square, BlockBreakupPace.Steady, CrumbleSound, TallContactCrumbleOpenUpdates, BlockRestore.ContactCrumble);
    /// <summary>
    /// Permanent takes the first four Respawning arguments but no open count or restore kind; all
    /// four permanent crumbles use the Steady pace.
    /// </summary>
    internal static BlockReactionChange ContactCrumble1x1Permanent { get; } = BlockBreakups.Permanent(ContactCrumbleDelay, BlockArrangement.Single, BlockBreakupPace.Steady, CrumbleSound);
    internal static BlockReactionChange ContactCrumble2x1Permanent { get; } = BlockBreakups.Permanent(ContactCrumbleDelay, BlockArrangement.Horizontal, BlockBreakupPace.Steady, CrumbleSound);
    internal static BlockReactionChange ContactCrumble1x2Permanent { get; } = BlockBreakups.Permanent(ContactCrumbleDelay, BlockArrangement.Vertical, BlockBreakupPace.Steady, CrumbleSound);
    internal static BlockReactionChange ContactCrumble2x2Permanent { get; } = BlockBreakups.Permanent(ContactCrumbleDelay, BlockArrangement.Square, BlockBreakupPace.Steady, CrumbleSound);
    /// <summary>
    /// Shot blocks pass 1 where contact crumbles pass ContactCrumbleDelay, and pair the 384 open
    /// count with BlockRestore.ShotBlock.
    /// </summary>
    internal static BlockReactionChange RespawningShotBlock1x1 { get; } = BlockBreakups.Respawning(1, BlockArrangement.Single, BlockBreakupPace.Steady, CrumbleSound, ShotBlockOpenUpdates, BlockRestore.ShotBlock);
    internal static BlockReactionChange RespawningShotBlock2x1 { get; } = BlockBreakups.Respawning(1, BlockArrangement.Horizontal, BlockBreakupPace.Steady, CrumbleSound, ShotBlockOpenUpdates, BlockRestore.ShotBlock);
    internal static BlockReactionChange RespawningShotBlock1x2 { get; } = BlockBreakups.Respawning(1, BlockArrangement.Vertical, BlockBreakupPace.Steady, CrumbleSound, ShotBlockOpenUpdates, BlockRestore.ShotBlock);
    internal static BlockReactionChange RespawningShotBlock2x2 { get; } = BlockBreakups.Respawning(1, BlockArrangement.Square, BlockBreakupPace.Steady, CrumbleSound, ShotBlockOpenUpdates, BlockRestore.ShotBlock);
    /// <summary>
    /// The super-missile and power-bomb respawning blocks are 1x1 only and reuse the shot-block
    /// open count and restore kind. The super-missile one differs from RespawningShotBlock1x1 only
    /// by its Normal-priority sound; the power-bomb one is built from exactly the same arguments as
    /// RespawningShotBlock1x1, as a separate instance.
    /// </summary>
    internal static BlockReactionChange RespawningSuperMissileBlock { get; } = BlockBreakups.Respawning(1, BlockArrangement.Single, BlockBreakupPace.Steady, SuperMissileBlockSound, ShotBlockOpenUpdates, BlockRestore.ShotBlock);
    internal static BlockReactionChange RespawningPowerBombBlock { get; } = BlockBreakups.Respawning(1, BlockArrangement.Single, BlockBreakupPace.Steady, CrumbleSound, ShotBlockOpenUpdates, BlockRestore.ShotBlock);
    /// <summary>
    /// Permanent shot blocks come from LastingPermanent and are typed LastingBlockReactionChange.
    /// The permanent super-missile and power-bomb blocks use Permanent and the plain
    /// BlockReactionChange type, which is why PermanentShot holds the lasting type.
    /// </summary>
    internal static LastingBlockReactionChange PermanentShotBlock1x1 { get; } = BlockBreakups.LastingPermanent(1, BlockArrangement.Single, BlockBreakupPace.Steady, CrumbleSound);
    internal static LastingBlockReactionChange PermanentShotBlock2x1 { get; } = BlockBreakups.LastingPermanent(1, BlockArrangement.Horizontal, BlockBreakupPace.Steady, CrumbleSound);
    internal static LastingBlockReactionChange PermanentShotBlock1x2 { get; } = BlockBreakups.LastingPermanent(1, BlockArrangement.Vertical, BlockBreakupPace.Steady, CrumbleSound);
    internal static LastingBlockReactionChange PermanentShotBlock2x2 { get; } = BlockBreakups.LastingPermanent(1, BlockArrangement.Square, BlockBreakupPace.Steady, CrumbleSound);
    internal static BlockReactionChange PermanentSuperMissileBlock { get; } = BlockBreakups.Permanent(1, BlockArrangement.Single, BlockBreakupPace.Steady, SuperMissileBlockSound);
    internal static BlockReactionChange PermanentPowerBombBlock { get; } = BlockBreakups.Permanent(1, BlockArrangement.Single, PowerBombBlockPace, CrumbleSound);
    /// <summary>
    /// Bomb blocks come in three sound groups per size and mode: Collision with ContactBreakSound,
    /// Reaction with ReactionCrumbleSound, and Break with a null sound. All twelve respawning ones
    /// pair the 384 count with BlockRestore.BombBlock.
    /// </summary>
    internal static BlockReactionChange CollisionBombBlock1x1Respawning { get; } = BlockBreakups.Respawning(1, BlockArrangement.Single, BlockBreakupPace.Steady, ContactBreakSound, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    internal static BlockReactionChange ReactionBombBlock1x1Respawning { get; } = BlockBreakups.Respawning(1, BlockArrangement.Single, BlockBreakupPace.Steady, ReactionCrumbleSound, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    /// <summary>
    /// Passes null as the sound; the BombBreak table hands out these null-sound variants.
    /// </summary>
    internal static BlockReactionChange BombBlock1x1RespawningBreak { get; } = BlockBreakups.Respawning(1, BlockArrangement.Single, BlockBreakupPace.Steady, null, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    internal static BlockReactionChange CollisionBombBlock2x1Respawning { get; } = BlockBreakups.Respawning(1, BlockArrangement.Horizontal, BlockBreakupPace.Steady, ContactBreakSound, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    internal static BlockReactionChange ReactionBombBlock2x1Respawning { get; } = BlockBreakups.Respawning(1, BlockArrangement.Horizontal, BlockBreakupPace.Steady, ReactionCrumbleSound, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    internal static BlockReactionChange BombBlock2x1RespawningBreak { get; } = BlockBreakups.Respawning(1, BlockArrangement.Horizontal, BlockBreakupPace.Steady, null, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    internal static BlockReactionChange CollisionBombBlock1x2Respawning { get; } = BlockBreakups.Respawning(1, BlockArrangement.Vertical, BlockBreakupPace.Steady, ContactBreakSound, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    internal static BlockReactionChange ReactionBombBlock1x2Respawning { get; } = BlockBreakups.Respawning(1, BlockArrangement.Vertical, BlockBreakupPace.Steady, ReactionCrumbleSound, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    internal static BlockReactionChange BombBlock1x2RespawningBreak { get; } = BlockBreakups.Respawning(1, BlockArrangement.Vertical, BlockBreakupPace.Steady, null, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    internal static BlockReactionChange CollisionBombBlock2x2Respawning { get; } = BlockBreakups.Respawning(1, BlockArrangement.Square, BlockBreakupPace.Steady, ContactBreakSound, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    internal static BlockReactionChange ReactionBombBlock2x2Respawning { get; } = BlockBreakups.Respawning(1, BlockArrangement.Square, BlockBreakupPace.Steady, ReactionCrumbleSound, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    internal static BlockReactionChange BombBlock2x2RespawningBreak { get; } = BlockBreakups.Respawning(1, BlockArrangement.Square, BlockBreakupPace.Steady, null, ShotBlockOpenUpdates, BlockRestore.BombBlock);
    /// <summary>
    /// The permanent bomb blocks mirror the twelve respawning ones above, without the open count
    /// and restore kind, and use the same Collision, Reaction and null sounds.
    /// </summary>
    internal static BlockReactionChange CollisionBombBlock1x1Permanent { get; } = BlockBreakups.Permanent(1, BlockArrangement.Single, BlockBreakupPace.Steady, ContactBreakSound);
    internal static BlockReactionChange ReactionBombBlock1x1Permanent { get; } = BlockBreakups.Permanent(1, BlockArrangement.Single, BlockBreakupPace.Steady, ReactionCrumbleSound);
    internal static BlockReactionChange BombBlock1x1PermanentBreak { get; } = BlockBreakups.Permanent(1, BlockArrangement.Single, BlockBreakupPace.Steady, null);
    internal static BlockReactionChange CollisionBombBlock2x1Permanent { get; } = BlockBreakups.Permanent(1, BlockArrangement.Horizontal, BlockBreakupPace.Steady, ContactBreakSound);
    internal static BlockReactionChange ReactionBombBlock2x1Permanent { get; } = BlockBreakups.Permanent(1, BlockArrangement.Horizontal, BlockBreakupPace.Steady, ReactionCrumbleSound);
    internal static BlockReactionChange BombBlock2x1PermanentBreak { get; } = BlockBreakups.Permanent(1, BlockArrangement.Horizontal, BlockBreakupPace.Steady, null);
    internal static BlockReactionChange CollisionBombBlock1x2Permanent { get; } = BlockBreakups.Permanent(1, BlockArrangement.Vertical, BlockBreakupPace.Steady, ContactBreakSound);
    internal static BlockReactionChange ReactionBombBlock1x2Permanent { get; } = BlockBreakups.Permanent(1, BlockArrangement.Vertical, BlockBreakupPace.Steady, ReactionCrumbleSound);
    internal static BlockReactionChange BombBlock1x2PermanentBreak { get; } = BlockBreakups.Permanent(1, BlockArrangement.Vertical, BlockBreakupPace.Steady, null);
    internal static BlockReactionChange CollisionBombBlock2x2Permanent { get; } = BlockBreakups.Permanent(1, BlockArrangement.Square, BlockBreakupPace.Steady, ContactBreakSound);
    internal static BlockReactionChange ReactionBombBlock2x2Permanent { get; } = BlockBreakups.Permanent(1, BlockArrangement.Square, BlockBreakupPace.Steady, ReactionCrumbleSound);
    internal static BlockReactionChange BombBlock2x2PermanentBreak { get; } = BlockBreakups.Permanent(1, BlockArrangement.Square, BlockBreakupPace.Steady, null);

    /// <summary>
    /// Built from explicit frames instead of a BlockBreakups factory, with the same first argument
    /// 1 as the shot and bomb blocks. Each frame names a grapple draw, a count and an optional
    /// sound; only the first Rock frame requests BlockCrumble, at Normal priority. The counts sum
    /// to 240 + 4 + 4 + 4 + 6 + 4 + 4 + 4 = 270 before the list ends on
    /// BlockReactionFrame.RestoredBlock, and after Blank the frames replay Dust, Pieces and Rock in
    /// reverse.
    /// </summary>
    internal static BlockReactionChange RespawningBreakableGrappleBlock { get; } = new(1,
        [
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Intact), 60 * 4, null),
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Rock), 4, EnemySound.BlockCrumble) { SoundPriority = SoundRequestPriority.Normal },
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Pieces), 4, null),
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Dust), 4, null),
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Blank), 6, null),
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Dust), 4, null),
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Pieces), 4, null),
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Rock), 4, null),
            BlockReactionFrame.RestoredBlock
        ]);

    /// <summary>
    /// Opens with the same four draws and sound as the respawning grapple block, but its Intact
    /// count is 60 * 2 = 120 instead of 240, so the counts sum to 120 + 4 + 4 + 4 + 1 = 133. The
    /// list stops on Blank, with no reversed frames and no RestoredBlock entry.
    /// </summary>
    internal static BlockReactionChange PermanentBreakableGrappleBlock { get; } = new(1,
        [
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Intact), 60 * 2, null),
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Rock), 4, EnemySound.BlockCrumble) { SoundPriority = SoundRequestPriority.Normal },
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Pieces), 4, null),
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Dust), 4, null),
            new BlockReactionFrame(GrappleBlockObjectDraws.Family.Of(GrappleBlockDraw.Blank), 1, null)
        ]);

    /// <summary>
    /// Maps each of the eight respawning and permanent bombable sizes to its Collision definition.
    /// ReactionBomb and BombBreak use the same keys and differ only in which sound group they
    /// return. Looking up any BombableReaction value not listed finds no entry.
    /// </summary>
    internal static IReadOnlyDictionary<BombableReaction, BlockReactionChange> CollisionBomb { get; } = new Dictionary<BombableReaction, BlockReactionChange>
    {
        [BombableReaction.RespawningBreak1x1] = CollisionBombBlock1x1Respawning,
        [BombableReaction.RespawningBreak2x1] = CollisionBombBlock2x1Respawning,
        [BombableReaction.RespawningBreak1x2] = CollisionBombBlock1x2Respawning,
        [BombableReaction.RespawningBreak2x2] = CollisionBombBlock2x2Respawning,
        [BombableReaction.PermanentBreak1x1] = CollisionBombBlock1x1Permanent,
        [BombableReaction.PermanentBreak2x1] = CollisionBombBlock2x1Permanent,
        [BombableReaction.PermanentBreak1x2] = CollisionBombBlock1x2Permanent,
        [BombableReaction.PermanentBreak2x2] = CollisionBombBlock2x2Permanent
    };

    internal static IReadOnlyDictionary<BombableReaction, BlockReactionChange> ReactionBomb { get; } = new Dictionary<BombableReaction, BlockReactionChange>
    {
        [BombableReaction.RespawningBreak1x1] = ReactionBombBlock1x1Respawning,
        [BombableReaction.RespawningBreak2x1] = ReactionBombBlock2x1Respawning,
        [BombableReaction.RespawningBreak1x2] = ReactionBombBlock1x2Respawning,
        [BombableReaction.RespawningBreak2x2] = ReactionBombBlock2x2Respawning,
        [BombableReaction.PermanentBreak1x1] = ReactionBombBlock1x1Permanent,
        [BombableReaction.PermanentBreak2x1] = ReactionBombBlock2x1Permanent,
        [BombableReaction.PermanentBreak1x2] = ReactionBombBlock1x2Permanent,
        [BombableReaction.PermanentBreak2x2] = ReactionBombBlock2x2Permanent
    };

    /// <summary>
    /// Returns the variants whose definitions carry no sound of their own.
    /// </summary>
    internal static IReadOnlyDictionary<BombableReaction, BlockReactionChange> BombBreak { get; } = new Dictionary<BombableReaction, BlockReactionChange>
    {
        [BombableReaction.RespawningBreak1x1] = BombBlock1x1RespawningBreak,
        [BombableReaction.RespawningBreak2x1] = BombBlock2x1RespawningBreak,
        [BombableReaction.RespawningBreak1x2] = BombBlock1x2RespawningBreak,
        [BombableReaction.RespawningBreak2x2] = BombBlock2x2RespawningBreak,
        [BombableReaction.PermanentBreak1x1] = BombBlock1x1PermanentBreak,
        [BombableReaction.PermanentBreak2x1] = BombBlock2x1PermanentBreak,
        [BombableReaction.PermanentBreak1x2] = BombBlock1x2PermanentBreak,
        [BombableReaction.PermanentBreak2x2] = BombBlock2x2PermanentBreak
    };

    /// <summary>
    /// Respawning and permanent keys of the same size share one reveal instance; for example,
    /// RespawningCrumble2x1 and PermanentCrumble2x1 both yield CrumbleReveal2x1, so the reveal does
    /// not depend on whether the crumble respawns.
    /// </summary>
    internal static IReadOnlyDictionary<SpecialBlockReaction, LastingBlockReactionChange> CrumbleReveal { get; } = new Dictionary<SpecialBlockReaction, LastingBlockReactionChange>
    {
        [SpecialBlockReaction.RespawningCrumble1x1] = CrumbleReveal1x1,
        [SpecialBlockReaction.RespawningCrumble2x1] = CrumbleReveal2x1,
        [SpecialBlockReaction.RespawningCrumble1x2] = CrumbleReveal1x2,
        [SpecialBlockReaction.RespawningCrumble2x2] = CrumbleReveal2x2,
        [SpecialBlockReaction.PermanentCrumble1x1] = CrumbleReveal1x1,
        [SpecialBlockReaction.PermanentCrumble2x1] = CrumbleReveal2x1,
        [SpecialBlockReaction.PermanentCrumble1x2] = CrumbleReveal1x2,
        [SpecialBlockReaction.PermanentCrumble2x2] = CrumbleReveal2x2
    };

    /// <summary>
    /// Only the four respawning shootable keys are present, so a permanent key looked up here finds
    /// nothing and belongs in PermanentShot. The super-missile and power-bomb definitions are in
    /// neither table.
    /// </summary>
    internal static IReadOnlyDictionary<ShootableReaction, BlockReactionChange> RespawningShot { get; } = new Dictionary<ShootableReaction, BlockReactionChange>
    {
        [ShootableReaction.RespawningBreak1x1] = RespawningShotBlock1x1,
        [ShootableReaction.RespawningBreak2x1] = RespawningShotBlock2x1,
        [ShootableReaction.RespawningBreak1x2] = RespawningShotBlock1x2,
        [ShootableReaction.RespawningBreak2x2] = RespawningShotBlock2x2
    };

    /// <summary>
    /// Holds only the four permanent shootable keys, each mapped to the lasting type that
    /// LastingPermanent builds.
    /// </summary>
    internal static IReadOnlyDictionary<ShootableReaction, LastingBlockReactionChange> PermanentShot { get; } = new Dictionary<ShootableReaction, LastingBlockReactionChange>
    {
        [ShootableReaction.PermanentBreak1x1] = PermanentShotBlock1x1,
        [ShootableReaction.PermanentBreak2x1] = PermanentShotBlock2x1,
        [ShootableReaction.PermanentBreak1x2] = PermanentShotBlock1x2,
        [ShootableReaction.PermanentBreak2x2] = PermanentShotBlock2x2
    };
}
