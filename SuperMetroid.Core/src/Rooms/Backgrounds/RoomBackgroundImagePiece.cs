using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>One covered block of a room background's picture.</summary>
/// <remarks>
/// Corner to corner, one to one: the picture is never stretched inside a
/// piece. <paramref name="Corner"/> is the block's corner in background
/// cells, <paramref name="Source"/> where in the picture those pixels lie,
/// <paramref name="Size"/> how far the block reaches from both.
/// </remarks>
public readonly partial record struct RoomBackgroundImagePiece(
    Position16<BackgroundPixels> Corner, Position16<ImagePixels> Source, Extent16<BackgroundPixels> Size);
