namespace SuperMetroid.Core.Fx;

/// <summary>
/// Shared room-local liquid surface line.
/// </summary>
public sealed partial class RoomLiquidSurfaceLine : IStateGraphNode
{
    internal RoomLiquidSurfaceLine(int line)
    {
        // No range check here: any int, negative included, is stored as the row.
        Line = line;
    }
    /// <summary>
    /// Room-local row where the shared surface is drawn.
    /// </summary>
    public int Line { get; internal set; }
}
