using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class GameplayMessageNumbers
{
    /// <summary>
    /// Message numbers start at 1, so entries are zero-based. For example, MissileDataRoom 1 gives
    /// entry 0 and ChargeBeamBInstructions 28 gives entry 27.
    /// </summary>
    internal static int DefinitionEntry(GameplayMessageId id) =>
        Numbers.Word(id) - 1;

    /// <summary>
    /// Numbers run 1 to 26, then 28. No id uses 27, so entry 26 has no name.
    /// </summary>
    internal static readonly NativeWordIdentities<GameplayMessageId> Numbers = new(
        new Dictionary<GameplayMessageId, ushort>
        {
            [GameplayMessageId.MissileDataRoom] = 1,
            [GameplayMessageId.SaveStationEngaged] = 2,
            [GameplayMessageId.EnergyStationEngaged] = 3,
            [GameplayMessageId.MissileStationEngaged] = 4,
            [GameplayMessageId.SaveReminder] = 5,
            [GameplayMessageId.MissileTankFound] = 6,
            [GameplayMessageId.SuperMissileTankFound] = 7,
            [GameplayMessageId.EnergyTankFound] = 8,
            [GameplayMessageId.ReserveTankFound] = 9,
            [GameplayMessageId.UnloadingMapStations] = 10,
            [GameplayMessageId.WreckedShipMode] = 11,
            [GameplayMessageId.MapStationActivation] = 12,
            [GameplayMessageId.ControllerCalibrationTitle] = 13,
            [GameplayMessageId.ControllerCalibrationPrompt1] = 14,
            [GameplayMessageId.ControllerCalibrationPrompt2] = 15,
            [GameplayMessageId.ControllerCalibrationPrompt3] = 16,
            [GameplayMessageId.ControllerCalibrationPrompt4] = 17,
            [GameplayMessageId.BombTorizoAwakened] = 18,
            [GameplayMessageId.BombTorizoQuestionMark] = 19,
            [GameplayMessageId.ItemFound] = 20,
            [GameplayMessageId.ChargeBeamTutorial1] = 21,
            [GameplayMessageId.ChargeBeamDataRoom1] = 22,
            [GameplayMessageId.ChargeBeamTutorial2] = 23,
            [GameplayMessageId.ChargeBeamDataRoom2] = 24,
            [GameplayMessageId.ChargeBeamDataRoom3] = 25,
            [GameplayMessageId.ChargeBeamItemFound] = 26,
            [GameplayMessageId.ChargeBeamBInstructions] = 28,
        });
}
