/*
 * Connects Mother Brain to the room's boss encounters and to the enemy audio queue, and saves and
 * restores both references through the state graph. Begin attaches a Mother Brain state to the
 * encounters. The Request methods pass sounds and music to the audio queue. The reader constructor
 * reads the fields back in the same count and order that WriteState writes them.
 */
using System;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainEncounter : IStateGraphNode
{
  private const string StateTypeName = "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEncounter";
  /// <summary>
  /// These keys name each saved field; WriteState, the reader constructor and VisitState must all
  /// use the same key for the same member.
  /// </summary>
  private static readonly StateGraphField AudioField = new(StateTypeName, "_audio");
  private static readonly StateGraphField EncountersField = new(StateTypeName, "_encounters");

  private readonly EnemyAudioQueue _audio;
  private readonly RoomBossEncounters _encounters;

  internal MotherBrainEncounter(EnemyAudioQueue audio, RoomBossEncounters encounters)
  {
    _audio = audio;
    _encounters = encounters;
  }

  private MotherBrainEncounter(IStateGraphReader reader)
  {
    // The instance is handed to the reader before any field is read, and the count and order of
    // the reads below must match WriteState.
    reader.Created(this);
    reader.Fields(2);
    reader.Field(AudioField);
    _audio = reader.Read<EnemyAudioQueue>();
    reader.Field(EncountersField);
    _encounters = reader.Read<RoomBossEncounters>();
  }

  void IStateGraphNode.Describe(IStateGraphRegistry registry) => Register(registry);

  internal static void Register(IStateGraphRegistry registry)
  {
    // When Begin returns false, nothing is registered here.
    if (!registry.Begin(typeof(MotherBrainEncounter)))
    {
      return;
    }

    registry.Node<MotherBrainEncounter>(
      new StateGraphName(StateTypeName, Type.EmptyTypes),
      (writer, encounter) => encounter.WriteState(writer),
      reader => new MotherBrainEncounter(reader),
      (encounter, visitor) => encounter.VisitState(visitor),
      null);
  }

  private void WriteState(IStateGraphWriter writer)
  {
    writer.Fields(2);
    writer.Field(AudioField);
    writer.Write(_audio);
    writer.Field(EncountersField);
    writer.Write(_encounters);
  }

  private void VisitState(IStateGraphVisitor visitor)
  {
    visitor.Child(AudioField, _audio);
    visitor.Child(EncountersField, _encounters);
  }

  /// <summary>
  /// Checks that the state is not null, attaches it to the room's encounters, and returns the same
  /// instance so callers can use it directly.
  /// </summary>
  internal MotherBrainEnemyState Begin(MotherBrainEnemyState motherBrain)
  {
    _ = Ensure.NotNull(motherBrain);
    _encounters.Attach(motherBrain);
    return motherBrain;
  }

  /// <summary>
  /// Body, rainbow beam and plain cue sounds are all queued at Normal priority.
  /// </summary>
  internal void RequestBodySound(SoundEffectId sound) => _audio.QueueEnemySound(sound, SoundRequestPriority.Normal);

  internal void RequestRainbowBeamSound(SoundEffectId sound) => _audio.QueueEnemySound(sound, SoundRequestPriority.Normal);

  internal void RequestCueSound(SoundEffectId sound) => _audio.QueueEnemySound(sound, SoundRequestPriority.Normal);

  /// <summary>
  /// This overload keeps the priority carried by the request.
  /// </summary>
  internal void RequestCueSound(SoundRequest request) => _audio.QueueEnemySound(request.SoundEffect, request.Priority);

  /// <summary>
  /// Music is not queued directly; it is wrapped with its delay into a DelayedMusicRequest first.
  /// </summary>
  internal void RequestMusic(MusicRequest request, MusicQueueDelay delay) => _audio.QueueEnemyMusic(new DelayedMusicRequest(request, delay));
}
