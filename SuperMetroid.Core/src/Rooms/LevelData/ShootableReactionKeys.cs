/*
 * Gives each shootable reaction a text key and a fixed listing order, kept in two parallel tables.
 * Installed pairs each of the 31 reactions with a string spelled exactly like its enum member and
 * hands that mapping to InstalledKeys. ListedOrder names the same 31 reactions in the same
 * sequence. The key set is wider than ShotBlockReactionDefinitions.Handled, which has 16 entries.
 * Door caps, gate triggers, the resident-object and collectible triggers and AnimalEscape get a
 * key here but have no ShotBlock behavior.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Rooms.LevelData;

internal static partial class ShootableReactionKeys
{
    /// <summary>
    /// The indexer-style initializer assigns entries one by one, so a repeated reaction would
    /// silently overwrite the earlier string instead of throwing. Each string must match its enum
    /// member's spelling, so renaming a member means editing its key by hand. When adding a
    /// reaction, also append it to ListedOrder so the two tables keep the same members.
    /// </summary>
    internal static InstalledKeys<ShootableReaction> Installed { get; } = new(new Dictionary<ShootableReaction, string>
    {
        [ShootableReaction.RespawningBreak1x1] = "RespawningBreak1x1",
        [ShootableReaction.RespawningBreak2x1] = "RespawningBreak2x1",
        [ShootableReaction.RespawningBreak1x2] = "RespawningBreak1x2",
        [ShootableReaction.RespawningBreak2x2] = "RespawningBreak2x2",
        [ShootableReaction.PermanentBreak1x1] = "PermanentBreak1x1",
        [ShootableReaction.PermanentBreak2x1] = "PermanentBreak2x1",
        [ShootableReaction.PermanentBreak1x2] = "PermanentBreak1x2",
        [ShootableReaction.PermanentBreak2x2] = "PermanentBreak2x2",
        [ShootableReaction.RespawningPowerBombBlock] = "RespawningPowerBombBlock",
        [ShootableReaction.PermanentPowerBombBlock] = "PermanentPowerBombBlock",
        [ShootableReaction.RespawningSuperMissileBlock] = "RespawningSuperMissileBlock",
        [ShootableReaction.PermanentSuperMissileBlock] = "PermanentSuperMissileBlock",
        [ShootableReaction.Nothing] = "Nothing",
        [ShootableReaction.CollisionProbe] = "CollisionProbe",
        [ShootableReaction.IgnoresShots] = "IgnoresShots",
        [ShootableReaction.BlueDoorCapLeft] = "BlueDoorCapLeft",
        [ShootableReaction.BlueDoorCapRight] = "BlueDoorCapRight",
        [ShootableReaction.BlueDoorCapUp] = "BlueDoorCapUp",
        [ShootableReaction.BlueDoorCapDown] = "BlueDoorCapDown",
        [ShootableReaction.ResidentObjectTrigger] = "ResidentObjectTrigger",
        [ShootableReaction.CollectibleTrigger] = "CollectibleTrigger",
        [ShootableReaction.GateTriggerBlueLeft] = "GateTriggerBlueLeft",
        [ShootableReaction.GateTriggerBlueRight] = "GateTriggerBlueRight",
        [ShootableReaction.GateTriggerRedLeft] = "GateTriggerRedLeft",
        [ShootableReaction.GateTriggerRedRight] = "GateTriggerRedRight",
        [ShootableReaction.GateTriggerGreenLeft] = "GateTriggerGreenLeft",
        [ShootableReaction.GateTriggerGreenRight] = "GateTriggerGreenRight",
        [ShootableReaction.GateTriggerYellowLeft] = "GateTriggerYellowLeft",
        [ShootableReaction.GateTriggerYellowRight] = "GateTriggerYellowRight",
        [ShootableReaction.AnimalEscape] = "AnimalEscape",
        [ShootableReaction.NothingWhenSolid] = "NothingWhenSolid"
    });

    /// <summary>
    /// Dictionary enumeration order is not guaranteed, so this list holds the sequence explicitly.
    /// It mirrors Installed entry for entry, from RespawningBreak1x1 through NothingWhenSolid, and
    /// nothing here checks that the two agree.
    /// </summary>
    internal static IReadOnlyList<ShootableReaction> ListedOrder { get; } =
    [
        ShootableReaction.RespawningBreak1x1, ShootableReaction.RespawningBreak2x1,
        ShootableReaction.RespawningBreak1x2, ShootableReaction.RespawningBreak2x2,
        ShootableReaction.PermanentBreak1x1, ShootableReaction.PermanentBreak2x1,
        ShootableReaction.PermanentBreak1x2, ShootableReaction.PermanentBreak2x2,
        ShootableReaction.RespawningPowerBombBlock, ShootableReaction.PermanentPowerBombBlock,
        ShootableReaction.RespawningSuperMissileBlock, ShootableReaction.PermanentSuperMissileBlock,
        ShootableReaction.Nothing, ShootableReaction.CollisionProbe,
        ShootableReaction.IgnoresShots, ShootableReaction.BlueDoorCapLeft,
        ShootableReaction.BlueDoorCapRight, ShootableReaction.BlueDoorCapUp,
        ShootableReaction.BlueDoorCapDown, ShootableReaction.ResidentObjectTrigger,
        ShootableReaction.CollectibleTrigger, ShootableReaction.GateTriggerBlueLeft,
        ShootableReaction.GateTriggerBlueRight, ShootableReaction.GateTriggerRedLeft,
        ShootableReaction.GateTriggerRedRight, ShootableReaction.GateTriggerGreenLeft,
        ShootableReaction.GateTriggerGreenRight, ShootableReaction.GateTriggerYellowLeft,
        ShootableReaction.GateTriggerYellowRight, ShootableReaction.AnimalEscape,
        ShootableReaction.NothingWhenSolid
    ];
}
