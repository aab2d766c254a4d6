using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>What a revealed block draws: a cell picture, and how it is arranged.</summary>
public readonly partial record struct RevealedBlock(RoomCellPicture Picture, RevealedBlockArrangement Arrangement);

/// <summary>How a revealed block's picture is arranged.</summary>
public enum RevealedBlockArrangement : byte
{
    /// <summary>
    /// FromStart is zero, so a default RevealedBlock uses it.
    /// </summary>
    FromStart,

    FromEnd,

    // The arrangements x-ray reveals name, by how the block's picture is flipped.
    AsDefined = FromStart,
    MirroredHorizontally = FromEnd,
    MirroredVertically,
    MirroredBoth,
}
