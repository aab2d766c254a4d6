/*
 * Holds the room, projectile, audio, presentation and actor services that the brain's drawing, cue
 * handling and spawning use.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Corpses;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainHead
{
    /// <summary>
    /// All are readonly and set only in the constructor, so a head keeps the same services for its
    /// whole life.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly EnemyPlaces _places;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyPresentation _presentation;
    private readonly EnemyFrameContext _frameContext;
    private readonly IMotherBrainRoomActors _roomActors;
    private readonly MotherBrainProjectiles _projectileAttacks;
}
