/*
 * Defines the terrain changes for the ceiling above Spore Spawn, mapping each mutation to a
 * sequence of timed draw frames placed at one fixed block. Crumble plays the crumble sound on its
 * first frame, then steps through cracked, crumbling and crumbled. It ends on the shared cleared
 * frame, while Clear goes straight to that frame.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

[StateGraphCatalog("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingMutationDefinitions")]
internal static partial class SporeSpawnCeilingMutationDefinitions
{
    internal static readonly Position16<RoomBlocks> Block = new(7, 30);
    internal static readonly SoundEffectId CrumbleSoundId = EnemySound.BlockCrumble;
    /// <summary>
    /// Every frame in both sequences uses this duration, so Crumble's four frames last 4 × 4 = 16
    /// in total.
    /// </summary>
    internal const int FrameDuration = 4;

    private static readonly TerrainChangeFrame Cleared = new(
        SporeSpawnCeilingDraws.Family.Of(SporeSpawnCeilingDraw.Clear),
        FrameDuration);

    internal static readonly IdentityTable<SporeSpawnCeilingMutation, TerrainChange> Changes = new(
        new Dictionary<SporeSpawnCeilingMutation, TerrainChange>
        {
            [SporeSpawnCeilingMutation.Crumble] = new TerrainChange(
                1,
                [
                    new(SporeSpawnCeilingDraws.Family.Of(SporeSpawnCeilingDraw.CeilingCracked), FrameDuration, default, CrumbleSoundId),
                    new(SporeSpawnCeilingDraws.Family.Of(SporeSpawnCeilingDraw.CeilingCrumbling), FrameDuration),
                    new(SporeSpawnCeilingDraws.Family.Of(SporeSpawnCeilingDraw.CeilingCrumbled), FrameDuration),
                    Cleared
                ]),
            [SporeSpawnCeilingMutation.Clear] = new TerrainChange(1, [Cleared])
        });
}
