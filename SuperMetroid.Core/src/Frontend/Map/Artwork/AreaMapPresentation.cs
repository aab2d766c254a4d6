/*
 * Bundles the artwork data for the area map: a looping highlight animation given as per-frame hold
 * counts, one arrow position per scroll direction, and an aggregate that holds the per-area map
 * views together with the label, station, landmark and save-marker position sets. Every
 * constructor checks its input up front, so a built presentation only exposes validated parts and
 * plain lookups.
 */
using System.Collections.Frozen;
using System.Collections.Immutable;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map.Artwork
{
    public sealed partial class MapHighlightCycle
    {
        private readonly ImmutableArray<int> durations;

        public MapHighlightCycle(ImmutableArray<int> durations)
        {
            // Rejects a default array, an empty one, or any hold below one update: durations [8,
            // 4] pass, while [8, 0] throws.
            if (durations.IsDefault || durations.Length < 1 || durations.Any(hold => hold < 1))
                throw new InvalidDataException("The map highlight cycle holds at least one frame, each held for one or more updates.");

            this.durations = durations;
        }

        public int FrameCount => durations.Length;
        /// <summary>
        /// Yields frame indices 0 to FrameCount - 1 in order, each wrapped by MapHighlightFrame.At.
        /// </summary>
        public IEnumerable<MapHighlightFrame> Frames => Enumerable.Range(0, durations.Length).Select(MapHighlightFrame.At);

        /// <summary>
        /// The index is range-checked before reading: with durations [8, 4], frame 1 returns 4 and
        /// frame 2 fails in Ensure.
        /// </summary>
        public int Duration(MapHighlightFrame frame) =>
            durations[Ensure.BetweenInclusive(0, durations.Length - 1, frame.Frame, "frame.Frame")];
    }

    public sealed partial class MapArrowVisual
    {
        internal MapArrowVisual(Offset16<ScreenPixels> position) =>
            Position = position;

        public Offset16<ScreenPixels> Position { get; }
    }

    public sealed partial class MapArrowPresentation
    {
        private readonly FrozenDictionary<MapScrollDirection, MapArrowVisual> visuals;

        /// <summary>
        /// Each of the four directions gets exactly one visual, frozen because the map is only read
        /// after construction.
        /// </summary>
        internal MapArrowPresentation(
            MapArrowVisual left,
            MapArrowVisual right,
            MapArrowVisual up,
            MapArrowVisual down) =>
            visuals = new Dictionary<MapScrollDirection, MapArrowVisual>
            {
                [MapScrollDirection.Left] = left,
                [MapScrollDirection.Right] = right,
                [MapScrollDirection.Up] = up,
                [MapScrollDirection.Down] = down
            }.ToFrozenDictionary();

        /// <summary>
        /// Looks up the direction through Ensure.Listed, which is given the argument name for its
        /// report.
        /// </summary>
        public MapArrowVisual Get(MapScrollDirection direction) =>
            Ensure.Listed(visuals, direction, nameof(direction));
    }

    public sealed partial class AreaMapPresentation : IAreaMapSource
    {
        private readonly IReadOnlyDictionary<AreaId, IAreaMapView> areas;

        internal AreaMapPresentation(
            IReadOnlyDictionary<AreaId, IAreaMapView> areas,
            MapHighlightCycle highlightCycle,
            WorldMapLabelPositions labels,
            MapStationPositions stations,
            MapLandmarkPositions landmarks,
            MapSaveMarkerPositions saveMarkers,
            MapArrowPresentation arrows)
        {
            // Each part is null-checked here, so the properties below are non-null once
            // construction succeeds.
            this.areas = Ensure.NotNull(areas, nameof(areas));
            HighlightCycle = Ensure.NotNull(highlightCycle, nameof(highlightCycle));
            Labels = Ensure.NotNull(labels, nameof(labels));
            Stations = Ensure.NotNull(stations, nameof(stations));
            Landmarks = Ensure.NotNull(landmarks, nameof(landmarks));
            SaveMarkers = Ensure.NotNull(saveMarkers, nameof(saveMarkers));
            Arrows = Ensure.NotNull(arrows, nameof(arrows));
        }

        public MapHighlightCycle HighlightCycle { get; }
        public WorldMapLabelPositions Labels { get; }
        public MapStationPositions Stations { get; }
        public MapLandmarkPositions Landmarks { get; }
        public MapSaveMarkerPositions SaveMarkers { get; }
        public MapArrowPresentation Arrows { get; }

        /// <summary>
        /// Only the supplied dictionary's indexer is used, so an area without a view is not checked
        /// here.
        /// </summary>
        public IAreaMapView Get(AreaId area) => areas[area];
    }
}
