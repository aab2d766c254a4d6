/*
 * Builds draw families for the Mother Brain fake-death room: room objects resolve through shared
 * shape definitions, while mural rows pick a border or interior drawing from each row's shape.
 */
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainFakeDeathDraws
{
    internal static RoomObjectDrawFamily<MotherBrainFakeDeathDraw> Family { get; } =
        new("Mother Brain fake-death room",
            frame => RoomObjectDrawFamily<MotherBrainFakeDeathDraw>.Defined(MotherBrainFakeDeathObjectDrawDefinitions.Shapes, frame));

    /// <summary>
    /// Only the Border shape selects the border row; every other shape draws as interior.
    /// </summary>
    internal static RoomObjectDrawFamily<MuralRowDraw> MuralRowFamily { get; } =
        new("Mother Brain mural", frame => frame.Shape == MotherBrainMuralRowShape.Border
            ? MotherBrainFakeDeathObjectDrawDefinitions.MuralBorderRow
            : MotherBrainFakeDeathObjectDrawDefinitions.MuralInteriorRow);

    internal readonly record struct MuralRowDraw(int Row, MotherBrainMuralRowShape Shape);

    /// <summary>
    /// The row is checked against 0 to 11 before it indexes RowShapes, so a bad row fails in Ensure
    /// rather than in the array lookup.
    /// </summary>
    internal static RoomObjectFrameDraw<MuralRowDraw> MuralRow(int row) =>
        MuralRowFamily.Of(new MuralRowDraw(Ensure.BetweenInclusive(0, 11, row, nameof(row)),
            MotherBrainMuralDefinitions.RowShapes[row]));
}
