/*
 * Describes shot-block room objects as frame draws in two families, one for breakup and one for
 * restoration, each reading the block shape from the frame's Blocks. Breakup shapes clear the
 * origin cell and each child cell of an arrangement to air. Restoration shapes relink the children
 * as shootable blocks.
 */
using System.Runtime.InteropServices;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraph]
internal static partial class ShotBlockObjectDraws {
  internal static RoomObjectDrawFamily<BreakupDraw> BreakupFamily { get; } =
    new("shot-block", frame => frame.Blocks);

  internal static RoomObjectDrawFamily<RestorationDraw> RestorationFamily { get; } =
    new("shot-block", frame => frame.Blocks);

  internal static RoomObjectFrameDraw<BreakupDraw> Breakup(
    BlockArrangement shape,
    BlockBreakupStage stage) => BreakupFamily.Of(new(shape, stage));

  internal static RoomObjectFrameDraw<RestorationDraw> Restoration(BlockArrangement shape) {
    // Restored leaves out arrangements with no children, so those are rejected here rather than
    // failing later at the Blocks lookup.
    if (!Restored.ContainsKey(shape)) {
      throw new ArgumentOutOfRangeException(nameof(shape));
    }
    return RestorationFamily.Of(new(shape));
  }

  private static readonly Dictionary<BlockArrangement, RoomBlockShape> BrokenUp =
    BlockArrangementDefinitions.Children.ToDictionary(
      pair => pair.Key,
      pair => {
        // The origin cell comes first and each child offset follows, so an arrangement with two
        // children gives three air cells.
        var cells = new List<RoomBlockShapeCell> {
          new(Offset16<RoomBlocks>.Zero, RoomCollisionType.Air),
        };
        cells.AddRange(pair.Value.Select(child => new RoomBlockShapeCell(
          child,
          RoomCollisionType.Air)));
        return new RoomBlockShape(CollectionsMarshal.AsSpan(cells));
      });

  private static readonly Dictionary<BlockArrangement, RoomBlockShape> Restored =
    BlockArrangementDefinitions.Children
      .Where(pair => pair.Value.Any())
      .ToDictionary(
        pair => pair.Key,
        pair => RoomBlockShapes.Linked(RoomCollisionType.ShootableBlock, pair.Value));

  internal readonly partial record struct BreakupDraw(BlockArrangement Layout, BlockBreakupStage Stage) {
    /// <summary>
    /// Only the Gone stage counts as broken open.
    /// </summary>
    internal bool BreaksOpen => Stage == BlockBreakupStage.Gone;

    internal RoomBlockShape Blocks => BrokenUp[Layout];
  }

  internal readonly partial record struct RestorationDraw(BlockArrangement Layout) {
    internal RoomBlockShape Blocks => Restored[Layout];
  }
}
