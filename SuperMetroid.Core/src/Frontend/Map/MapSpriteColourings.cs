using SuperMetroid.Core.Frontend.Map.Artwork;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>What needs to be drawn with what.</summary>
internal static partial class MapSpriteColourings
{
    /// <summary>What needs to be drawn with what.</summary>
    internal static readonly IReadOnlyDictionary<MapSpriteId, MapSpriteDrawnColourings> Drawn =
        new Dictionary<MapSpriteId, MapSpriteDrawnColourings>
        {
            [MapSpriteId.ArrowRight] = new(MapSpriteColouring.Highlighted),

            [MapSpriteId.ArrowLeft] = new(MapSpriteColouring.Highlighted),

            [MapSpriteId.ArrowUp] = new(MapSpriteColouring.Highlighted),

            [MapSpriteId.ArrowDown] = new(MapSpriteColouring.Highlighted),

            [MapSpriteId.MarkerBoss] = new(MapSpriteColouring.Markers, MapSpriteColouring.DefeatedBossMarker),

            [MapSpriteId.StationEnergy] = new(MapSpriteColouring.Markers),

            [MapSpriteId.StationMissile] = new(MapSpriteColouring.Markers),

            [MapSpriteId.StationMap] = new(MapSpriteColouring.Markers),

            [MapSpriteId.MarkerDefeatedBoss] = new(MapSpriteColouring.Markers),

            [MapSpriteId.MarkerGunship] = new(MapSpriteColouring.Markers),

            [MapSpriteId.IndicatorBacking] = new(MapSpriteColouring.Markers),

            [MapSpriteId.IndicatorSmall] = new(MapSpriteColouring.Markers),

            [MapSpriteId.IndicatorMiddle] = new(MapSpriteColouring.Markers),

            [MapSpriteId.IndicatorLarge] = new(MapSpriteColouring.Markers),

            [MapSpriteId.ElevatorCrateria] = new(MapSpriteColouring.Labels),

            [MapSpriteId.ElevatorBrinstar] = new(MapSpriteColouring.Labels),

            [MapSpriteId.ElevatorNorfair] = new(MapSpriteColouring.Labels),

            [MapSpriteId.ElevatorWreckedShip] = new(MapSpriteColouring.Labels),

            [MapSpriteId.ElevatorMaridia] = new(MapSpriteColouring.Labels),

            [MapSpriteId.WorldTitle] = new(MapSpriteColouring.Labels),

            [MapSpriteId.WorldCrateria] = new(MapSpriteColouring.Labels, MapSpriteColouring.DimLabels),

            [MapSpriteId.WorldBrinstar] = new(MapSpriteColouring.Labels, MapSpriteColouring.DimLabels),

            [MapSpriteId.WorldNorfair] = new(MapSpriteColouring.Labels, MapSpriteColouring.DimLabels),

            [MapSpriteId.WorldWreckedShip] = new(MapSpriteColouring.Labels, MapSpriteColouring.DimLabels),

            [MapSpriteId.WorldMaridia] = new(MapSpriteColouring.Labels, MapSpriteColouring.DimLabels),

            [MapSpriteId.WorldTourian] = new(MapSpriteColouring.Labels, MapSpriteColouring.DimLabels)
        };
}
