/*
 * Pairs each of the six message-drawing routines with the 16-bit word that identifies it natively.
 * The words carry no bank part.
 */
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Hud;

namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class GameplayMessageRoutineWords
{
    /// <summary>
    /// The setup and patch words sit close together, so the words are compared exactly and never
    /// treated as ranges.
    /// </summary>
    internal static readonly NativeWordIdentities<GameplayMessageRoutine> Routines = new(
        new Dictionary<GameplayMessageRoutine, ushort>
        {
            [GameplayMessageRoutine.DrawLargeTilemap] = 0x825A,
            [GameplayMessageRoutine.DrawSmallTilemap] = 0x8289,
            [GameplayMessageRoutine.PatchShootButton] = 0x83C5,
            [GameplayMessageRoutine.PatchRunButton] = 0x83CC,
            [GameplayMessageRoutine.SetupSmall] = 0x8436,
            [GameplayMessageRoutine.SetupLarge] = 0x8441,
        });
}
