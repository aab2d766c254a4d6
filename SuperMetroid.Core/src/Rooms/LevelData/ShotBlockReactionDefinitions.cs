using System.Collections.Generic;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Provides definitions for shootable Reactions and their ShotBlock behavior.
/// </summary>
public static partial class ShotBlockReactionDefinitions
{
    /// <summary>
    /// Gets the ShotBlock behavior produced by each currently modeled standard shootable
    /// reaction.
    /// </summary>
    public static readonly IReadOnlyDictionary<ShootableReaction, ShotBlockReaction> Handled =
        new Dictionary<ShootableReaction, ShotBlockReaction>
        {
            [ShootableReaction.RespawningBreak1x1] = ShotBlockReaction.RespawningBreak,
            [ShootableReaction.RespawningBreak2x1] = ShotBlockReaction.RespawningBreak,
            [ShootableReaction.RespawningBreak1x2] = ShotBlockReaction.RespawningBreak,
            [ShootableReaction.RespawningBreak2x2] = ShotBlockReaction.RespawningBreak,
            [ShootableReaction.PermanentBreak1x1] = ShotBlockReaction.PermanentBreak,
            [ShootableReaction.PermanentBreak2x1] = ShotBlockReaction.PermanentBreak,
            [ShootableReaction.PermanentBreak1x2] = ShotBlockReaction.PermanentBreak,
            [ShootableReaction.PermanentBreak2x2] = ShotBlockReaction.PermanentBreak,
            [ShootableReaction.RespawningPowerBombBlock] =
                ShotBlockReaction.RespawningPowerBombBreak,
            [ShootableReaction.PermanentPowerBombBlock] =
                ShotBlockReaction.PermanentPowerBombBreak,
            [ShootableReaction.RespawningSuperMissileBlock] =
                ShotBlockReaction.RespawningSuperMissileBreak,
            [ShootableReaction.PermanentSuperMissileBlock] =
                ShotBlockReaction.PermanentSuperMissileBreak,
            [ShootableReaction.Nothing] = ShotBlockReaction.Nothing,
            [ShootableReaction.CollisionProbe] = ShotBlockReaction.CollisionProbe,
            [ShootableReaction.IgnoresShots] = ShotBlockReaction.Nothing,
            [ShootableReaction.NothingWhenSolid] = ShotBlockReaction.Nothing
        };

    /// <summary>
    /// Gets the handled reactions that may be produced by shots and beams.
    /// </summary>
    public static readonly IReadOnlySet<ShootableReaction> WeaponReactions =
        new HashSet<ShootableReaction>
        {
            ShootableReaction.RespawningBreak1x1,
            ShootableReaction.RespawningBreak2x1,
            ShootableReaction.RespawningBreak1x2,
            ShootableReaction.RespawningBreak2x2,
            ShootableReaction.PermanentBreak1x1,
            ShootableReaction.PermanentBreak2x1,
            ShootableReaction.PermanentBreak1x2,
            ShootableReaction.PermanentBreak2x2,
            ShootableReaction.RespawningPowerBombBlock,
            ShootableReaction.PermanentPowerBombBlock,
            ShootableReaction.RespawningSuperMissileBlock,
            ShootableReaction.PermanentSuperMissileBlock,
            ShootableReaction.Nothing
        };

    /// <summary>
    /// Gets handled reactions whose ShotBlock body only appears behind a solid foreground
    /// block.
    /// </summary>
    public static readonly IReadOnlySet<ShootableReaction> SolidBlockOnlyReactions =
        new HashSet<ShootableReaction>
        {
            ShootableReaction.NothingWhenSolid
        };
}
