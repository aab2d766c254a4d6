/*
 * Picks Botwoon's next hole and the authored path that leads to it, and checks step indices along
 * that path. WalkFrom draws a destination from the open or inside-wall table, and HasStep and Step
 * then read positions along the chosen path.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon;

internal static partial class BotwoonNavigation {
  internal static BotwoonHoleDefinition Hole(BotwoonHole hole) =>
    BotwoonNavigationDefinitions.Holes.Single(definition => definition.Hole == hole);

  internal static BotwoonPathWalk WalkFrom(BotwoonHole from, bool insideWall, int sample) {
    var destinations = insideWall
      ? BotwoonNavigationDefinitions.WallDestinations
      : BotwoonNavigationDefinitions.OpenDestinations;
    var to = destinations[from].Choose(sample);
    if (!insideWall) {
      var open = PathBetween(from, to, BotwoonPathRoute.Open);
      return new BotwoonPathWalk(open, BotwoonPathTraversal.Forward, 0, to);
    }

    // Each inside-wall pair is stored once, in either direction; Single throws unless exactly one
    // path matches.
    var inside = BotwoonPathDefinitions.Paths.Single(path =>
      path.Route == BotwoonPathRoute.InsideWall &&
      ((path.From == from && path.To == to) || (path.From == to && path.To == from)));
    // A path stored the other way is walked backward from BackwardStartStepsBeforeEnd steps before
    // its end, so with 10 steps and a value of 2 the walk starts at step 8.
    return inside.From == from
      ? new BotwoonPathWalk(inside, BotwoonPathTraversal.Forward, 0, to)
      : new BotwoonPathWalk(inside, BotwoonPathTraversal.Backward, BackwardFirstStep(inside), to);
  }

  private static BotwoonPathDefinition PathBetween(
    BotwoonHole from, BotwoonHole to, BotwoonPathRoute route) =>
    BotwoonPathDefinitions.Paths.Single(path =>
      path.Route == route && path.From == from && path.To == to);

  private static int BackwardFirstStep(BotwoonPathDefinition path) =>
    path.Steps.Length - BotwoonNavigationDefinitions.BackwardStartStepsBeforeEnd;

  internal static bool HasStep(BotwoonPathDefinition path, int step) {
    var count = path.Steps.Length;
    // Positions -1 and count mark the spots just past either end and are allowed; with 10 steps,
    // position 10 returns false while 11 throws.
    if (step < -1 || step > count)
      throw new InvalidDataException(
        $"Botwoon's path from {path.From} to {path.To} has no position {step}.");

    return step >= 0 && step < count;
  }

  internal static Offset16<RoomPixels> Step(BotwoonPathDefinition path, int step) {
    if (step < 0 || step >= path.Steps.Length)
      throw new InvalidDataException(
        $"Botwoon's path from {path.From} to {path.To} has no step {step}.");
    return BotwoonNavigationDefinitions.StepMovements[path.Steps[step]];
  }
}
