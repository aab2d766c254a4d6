/*
 * Turns a work robot glow place into a picture shade by looking up its asset key in a fixed table
 * of four places.
 */
namespace SuperMetroid.Core.Enemies.WorkRobots.Artwork;
using System.Collections.Frozen;
using SuperMetroid.Core.Assets;

internal static partial class WorkRobotShades
{
  /// <summary>
  /// Passes 0 as the shade's second value; a place missing from GlowKeys makes the indexer throw
  /// KeyNotFoundException.
  /// </summary>
  internal static PictureShade Glow(WorkRobotGlowPlace place) => new(GlowKeys[place], 0);

  private static readonly FrozenDictionary<WorkRobotGlowPlace, string> GlowKeys = new Dictionary<
    WorkRobotGlowPlace,
    string
  >()
  {
    [WorkRobotGlowPlace.AtFirstEnd] = "work-robot-glow-AtFirstEnd",
    [WorkRobotGlowPlace.NearFirstEnd] = "work-robot-glow-NearFirstEnd",
    [WorkRobotGlowPlace.NearFarEnd] = "work-robot-glow-NearFarEnd",
    [WorkRobotGlowPlace.AtFarEnd] = "work-robot-glow-AtFarEnd",
  }.ToFrozenDictionary();
}
