using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.FileSelect;

/// <summary>
/// The icons an area's map shows over its rooms: the refill and map stations Samus has found,
/// the bosses' markers (crossed out once beaten), the Gunship and the elevators' labels.
/// </summary>
public sealed partial class FileSelectMapIcons : IStateGraphNode
{
    private MapStationPositions stations;
    private MapLandmarkPositions landmarks;
    private SpriteSheet sheet;

    public FileSelectMapIcons(
        SharedGameState system,
        AreaId area,
        MapStationPositions stations,
        MapLandmarkPositions landmarks,
        SpriteSheet mapSheet)
    {
        MapSystem = Ensure.NotNull(system);
        MapArea = area;
        this.stations = Ensure.NotNull(stations);
        this.landmarks = Ensure.NotNull(landmarks);
        sheet = Ensure.NotNull(mapSheet);
    }

    /// <summary>The game state the icons read discovery and beaten bosses from.</summary>
    internal SharedGameState MapSystem { get; }

    /// <summary>The area whose map the icons stand on.</summary>
    internal AreaId MapArea { get; }

    internal void BindSprites(SpriteSheet mapSheet) => sheet = Ensure.NotNull(mapSheet);

    internal void BindStations(MapStationPositions positions) => stations = Ensure.NotNull(positions);

    internal void BindLandmarks(MapLandmarkPositions positions) => landmarks = Ensure.NotNull(positions);

    /// <summary>The icons drawn under the station marker: the stations Samus has found.</summary>
    internal void DrawBeforeMarker(ScreenSprites sprites, Offset16<MapPixels> scroll) =>
        DrawStations(sprites, scroll);

    /// <summary>
    /// The icons drawn over the station marker: bosses, the Gunship and the elevator labels, then
    /// whatever <paramref name="drawArrows"/> adds on top.
    /// </summary>
    internal void DrawAfterMarker(ScreenSprites sprites, Offset16<MapPixels> scroll, Action? drawArrows)
    {
        DrawBossMarkers(sprites, scroll);
        DrawGunship(sprites, scroll);
        DrawElevatorLabels(sprites, scroll);
        drawArrows?.Invoke();
    }

    internal void DrawBossMarkers(ScreenSprites sprites, Offset16<MapPixels> scroll)
    {
        foreach (MapBossMarker marker in MapLandmarks.BossMarkers(MapArea))
        {
            Offset16<ScreenPixels> origin = landmarks.Get(marker.Id).RelativeToScroll(scroll);
            if (MapSystem.HasDefeatedAnyOf(MapArea, AreaBossDefinitions.Bosses[marker.Boss].RecordedAs))
            {
                Draw(sprites, MapSpriteId.MarkerBoss, origin, MapSpriteColouring.DefeatedBossMarker);
                Draw(sprites, MapSpriteId.MarkerDefeatedBoss, origin, MapSpriteColouring.Markers);
            }
            else
            {
                Draw(sprites, MapSpriteId.MarkerBoss, origin, MapSpriteColouring.Markers);
            }
        }
    }

    internal void DrawElevatorLabels(ScreenSprites sprites, Offset16<MapPixels> scroll)
    {
        if (!AreaIds.IsZebes(MapArea, out ZebesArea zebes))
            return;
        foreach (MapElevatorLabel label in MapLandmarks.Elevators(zebes))
        {
            Draw(sprites, MapLandmarks.ElevatorPicture(label.Destination),
                landmarks.Get(label.Id).RelativeToScroll(scroll), MapSpriteColouring.Labels);
        }
    }

    private void DrawGunship(ScreenSprites sprites, Offset16<MapPixels> scroll)
    {
        if (MapLandmarks.ShowsGunship(MapArea))
            Draw(sprites, MapSpriteId.MarkerGunship,
                landmarks.Get(MapLandmarkDefinitions.Gunship).RelativeToScroll(scroll), MapSpriteColouring.Markers);
    }

    private void DrawStations(ScreenSprites sprites, Offset16<MapPixels> scroll)
    {
        foreach ((MapStationKind kind, MapSpriteId picture) in StationPictures)
        {
            foreach (MapStationDiscoveryRule rule in MapStationDiscoveryRules.Get(MapArea, kind))
            {
                if (MapSystem.IsMapTileExplored(MapArea, rule.Cell))
                    Draw(sprites, picture, stations.Get(rule.Id).RelativeToScroll(scroll), MapSpriteColouring.Markers);
            }
        }
    }

    /// <summary>Each station kind's picture, paired by name.</summary>
    private static readonly (MapStationKind Kind, MapSpriteId Picture)[] StationPictures =
    [
        (MapStationKind.Energy, MapSpriteId.StationEnergy),
        (MapStationKind.Missile, MapSpriteId.StationMissile),
        (MapStationKind.Map, MapSpriteId.StationMap),
    ];

    private void Draw(ScreenSprites sprites, MapSpriteId id, Offset16<ScreenPixels> origin, MapSpriteColouring colouring) =>
        MapSpriteSheet.Draw(sheet, id, sprites, origin, MapSpriteScreen.FileSelect, colouring);
}
