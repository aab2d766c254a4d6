/*
 * Maps each floor shot of the ending to the sprite sheet and the scenery used to draw its floor,
 * with both tables covering the same five shots.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Frontend.Ending;

public static partial class EndingFloorDefinitions
{
  public const string FrameName = "floor";

  /// <summary>
  /// Indexing either table with a shot it lacks throws KeyNotFoundException, so a new
  /// EndingFloorShot value needs an entry in both.
  /// </summary>
  public static IReadOnlyDictionary<EndingFloorShot, SpriteSheetId> Sheets { get; } = new Dictionary<EndingFloorShot, SpriteSheetId>
  {
    [EndingFloorShot.SideCloudEscape] = SpriteSheetId.EndingSideCloudEscapeFloor,
    [EndingFloorShot.TopAndBottomCloudEscape] = SpriteSheetId.EndingTopAndBottomCloudEscapeFloor,
    [EndingFloorShot.PlanetExplosion] = SpriteSheetId.EndingPlanetExplosionFloor,
    [EndingFloorShot.Flyaway] = SpriteSheetId.EndingFlyawayFloor,
    [EndingFloorShot.RewardIcon] = SpriteSheetId.EndingRewardIconFloor,
  };

  /// <summary>
  /// RewardIcon maps to the post-credits floor scenery, not to a scenery named after the shot.
  /// </summary>
  public static IReadOnlyDictionary<EndingFloorShot, EndingScenery> Scenery { get; } = new Dictionary<EndingFloorShot, EndingScenery>
  {
    [EndingFloorShot.SideCloudEscape] = EndingScenery.SideCloudEscapeFloor,
    [EndingFloorShot.TopAndBottomCloudEscape] = EndingScenery.TopAndBottomCloudEscapeFloor,
    [EndingFloorShot.PlanetExplosion] = EndingScenery.PlanetExplosionFloor,
    [EndingFloorShot.Flyaway] = EndingScenery.FlyawayFloor,
    [EndingFloorShot.RewardIcon] = EndingScenery.PostCreditsShotFloor,
  };
}
