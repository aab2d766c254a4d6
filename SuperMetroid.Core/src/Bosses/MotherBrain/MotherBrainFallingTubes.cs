/*
 * Turns one tube piece into a room enemy placement, using the piece's position and body from the
 * population tables.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainFallingTubes
{
    internal static RoomEnemyPlacement Get(MotherBrainTubePiece piece)
    {
        Position16<RoomPixels> position =
            MotherBrainFallingTubePopulationDefinitions.Positions[piece];
        var def = MotherBrainFallingTubePopulationDefinitions.Bodies[piece];
        // Every piece gets the same enemy id and is solid to Samus. Only a body with
        // KeepsUpdatingOffScreen (Main, in the table) adds UpdatesOffScreen to Live.
        return new RoomEnemyPlacement(
            EnemyDefinitionId.MotherBrainTubes,
            EnemyPlacing.At(position),
            EnemyContact.SolidToSamus,
            def.KeepsUpdatingOffScreen
                ? EnemyProcessing.Live | EnemyProcessing.UpdatesOffScreen
                : EnemyProcessing.Live,
            EnemyPresence.None,
            false,
            new MotherBrainTubeSpawnSettings(piece));
    }
}
