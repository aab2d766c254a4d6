/*
 * Keeps the room's scroll-trigger objects keyed by block position and routes block touches to
 * them. Setup either turns a placed trigger into trigger behaviour and marks its block as
 * scroll-trigger air, or writes an extension block and deletes the placed selector. Binding comes
 * after setup: it rebuilds the position map from active places, then checks that every
 * scroll-trigger block in the level has an owner.
 */
using System.IO;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Scrolling;
/// <summary>Owns scroll-trigger objects and extension blocks for the current room.</summary>
internal sealed partial class ScrollObjects : IStateGraphNode
{
  private readonly RoomObjectPlaceList _places;
  /// <summary>
  /// Filled only by BindTriggerBlocks, and NotifyScrollTouch indexes it directly, so a touch at an
  /// unbound position throws KeyNotFoundException.
  /// </summary>
  private readonly Dictionary<Position16<RoomBlocks>, ScrollTriggerObject> _owners = new();

  internal ScrollObjects(RoomObjectPlaceList places)
  {
    _places = places;
  }
  /// <summary>Attaches each scroll-trigger block by position.</summary>
  internal void BindTriggerBlocks(RoomLevelData level)
  {
    Ensure.NotNull(level);
    // Cleared first so a rebind keeps no owner from an earlier binding.
    _owners.Clear();
    foreach (RoomObjectPlace place in _places.FromLastPlace)
    {
      if (!place.Active)
      {
        continue;
      }
      if (place.Behaviour is ScrollTriggerObject trigger)
      {
        // TryAdd keeps the first trigger found while walking from the last place, so when two
        // triggers share a block, the later place owns it.
        _owners.TryAdd(place.Block, trigger);
      }
    }
    for (int y = 0; y < level.Size.Y; y++)
    {
      for (int x = 0; x < level.Size.X; x++)
      {
        Position16<RoomBlocks> position = new(x, y);
        RoomCollisionBlock block = level.GetCollisionBlock(position);
        // A scroll-trigger air block with no owner would leave a later touch there with nothing to
        // route to, so the room is rejected instead.
        if (block.CollisionType == RoomCollisionType.SpecialAir &&
          block.Behavior.SpecialAir == SpecialAirReaction.ScrollTrigger &&
          !_owners.ContainsKey(block.At))
        {
          throw new InvalidDataException($"Scroll-trigger block ({x},{y}) of the room's level has no scroll trigger.");
        }
      }
    }
  }
  /// <summary>Arms trigger behaviour at a placed trigger block.</summary>
  internal static void SetupScrollTrigger(RoomLevelData level, RoomObjectPlace place, RoomScrollChange change)
  {
    Ensure.NotNull(level);
    Ensure.NotNull(place);
    ScrollTriggerObject behaviour = new(change);
    place.Become(behaviour);
    behaviour.Rest(level, place.Block);
  }
  /// <summary>Places an extension block from a placed selector.</summary>
  internal static void SetupScrollExtension(RoomLevelData level, RoomObjectPlace place, ScrollExtension extension)
  {
    Ensure.NotNull(level);
    Ensure.NotNull(place);
    RoomCollisionType anchor = extension.Horizontal ?
      RoomCollisionType.HorizontalExtension :
      RoomCollisionType.VerticalExtension;
    level.SetCollisionAndBehavior(
      place.Block,
      anchor,
      RoomBlockBehavior.Extending(extension.BlocksTowardTrigger));
    // The selector's place is deleted once its extension collision has been written.
    place.Delete();
  }
  /// <summary>Routes a touch to the owning trigger.</summary>
  public void NotifyScrollTouch(Position16<RoomBlocks> block)
  {
    _owners[block].Touch();
  }
}
