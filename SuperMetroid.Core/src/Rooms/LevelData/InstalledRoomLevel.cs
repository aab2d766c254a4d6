#region Using Directives

using System.Collections.Immutable;
using System.IO;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

#endregion Using Directives

namespace SuperMetroid.Core.Rooms.LevelData;
/// <summary>
/// A room's three block planes and the past grid over them, exactly as they were installed.
/// </summary>
public sealed partial class InstalledRoomLevel : IStateGraphNode
{
    /// <summary>
    /// Throws InvalidDataException rather than building a level whose planes don't match its size.
    /// </summary>
    public InstalledRoomLevel(
        Extent16<RoomBlocks> size,
        ImmutableArray<RoomTerrainBlock> foreground,
        ImmutableArray<RoomBlockBehavior> behaviors,
        ImmutableArray<RoomBlockAppearance> background,
        LevelDataPastGrid<RoomTerrainBlock> pastGrid)
    {
        // Zero or negative sides are rejected first; otherwise a zero area would let three empty
        // planes pass the length check.
        if (size.X <= 0 || size.Y <= 0)
            throw new InvalidDataException($"An installed room level needs a positive size; got {size.X}x{size.Y}.");

        int area = size.Area;
        // Every plane must hold exactly one entry per block of the room.
        if (foreground.Length != area || behaviors.Length != area || background.Length != area)
            throw new InvalidDataException($"An installed {size.X}x{size.Y} room level needs {area} blocks in each plane.");

        this.Size = size;
        this.Foreground = foreground;
        this.Behaviors = behaviors;
        this.Background = background;
        // Only the past grid is null-checked here.
        this.PastGrid = Ensure.NotNull(pastGrid);
    }

    /// <summary>
    /// Always positive on both axes, and each plane's length equals its area.
    /// </summary>
    public Extent16<RoomBlocks> Size { get; }

    /// <summary>
    /// The room's foreground blocks.
    /// </summary>
    public ImmutableArray<RoomTerrainBlock> Foreground { get; }

    /// <summary>
    /// The room's block behaviors.
    /// </summary>
    public ImmutableArray<RoomBlockBehavior> Behaviors { get; }

    /// <summary>
    /// The room's background blocks.
    /// </summary>
    public ImmutableArray<RoomBlockAppearance> Background { get; }

    /// <summary>
    /// The past grid installed over the room's blocks.
    /// </summary>
    public LevelDataPastGrid<RoomTerrainBlock> PastGrid { get; }
}
