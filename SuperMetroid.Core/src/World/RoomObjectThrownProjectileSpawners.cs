using SuperMetroid.Core;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Torizo;

namespace SuperMetroid.Core.World;

/// <summary>
/// The room objects that spawn thrown projectiles: the Mother Brain's glass shards and the Bomb Torizo statue's
/// fragments. The state graph records them as one pair, so a restore brings both back together.
/// </summary>
[StateGraph]
internal sealed partial record RoomObjectThrownProjectileSpawners(
    IMotherBrainGlassShardSpawner GlassShards,
    IBombTorizoStatueFragmentSpawner StatueFragments);
