/*
 * Fixed tables for Botwoon's navigation: hole order and positions, random chances, the destination
 * choices for each hole, and the one-pixel offset for each path direction.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon;

internal static partial class BotwoonNavigationDefinitions {
  internal const int BackwardStartStepsBeforeEnd = 2;
  internal const int HoleBearingReach = 255;
  internal static readonly RandomChance FollowsAuthoredPath = RandomChance.Lowest(
    3, BotwoonRandomRolls.PathChoice);
  internal static readonly RandomChance StartsInsideHole = RandomChance.Highest(
    1, RandomSampleField.OneOf(2));

  private static readonly BotwoonHole[] HoleOrder = [
    BotwoonHole.Left,
    BotwoonHole.Bottom,
    BotwoonHole.Top,
    BotwoonHole.Right
  ];
  /// <summary>
  /// Keyed by starting hole; WalkFrom uses this table off the wall and WallDestinations inside it,
  /// and both draw on the same WalkDestination roll.
  /// </summary>
  internal static readonly IReadOnlyDictionary<BotwoonHole, WeightedRandomChoice<BotwoonHole>>
    OpenDestinations = BotwoonWalkDestinations.InTheOpen(
      HoleOrder, BotwoonRandomRolls.WalkDestination);
  internal static readonly IReadOnlyDictionary<BotwoonHole, WeightedRandomChoice<BotwoonHole>>
    WallDestinations = BotwoonWalkDestinations.InsideTheWall(
      HoleOrder, BotwoonRandomRolls.WalkDestination);

  /// <summary>
  /// Positions are in room pixels; Hole looks these up with Single, so each hole must appear
  /// exactly once.
  /// </summary>
  internal static readonly BotwoonHoleDefinition[] Holes = [
    new(BotwoonHole.Left, new Position16<RoomPixels>(60, 108)),
    new(BotwoonHole.Bottom, new Position16<RoomPixels>(124, 172)),
    new(BotwoonHole.Top, new Position16<RoomPixels>(156, 92)),
    new(BotwoonHole.Right, new Position16<RoomPixels>(220, 140))
  ];

  /// <summary>
  /// Each direction moves one pixel per step, with y growing downward since Up is (0, -1); Step
  /// indexes this table by a path's step.
  /// </summary>
  internal static IdentityTable<BotwoonPathStep, Offset16<RoomPixels>> StepMovements { get; } =
    new(new Dictionary<BotwoonPathStep, Offset16<RoomPixels>> {
      [BotwoonPathStep.Up] = new(0, -1),
      [BotwoonPathStep.UpRight] = new(1, -1),
      [BotwoonPathStep.Right] = new(1, 0),
      [BotwoonPathStep.DownRight] = new(1, 1),
      [BotwoonPathStep.Down] = new(0, 1),
      [BotwoonPathStep.DownLeft] = new(-1, 1),
      [BotwoonPathStep.Left] = new(-1, 0),
      [BotwoonPathStep.UpLeft] = new(-1, -1)
    });
}
