/*
 * Defines fixed block patterns, each a list of offsets from an anchor block paired with the
 * collision type to set there. The private shapes are gathered into the Shapes table keyed by
 * MotherBrainFakeDeathDraw, which callers index to find what to draw. The two mural rows stay
 * outside the table and are exposed directly. All of it is built once, during static
 * initialization.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainFakeDeathObjectDrawDefinitions
{
    /// <summary>
    /// Three solid blocks at second-axis offsets -1, 0 and 1, so the anchor is the middle block
    /// rather than an end.
    /// </summary>
    private static readonly RoomBlockShape FillWall = new([
        new(new Offset16<RoomBlocks>(0, -1), RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.SolidBlock),
        new(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.SolidBlock),
    ]);

    /// <summary>
    /// A door block followed by three extension blocks in one line, plus a parallel line at first
    /// offset 1 set to Air. Drawing it therefore both places the door and clears the four blocks
    /// beside it.
    /// </summary>
    private static readonly RoomBlockShape EscapeDoor = new([
        new(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.DoorBlock),
        new(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.VerticalExtension),
        new(new Offset16<RoomBlocks>(0, 2), RoomCollisionType.VerticalExtension),
        new(new Offset16<RoomBlocks>(0, 3), RoomCollisionType.VerticalExtension),
        new(new Offset16<RoomBlocks>(1, 0), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(1, 1), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(1, 2), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(1, 3), RoomCollisionType.Air),
    ]);

    /// <summary>
    /// Shared by both mural rows so they always span the same number of blocks; changing it resizes
    /// both.
    /// </summary>
    private const int MuralWidth = 13;
    /// <summary>
    /// These two rows are not entries in Shapes, so a lookup by draw kind cannot reach them; code
    /// that draws them must reference these fields directly.
    /// </summary>
    internal static readonly RoomBlockShape MuralBorderRow = RoomBlockShapes.Row(MuralWidth, RoomCollisionType.Slope);
    internal static readonly RoomBlockShape MuralInteriorRow = RoomBlockShapes.Row(MuralWidth, RoomCollisionType.Air);

    /// <summary>
    /// Slope at offset 0 with Air at offset 1. ClearedCeilingTube repeats the same head with three
    /// more Air blocks, five entries in total.
    /// </summary>
    private static readonly RoomBlockShape ClearedCeilingBlock = new([
        new(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.Slope),
        new(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.Air),
    ]);

    private static readonly RoomBlockShape ClearedCeilingTube = new([
        new(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.Slope),
        new(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 2), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 3), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 4), RoomCollisionType.Air),
    ]);

    /// <summary>
    /// The reverse order of the ceiling shapes: Air first and Slope last, at offset 3.
    /// </summary>
    private static readonly RoomBlockShape ClearedBottomMiddleSideTube = new([
        new(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 2), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 3), RoomCollisionType.Slope),
    ]);

    /// <summary>
    /// Two parallel lines, at first offsets 0 and 1, each with six Air blocks ending in Slope at
    /// offset 6, giving fourteen entries.
    /// </summary>
    private static readonly RoomBlockShape ClearedBottomMiddleTubes = new([
        new(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 2), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 3), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 4), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 5), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 6), RoomCollisionType.Slope),
        new(new Offset16<RoomBlocks>(1, 0), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(1, 1), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(1, 2), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(1, 3), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(1, 4), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(1, 5), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(1, 6), RoomCollisionType.Slope),
    ]);

    /// <summary>
    /// Four Air blocks then Slope at offset 4, plus one extra Air block beside the anchor at first
    /// offset 1. ClearedBottomRightTube mirrors this with the extra block at -1.
    /// </summary>
    private static readonly RoomBlockShape ClearedBottomLeftTube = new([
        new(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 2), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 3), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 4), RoomCollisionType.Slope),
        new(new Offset16<RoomBlocks>(1, 0), RoomCollisionType.Air),
    ]);

    private static readonly RoomBlockShape ClearedBottomRightTube = new([
        new(new Offset16<RoomBlocks>(0, 0), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 1), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 2), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 3), RoomCollisionType.Air),
        new(new Offset16<RoomBlocks>(0, 4), RoomCollisionType.Slope),
        new(new Offset16<RoomBlocks>(-1, 0), RoomCollisionType.Air),
    ]);

    /// <summary>
    /// Declared after every shape it references because static fields initialize in textual order;
    /// placed above them, it would store null values. Indexing with a key missing from the table
    /// throws KeyNotFoundException.
    /// </summary>
    internal static readonly Dictionary<MotherBrainFakeDeathDraw, RoomBlockShape> Shapes = new()
    {
        [MotherBrainFakeDeathDraw.FillWall] = FillWall,
        [MotherBrainFakeDeathDraw.EscapeDoor] = EscapeDoor,
        [MotherBrainFakeDeathDraw.ClearCeilingBlock] = ClearedCeilingBlock,
        [MotherBrainFakeDeathDraw.ClearCeilingTube] = ClearedCeilingTube,
        [MotherBrainFakeDeathDraw.ClearBottomMiddleSideTube] = ClearedBottomMiddleSideTube,
        [MotherBrainFakeDeathDraw.ClearBottomMiddleTubes] = ClearedBottomMiddleTubes,
        [MotherBrainFakeDeathDraw.ClearBottomLeftTube] = ClearedBottomLeftTube,
        [MotherBrainFakeDeathDraw.ClearBottomRightTube] = ClearedBottomRightTube,
    };
}
