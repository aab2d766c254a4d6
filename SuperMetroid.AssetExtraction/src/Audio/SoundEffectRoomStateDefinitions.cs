/*
 * Maps six enemy sound effects to the room state each is rendered in: Phantoon's three appearance
 * sounds share one Wrecked Ship state, Crocomire's two cries share a Norfair state, and the spore
 * sound uses the Spore Spawn state.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.AssetExtraction.Audio;

// The room state each listed effect is rendered in.
internal static partial class SoundEffectRoomStateDefinitions
{
    /// <summary>
    /// Indexer assignments keep the last value for a repeated key instead of throwing, and freezing
    /// makes the table read-only once built.
    /// </summary>
    internal static readonly FrozenDictionary<SoundEffectId, RoomStateSettings> PlayedIn =
        new Dictionary<SoundEffectId, RoomStateSettings>
        {
            [EnemySound.PhantoonAppearsMiddle] = WreckedShipRoomStateDefinitions.PhantoonDefault,
            [EnemySound.PhantoonAppearsLow] = WreckedShipRoomStateDefinitions.PhantoonDefault,
            [EnemySound.PhantoonAppearsHigh] = WreckedShipRoomStateDefinitions.PhantoonDefault,
            [EnemySound.CrocomireCry] = NorfairRoomStateDefinitions.CrocomireDefault,
            [EnemySound.CrocomireMeltingCry] = NorfairRoomStateDefinitions.CrocomireDefault,
            [EnemySound.ShotSporeSpawn] = BrinstarRoomStateDefinitions.SporeSpawnDefault,
        }.ToFrozenDictionary();
}
