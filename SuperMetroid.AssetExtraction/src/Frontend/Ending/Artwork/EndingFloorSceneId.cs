/*
 * Three ending scene ids: two cloud escape variants and the planet explosion.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
public enum EndingFloorSceneId { SideCloudEscape, TopAndBottomCloudEscape, PlanetExplosion }
