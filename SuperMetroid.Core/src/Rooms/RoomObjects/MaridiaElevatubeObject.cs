/*
 * Runs the Maridia elevatube's scripted terrain change through the shared terrain-change base,
 * adding only the sound played at its end.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal sealed partial class MaridiaElevatubeObject : TerrainChangeObject
{
    public MaridiaElevatubeObject()
        : base(ScriptedTerrainChangeDefinitions.MaridiaElevatube)
    {
    }

    /// <summary>
    /// Queues the elevatube stop cue, cast from the enemy-sound enum, at normal priority.
    /// </summary>
    private protected override void End(RoomObjectStepContext context) =>
        context.QueueSound(
            (SoundEffectId)EnemySoundStop.Elevatube,
            SoundRequestPriority.Normal);
}
