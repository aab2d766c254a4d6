using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.Scrolling;
/// <summary>Applies one scroll change on the next scroll step.</summary>
internal sealed partial class ScrollTriggerObject : RoomObjectBehaviour, IStateGraphNode
{
  public ScrollTriggerObject(RoomScrollChange change)
  {
    Change = change;
  }
  /// <summary>Gets whether the next scroll step should apply the change.</summary>
  internal bool Triggered { get; set; }
  /// <summary>Gets the scroll change this trigger applies.</summary>
  internal RoomScrollChange Change { get; }
  /// <summary>Marks the trigger fired.</summary>
  internal void Touch()
  {
    // Touching only sets a flag. The change is applied on the next update, so several touches
    // before then apply it once.
    Triggered = true;
  }
  internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
  {
    Ensure.NotNull(place);
    if (!Triggered)
    {
      return;
    }
    RoomObjectScrollChanges.Apply(Change, context.Frame.Scrolls.SetScreen);
    // Clears the flag and rewrites the trigger block so the trigger can fire again on a later
    // touch.
    Rest(context.Level, place.Block);
  }
  /// <summary>Clears the trigger and re-arms its resting block.</summary>
  internal void Rest(RoomLevelData level, Position16<RoomBlocks> block)
  {
    Ensure.NotNull(level);
    Triggered = false;
    level.SetCollisionAndBehavior(
      block,
      RoomCollisionType.SpecialAir,
      RoomBlockBehavior.Reacting(SpecialAirReaction.ScrollTrigger));
  }
}
