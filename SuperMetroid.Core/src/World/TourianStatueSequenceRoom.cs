/*
 * Collects nine room-level pieces, from level data and the scroll grid to effects and room
 * objects, into one record; each is required and init-only, so all must be supplied at creation.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Tourian;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Scrolling;

namespace SuperMetroid.Core.World;

internal sealed partial record TourianStatueSequenceRoom : IStateGraphNode
{
   public required TourianStatueRoom StatueRoom { get; init; }
   /// <summary>
   /// The only interface-typed property, so any ITourianStatueActors implementation can be supplied
   /// here.
   /// </summary>
   public required ITourianStatueActors Statue { get; init; }
   public required RoomLevelData Level { get; init; }
   public required RoomScrollGrid Scrolls { get; init; }
   public required ArtworkFrameSelections ArtworkFrames { get; init; }
   public required RoomFxOverlayState FxOverlay { get; init; }
   public required ColourEffectSystem ColourEffects { get; init; }
   public required RoomEarthquake Earthquake { get; init; }
   public required RoomObjectSystem RoomObjects { get; init; }
}
