using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// One of the boss room's twelve mural rows, top to bottom.
/// </summary>
public readonly partial record struct MotherBrainMuralRow : IStateGraphNode
{
    private readonly int place;

    internal MotherBrainMuralRow (int place)
    {
        this.place = place;
        // The reveal draw is built once here, when the row is constructed.
        reveal = TerrainChange.DrawnOnce (MotherBrainFakeDeathDraws.MuralRow (place));
    }

    private int Place => place;

    /// <summary>
    /// The one-time terrain draw that reveals this row.
    /// </summary>
    private readonly TerrainChange reveal;

    /// <summary>
    /// The row's block in room coordinates.
    /// </summary>
    public Position16<RoomBlocks> Block => new (2, 2 + Place);
    internal TerrainChange Reveal => reveal;
    /// <summary>
    /// Rows are built once, with places 0 to 11. Place 5 sits at block (2, 7), and the last row at
    /// (2, 13).
    /// </summary>
    internal static IReadOnlyList<MotherBrainMuralRow> All { get; } = [.. Enumerable.Range (0,
        12).Select(place => new MotherBrainMuralRow (place))];

    internal static ListStep<MotherBrainMuralRow> First => ListStep<MotherBrainMuralRow>.FirstOf (All);
}
