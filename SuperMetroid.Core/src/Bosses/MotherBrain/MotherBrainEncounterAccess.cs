/*
 * Lets Mother Brain code ask for room changes and mural row reveals by publishing events on an
 * enemy pass-event channel, rather than changing the room itself. Only that channel is saved in
 * the state graph. The reader constructor reads it back in the same order that WriteState writes
 * it. The two static helpers change only the MotherBrainEnemyState they are given. They restart
 * the brain or body animation from a chosen segment.
 */
using System;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainEncounterAccess : IStateGraphNode
{
  private const string StateTypeName = "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEncounterAccess";
  private static readonly StateGraphField PassEventsField = new(StateTypeName, "_passEvents");

  private readonly EnemyPassEvents _passEvents;

  internal MotherBrainEncounterAccess(EnemyPassEvents passEvents)
  {
    _passEvents = passEvents;
  }

  private MotherBrainEncounterAccess(IStateGraphReader reader)
  {
    // The instance is handed to the reader before its one field is read, matching the single field
    // written by WriteState.
    reader.Created(this);
    reader.Fields(1);
    reader.Field(PassEventsField);
    _passEvents = reader.Read<EnemyPassEvents>();
  }

  void IStateGraphNode.Describe(IStateGraphRegistry registry) => Register(registry);

  internal static void Register(IStateGraphRegistry registry)
  {
    if (!registry.Begin(typeof(MotherBrainEncounterAccess)))
    {
      return;
    }

    registry.Node<MotherBrainEncounterAccess>(
      new StateGraphName(StateTypeName, Type.EmptyTypes),
      (writer, access) => access.WriteState(writer),
      reader => new MotherBrainEncounterAccess(reader),
      (access, visitor) => access.VisitState(visitor),
      null);
  }

  private void WriteState(IStateGraphWriter writer)
  {
    writer.Fields(1);
    writer.Field(PassEventsField);
    writer.Write(_passEvents);
  }

  private void VisitState(IStateGraphVisitor visitor)
  {
    visitor.Child(PassEventsField, _passEvents);
  }

  /// <summary>
  /// Publishes the block position and mutation as one event; this method does not change the room.
  /// </summary>
  internal void RequestMotherBrainObject(
    Position16<RoomBlocks> block,
    MotherBrainRoomMutation mutation) =>
    _passEvents.Publish(new MotherBrainMutationRequest(block, mutation));

  internal void RequestMuralRowReveal(MotherBrainMuralRow row) =>
    _passEvents.Publish(new MotherBrainMuralRowReveal(row));

  /// <summary>
  /// Restarts the brain animation at the head sequence that begins with the given segment.
  /// </summary>
  internal static void SetMotherBrainBrainAnimation(
    MotherBrainEnemyState state,
    MotherBrainHeadSegment segment) =>
    state.Brain.Start(MotherBrainAnimations.HeadStartingWith(segment));

  /// <summary>
  /// Replaces BodyPlayback with a fresh playback over state.Body, so any progress in the earlier
  /// body animation is dropped.
  /// </summary>
  internal static void SetMotherBrainBodyAnimation(
    MotherBrainEnemyState state,
    MotherBrainBodySegment segment) =>
    state.BodyPlayback = EnemyAnimationPlayback.Start(
      state.Body,
      MotherBrainAnimations.BodyStartingWith(segment));
}
