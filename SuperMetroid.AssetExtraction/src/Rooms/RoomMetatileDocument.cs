using SuperMetroid.Core;
namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// One room tileset block: the four background cells covering a 16×16-pixel
/// surface, listed top-left, top-right, bottom-left, bottom-right.
/// </summary>
public sealed partial record RoomMetatileDefinition
{
    /// <summary>The top-left 8×8-pixel surface cell.</summary>
    public required RoomMetatileCell TopLeft { get; init; }

    /// <summary>The top-right 8×8-pixel surface cell.</summary>
    public required RoomMetatileCell TopRight { get; init; }

    /// <summary>The bottom-left 8×8-pixel surface cell.</summary>
    public required RoomMetatileCell BottomLeft { get; init; }

    /// <summary>The bottom-right 8×8-pixel surface cell.</summary>
    public required RoomMetatileCell BottomRight { get; init; }
}

/// <summary>
/// A portable room tileset metatile extract: <c>Version</c> then
/// <c>Blocks</c>. Version 1 uses four rendered 8×8 cells. Each 16×16-pixel
/// block is:
/// <code>
/// ┌──────────────┬──────────────┐
/// │ top-left     │ top-right    │
/// │ 8×8 surface  │ 8×8 surface  │
/// ├──────────────┼──────────────┤
/// │ bottom-left  │ bottom-right │
/// │ 8×8 surface  │ 8×8 surface  │
/// └──────────────┴──────────────┘
/// </code>
/// The cells keep the source map word's tile index, palette, priority, and
/// horizontal / vertical flips.
/// </summary>
public sealed partial record RoomMetatileDocument
{
    /// <summary>The version, currently <c>1</c>.</summary>
    public required int Version { get; init; }

    /// <summary>The decoded blocks, in source order.</summary>
    public required RoomMetatileDefinition[] Blocks { get; init; }
}
