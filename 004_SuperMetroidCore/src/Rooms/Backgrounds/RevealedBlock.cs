using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>What a revealed block draws: a cell picture, and how it is arranged.</summary>
public readonly partial record struct RevealedBlock(RoomCellPicture Picture, RevealedBlockArrangement Arrangement);

/// <summary>How a revealed block's picture is arranged.</summary>
public enum RevealedBlockArrangement : byte
{
    /// <summary>
    /// AsDefined is zero, so a default RevealedBlock uses it.
    /// </summary>
    AsDefined,

    MirroredHorizontally,

    MirroredVertically,

    MirroredBoth,
}
