/*
 * Draws room objects into level data. A draw pairs a family with a frame, and the family maps that
 * frame to a shape of cells, each with a collision value. The family asks the drawing source for
 * the frame's image, then writes one terrain block per shape cell at origin plus cell, joining
 * that cell's appearance with its collision. An out-of-range write surfaces as
 * InvalidDataException naming the draw.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal abstract partial record RoomObjectDraw
{
    /// <summary>
    /// Frame draws implement this by handing themselves back to their family.
    /// </summary>
    internal abstract void Draw(RoomLevelData level, Position16<RoomBlocks> origin, IRoomObjectDrawing drawing);
}

internal partial class RoomObjectDrawFamily<TFrame>
    where TFrame : struct
{
    internal RoomObjectDrawFamily(string name, Func<TFrame, RoomBlockShape> shape)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(name);
        Name = name;
        _shape = Ensure.NotNull(shape);
    }

    internal string Name { get; }

    private readonly Func<TFrame, RoomBlockShape> _shape;

    /// <summary>
    /// Helper for families whose shapes come from a fixed table: a frame absent from the dictionary
    /// throws rather than yielding a default shape.
    /// </summary>
    internal static RoomBlockShape Defined(
        IReadOnlyDictionary<TFrame, RoomBlockShape> shapes, TFrame frame)
    {
        Ensure.NotNull(shapes);

        return shapes.TryGetValue(frame, out var shape)
            ? shape
            : throw new InvalidOperationException($"Undefined {typeof(TFrame).Name} {frame}.");
    }

    /// <summary>
    /// Record equality means two draws are equal when they share the same family instance and equal
    /// frames.
    /// </summary>
    internal RoomObjectFrameDraw<TFrame> Of(TFrame frame) => new(this, frame);

    internal RoomBlockShape Shape(TFrame frame) => _shape(frame);

    internal void Draw(RoomLevelData level, Position16<RoomBlocks> origin, IRoomObjectDrawing drawing, TFrame frame)
        => Draw(level, origin, drawing, Of(frame));

    /// <summary>
    /// The image is fetched once per draw; every shape cell then needs a matching image cell, or At
    /// throws InvalidDataException.
    /// </summary>
    internal virtual void Draw(
        RoomLevelData level, Position16<RoomBlocks> origin, IRoomObjectDrawing drawing, RoomObjectFrameDraw<TFrame> draw)
    {
        Ensure.NotNull(draw);
        var frame = Ensure.NotNull(drawing).Image(draw);
        foreach (var cell in Shape(draw.Frame).Cells)
            DrawTerrainAt(level, draw, origin, cell.Cell, new(frame.At(cell.Cell), cell.Collision));
    }

    private protected static void DrawTerrainAt(
        RoomLevelData level, RoomObjectDraw draw, Position16<RoomBlocks> origin,
        Offset16<RoomBlocks> cell, RoomTerrainBlock terrain)
    {
        // An ArgumentOutOfRangeException from locating or writing the block is rethrown with the
        // draw's family name, frame and coordinates, keeping the original as inner exception.
        try { RoomObjectLevelWrites.DrawTerrain(level, level.ObjectBlockStep(origin, cell), terrain); }
        catch (ArgumentOutOfRangeException error) { throw new InvalidDataException(
            $"Room-object draw {draw} targets cell ({cell.X},{cell.Y}) of block ({origin.X},{origin.Y}) outside the room's " +
            "room-object-reachable blocks.", error); }
    }
}

internal sealed partial record RoomObjectFrameDraw<TFrame>(RoomObjectDrawFamily<TFrame> Family, TFrame Frame)
    : RoomObjectDraw
    where TFrame : struct
{
    internal override void Draw(RoomLevelData level, Position16<RoomBlocks> origin, IRoomObjectDrawing drawing)
        => Family.Draw(level, origin, drawing, this);

    public override string ToString()
        => $"{Family.Name} {Frame}";
}

public sealed partial class RoomObjectFrameImage
{
    internal RoomObjectFrameImage(IReadOnlyDictionary<Offset16<RoomBlocks>, RoomBlockAppearance> cells) =>
        Cells = Ensure.NotNull(cells);

    internal IReadOnlyDictionary<Offset16<RoomBlocks>, RoomBlockAppearance> Cells { get; }

    internal RoomBlockAppearance At(Offset16<RoomBlocks> cell) => Cells.TryGetValue(cell, out var appearance)
        ? appearance
        : throw new InvalidDataException(
            $"The installed room-object frame covers no cell at ({cell.X},{cell.Y}).");

    /// <summary>
    /// XOR toggles only the horizontal bit, so an already horizontal-mirrored cell becomes
    /// unmirrored while any vertical bit stays; cell keys are not moved.
    /// </summary>
    internal RoomObjectFrameImage MirroredHorizontally() => new(Cells.ToDictionary(
        cell => cell.Key,
        cell => cell.Value.WithMirroring(cell.Value.Mirroring ^ BlockMirroring.Horizontal)));
}
