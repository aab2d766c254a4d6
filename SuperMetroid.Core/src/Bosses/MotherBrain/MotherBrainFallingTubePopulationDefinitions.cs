/*
 * Holds two tables keyed by tube piece: where each piece is placed in the room, in room pixels,
 * and the body each piece falls with. Both tables have the same five keys.
 * MotherBrainFallingTubes.Get reads both tables by indexer, so a piece added to only one of them
 * fails there.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainFallingTubePopulationDefinitions
{
    /// <summary>
    /// The pieces are placed symmetrically about x = 128, where Main sits. The outer pair is 32
    /// pixels to each side (96 and 160). The middle pair is 24 pixels to each side (104 and 152).
    /// </summary>
    internal static readonly IReadOnlyDictionary<MotherBrainTubePiece, Position16<RoomPixels>> Positions =
        new Dictionary<MotherBrainTubePiece, Position16<RoomPixels>>
        {
            [MotherBrainTubePiece.BottomLeft] = new(96, 179),
            [MotherBrainTubePiece.BottomRight] = new(160, 179),
            [MotherBrainTubePiece.BottomMiddleLeft] = new(104, 187),
            [MotherBrainTubePiece.BottomMiddleRight] = new(152, 187),
            [MotherBrainTubePiece.Main] = new(128, 167)
        };

    /// <summary>
    /// Only Main sets FallWaitUpdates (0x21, which is 33) and KeepsUpdatingOffScreen. The other
    /// four pieces keep the defaults, null and false.
    /// </summary>
    internal static readonly IReadOnlyDictionary<MotherBrainTubePiece, MotherBrainFallingTubeDefinition> Bodies =
        new Dictionary<MotherBrainTubePiece, MotherBrainFallingTubeDefinition>
        {
            [MotherBrainTubePiece.BottomLeft] = new(new Extent16<RoomPixels>(16, 32), 248),
            [MotherBrainTubePiece.BottomRight] = new(new Extent16<RoomPixels>(16, 32), 248),
            [MotherBrainTubePiece.BottomMiddleLeft] = new(new Extent16<RoomPixels>(8, 24), 240),
            [MotherBrainTubePiece.BottomMiddleRight] = new(new Extent16<RoomPixels>(8, 24), 240),
            [MotherBrainTubePiece.Main] = new(
                new Extent16<RoomPixels>(16, 32),
                246,
                0x21,
                true)
        };
}
