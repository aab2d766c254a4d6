/*
 * Static lookup tables that tie Samus projectile families to the block reaction changes they
 * cause. WeaponShotBlock groups four things for a shootable block: its parent setup block, the
 * change applied when it breaks, the lasting change applied when it is revealed, and what each
 * weapon family does to it. WeaponShotBlocks selects one such group per ShotBlockReaction. The
 * power-bomb and super-missile groups reuse the weapon maps declared above them, so those maps
 * must be initialized first.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial record WeaponShotBlock(
    RoomObjectSetupBlock Parent,
    BlockReactionChange Break,
    LastingBlockReactionChange Reveal,
    IReadOnlyDictionary<SamusProjectileFamily, ShotBlockWeaponEffect> Weapons);

internal static partial class WeaponBlockReactionDefinitions
{
    /// <summary>
    /// Gives each bomb family its own table from BombableReaction to block change. Only Bomb and
    /// PowerBomb have entries here, so any other family is simply absent.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusProjectileFamily, IReadOnlyDictionary<BombableReaction, BlockReactionChange>> BombedBlockBreaks = new Dictionary<SamusProjectileFamily, IReadOnlyDictionary<BombableReaction, BlockReactionChange>>
    {
        [SamusProjectileFamily.Bomb] = BlockReactionChangeDefinitions.BombBreak,
        [SamusProjectileFamily.PowerBomb] = BlockReactionChangeDefinitions.ReactionBomb,
    };

    /// <summary>
    /// PowerBomb is stored as an explicit false, so an absent family and a false entry are
    /// different results for a caller.
    /// </summary>
    internal static readonly IReadOnlyDictionary<SamusProjectileFamily, bool> SetsOffSpecialBlocks = new Dictionary<SamusProjectileFamily, bool>
    {
        [SamusProjectileFamily.Bomb] = true,
        [SamusProjectileFamily.PowerBomb] = false,
    };

    /// <summary>
    /// Here a PowerBomb breaks the block, while an ordinary Bomb only shows the reveal. The
    /// respawning and permanent power-bomb entries share this same map.
    /// </summary>
    private static readonly IReadOnlyDictionary<SamusProjectileFamily, ShotBlockWeaponEffect> PowerBombBlockWeapons = new Dictionary<SamusProjectileFamily, ShotBlockWeaponEffect>
    {
        [SamusProjectileFamily.PowerBomb] = ShotBlockWeaponEffect.Breaks,
        [SamusProjectileFamily.Bomb] = ShotBlockWeaponEffect.ShowsReveal,
    };

    /// <summary>
    /// Same shape as the power-bomb map, but SuperMissile is the family that breaks the block. Bomb
    /// still only shows the reveal.
    /// </summary>
    private static readonly IReadOnlyDictionary<SamusProjectileFamily, ShotBlockWeaponEffect> SuperMissileBlockWeapons = new Dictionary<SamusProjectileFamily, ShotBlockWeaponEffect>
    {
        [SamusProjectileFamily.SuperMissile] = ShotBlockWeaponEffect.Breaks,
        [SamusProjectileFamily.Bomb] = ShotBlockWeaponEffect.ShowsReveal,
    };

    /// <summary>
    /// Two entries per block type share the parent, reveal and weapon map. They differ only in the
    /// break change, which is either respawning or permanent.
    /// </summary>
    internal static readonly IReadOnlyDictionary<ShotBlockReaction, WeaponShotBlock> WeaponShotBlocks = new Dictionary<ShotBlockReaction, WeaponShotBlock>
    {
        [ShotBlockReaction.RespawningPowerBombBreak] = new(
            RoomObjectSetupBlock.PowerBombBlockParent,
            BlockReactionChangeDefinitions.RespawningPowerBombBlock,
            BlockReactionChangeDefinitions.BombedPowerBombBlockReveal,
            PowerBombBlockWeapons),
        [ShotBlockReaction.PermanentPowerBombBreak] = new(
            RoomObjectSetupBlock.PowerBombBlockParent,
            BlockReactionChangeDefinitions.PermanentPowerBombBlock,
            BlockReactionChangeDefinitions.BombedPowerBombBlockReveal,
            PowerBombBlockWeapons),
        [ShotBlockReaction.RespawningSuperMissileBreak] = new(
            RoomObjectSetupBlock.SuperMissileBlockParent,
            BlockReactionChangeDefinitions.RespawningSuperMissileBlock,
            BlockReactionChangeDefinitions.BombedSuperMissileBlockReveal,
            SuperMissileBlockWeapons),
        [ShotBlockReaction.PermanentSuperMissileBreak] = new(
            RoomObjectSetupBlock.SuperMissileBlockParent,
            BlockReactionChangeDefinitions.PermanentSuperMissileBlock,
            BlockReactionChangeDefinitions.BombedSuperMissileBlockReveal,
            SuperMissileBlockWeapons),
    };
}
