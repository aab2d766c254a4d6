/*
 * Maps each gameplay message to its one-based native message number. It also converts that number
 * into a zero-based definition entry. DefinitionEntry reads through Numbers, so a message that is
 * not listed there cannot produce an entry.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class GameplayMessageNumbers
{
    /// <summary>
    /// Message numbers start at 1, so entries are zero-based. For example, EnergyTank 1 gives
    /// entry 0 and GunshipSaveConfirmation 28 gives entry 27.
    /// </summary>
    internal static int DefinitionEntry(GameplayMessageId id) =>
        Numbers.Word(id) - 1;

    /// <summary>
    /// Numbers run from 1 to 26 and then jump to 28. No id maps to 27, so definition entry 26 is
    /// never produced. Because the initializer is indexer-style, a repeated id would keep only the
    /// last number assigned to it.
    /// </summary>
    internal static readonly NativeWordIdentities<GameplayMessageId> Numbers = new(
        new Dictionary<GameplayMessageId, ushort>
        {
            [GameplayMessageId.EnergyTank] = 1,
            [GameplayMessageId.MissileTank] = 2,
            [GameplayMessageId.SuperMissileTank] = 3,
            [GameplayMessageId.PowerBombTank] = 4,
            [GameplayMessageId.GrappleBeam] = 5,
            [GameplayMessageId.XrayScope] = 6,
            [GameplayMessageId.VariaSuit] = 7,
            [GameplayMessageId.SpringBall] = 8,
            [GameplayMessageId.MorphBall] = 9,
            [GameplayMessageId.ScrewAttack] = 10,
            [GameplayMessageId.HiJumpBoots] = 11,
            [GameplayMessageId.SpaceJump] = 12,
            [GameplayMessageId.SpeedBooster] = 13,
            [GameplayMessageId.ChargeBeam] = 14,
            [GameplayMessageId.IceBeam] = 15,
            [GameplayMessageId.WaveBeam] = 16,
            [GameplayMessageId.SpazerBeam] = 17,
            [GameplayMessageId.PlasmaBeam] = 18,
            [GameplayMessageId.Bombs] = 19,
            [GameplayMessageId.MapDataAccessCompleted] = 20,
            [GameplayMessageId.EnergyRechargeCompleted] = 21,
            [GameplayMessageId.MissileRechargeCompleted] = 22,
            [GameplayMessageId.SaveConfirmation] = 23,
            [GameplayMessageId.SaveCompleted] = 24,
            [GameplayMessageId.ReserveTank] = 25,
            [GameplayMessageId.GravitySuit] = 26,
            [GameplayMessageId.GunshipSaveConfirmation] = 28,
        });
}
