using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>One eye frame's drawing, named by the eye's stable ID.</summary>
public sealed partial record IntroEyeTilemapFrame : IStateGraphNode
{
    public required string Id { get; init; }
    public required RoomBackgroundTilemapCell[] Cells { get; init; }
}
