using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Enemies.Chozo;

/// <summary>
/// The room objects and terrain changes a chozo statue can make.
/// </summary>
internal static partial class ChozoStatueObjectDefinitions
{
    /// <summary>The statue's hand lowered in the cleared Lower Norfair room.</summary>
    internal static RoomObjectDraw LoweredHand =>
        ChozoStatueDraws.Family.Of(ChozoStatueDraw.LowerNorfairClearedHand);

    /// <summary>
    /// The Wrecked Ship statues are made already standing.
    /// </summary>
    internal static TerrainChange WreckedShipHand => TerrainChange.MadeAtSpawn;

    /// <summary>
    /// Exposing the slope behind the statue. Drawn once.
    /// </summary>
    internal static TerrainChange ClearSlopeAccess { get; } = TerrainChange.DrawnOnce(
        ChozoStatueDraws.Family.Of(ChozoStatueDraw.ClearSlopeAccess));

    /// <summary>Walling the slope behind the statue.</summary>
    internal static TerrainChange BlockSlopeAccess { get; } = TerrainChange.DrawnOnce(
        ChozoStatueDraws.Family.Of(ChozoStatueDraw.BlockSlopeAccess));

    /// <summary>
    /// A single block breaking up, without a sound routine.
    /// </summary>
    internal static TerrainChange CrumblePlug { get; } =
        ScriptedTerrainChangeDefinitions.SingleBlockBreakup(
            soundRoutine: null,
            SoundRequestPriority.Normal);
}
