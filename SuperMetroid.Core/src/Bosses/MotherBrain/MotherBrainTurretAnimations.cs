/*
 * Builds the animation tables for the Mother Brain turret and its bullet from fixed frame data.
 * Poses lists one turret pose and one bullet pose per ring member, plus the impact pose. Segments
 * gives each turret and bullet direction a single held frame, and gives the impact a timed
 * sequence wrapped in cues. StartingAt turns each pose's whole segment into an animation that
 * holds at its end. Static initializers run in declaration order, so Poses and both frame maps
 * must stay above Segments, and Segments must stay above StartingAt, or they would read null.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Mother Brain room turret: the eight directional turret and the turret's own bullet. The bullet is an
/// enemy projectile, so its beats speak the <see cref="MotherBrainTurretCue"/> vocabulary (stop moving when
/// it hits, delete once the impact cloud has burned out). Pose-named and beat-based; no timing-at-spawn data.
/// </summary>
internal static partial class MotherBrainTurretAnimations
{
    /// <summary>
    /// Turret poses come first, then bullet poses, each in Ring.Members order, with the impact pose
    /// last. For example, a ring of eight members gives seventeen poses.
    /// </summary>
    private static readonly MotherBrainTurretPose[] Poses =
        [.. MotherBrainTurretDefinitions.Ring.Members.Select(MotherBrainTurretPose.Turret), .. MotherBrainTurretDefinitions.Ring.Members.Select(MotherBrainTurretPose.Bullet), MotherBrainTurretPose.BulletImpact];

    /// <summary>
    /// Segments takes its turret keys from this map, while Poses takes them from Ring.Members. A
    /// direction present in one but missing from the other leaves the two pose sets out of step.
    /// </summary>
    private static readonly IReadOnlyDictionary<MotherBrainTurretDirection, EnemyProjectileFrameId> TurretFrames = new Dictionary<MotherBrainTurretDirection, EnemyProjectileFrameId> { [MotherBrainTurretDirection.Left] = EnemyProjectileFrameId.MotherBrainTurretFacingLeft, [MotherBrainTurretDirection.DownLeft] = EnemyProjectileFrameId.MotherBrainTurretFacingDownLeft, [MotherBrainTurretDirection.Down] = EnemyProjectileFrameId.MotherBrainTurretFacingDown, [MotherBrainTurretDirection.DownRight] = EnemyProjectileFrameId.MotherBrainTurretFacingDownRight, [MotherBrainTurretDirection.Right] = EnemyProjectileFrameId.MotherBrainTurretFacingRight, [MotherBrainTurretDirection.UpRight] = EnemyProjectileFrameId.MotherBrainTurretFacingUpRight, [MotherBrainTurretDirection.Up] = EnemyProjectileFrameId.MotherBrainTurretFacingUp, [MotherBrainTurretDirection.UpLeft] = EnemyProjectileFrameId.MotherBrainTurretFacingUpLeft };
    /// <summary>
    /// This map feeds the bullet poses in the same way TurretFrames feeds the turret poses, so it
    /// must cover the same directions as Ring.Members.
    /// </summary>
    private static readonly IReadOnlyDictionary<MotherBrainTurretDirection, EnemyProjectileFrameId> BulletFrames = new Dictionary<MotherBrainTurretDirection, EnemyProjectileFrameId> { [MotherBrainTurretDirection.Left] = EnemyProjectileFrameId.MotherBrainTurretBulletFacingLeft, [MotherBrainTurretDirection.DownLeft] = EnemyProjectileFrameId.MotherBrainTurretBulletFacingDownLeft, [MotherBrainTurretDirection.Down] = EnemyProjectileFrameId.MotherBrainTurretBulletFacingDown, [MotherBrainTurretDirection.DownRight] = EnemyProjectileFrameId.MotherBrainTurretBulletFacingDownRight, [MotherBrainTurretDirection.Right] = EnemyProjectileFrameId.MotherBrainTurretBulletFacingRight, [MotherBrainTurretDirection.UpRight] = EnemyProjectileFrameId.MotherBrainTurretBulletFacingUpRight, [MotherBrainTurretDirection.Up] = EnemyProjectileFrameId.MotherBrainTurretBulletFacingUp, [MotherBrainTurretDirection.UpLeft] = EnemyProjectileFrameId.MotherBrainTurretBulletFacingUpLeft };

    /// <summary>
    /// The dictionary is first filled from the turret and bullet pairs, and the Dictionary
    /// constructor throws if two pairs share a key. The indexer in the initializer then adds the
    /// impact pose on top of those pairs.
    /// </summary>
    internal static UnpausedAnimationSegments<MotherBrainTurretPose, EnemyProjectileFrameId, MotherBrainTurretCue> Segments { get; } = new
        (
            new Dictionary<MotherBrainTurretPose, AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Unpaused[]>
            (
                TurretFrames.Select(facing => KeyValuePair.Create(MotherBrainTurretPose.Turret(facing.Key), new AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Unpaused[] { Still(facing.Value) }))
                .Concat(BulletFrames.Select(facing => KeyValuePair.Create(MotherBrainTurretPose.Bullet(facing.Key), new AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Unpaused[] { Still(facing.Value) })))
            )
            {
                // StopMoving comes first so the bullet halts before the cloud plays. Four 8-unit
                // cloud frames and one 32-unit speck run for 8+8+8+8+32 = 64 units before Delete
                // fires.
                [MotherBrainTurretPose.BulletImpact] = new AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Unpaused[]
                {
                    new AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Event(MotherBrainTurretCue.StopMoving),
                    new AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Frame(EnemyProjectileFrameId.MotherBrainTurretBulletFireCloud, 8),
                    new AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Frame(EnemyProjectileFrameId.MotherBrainTurretBulletFireCloudSpreading, 8),
                    new AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Frame(EnemyProjectileFrameId.MotherBrainTurretBulletFireCloudBreaking, 8),
                    new AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Frame(EnemyProjectileFrameId.MotherBrainTurretBulletFireCloudEmbers, 8),
                    new AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Frame(EnemyProjectileFrameId.MotherBrainTurretBulletSpeck, 32),
                    new AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Event(MotherBrainTurretCue.Delete),
                },
            },
            Poses);
    /// <summary>
    /// Each animation holds a single segment covering its pose's whole beat list and holds its last
    /// state when it ends. ToDictionary would throw if Poses held the same pose twice.
    /// </summary>
    internal static IReadOnlyDictionary<MotherBrainTurretPose, Animation<MotherBrainTurretPose>> StartingAt { get; } = Poses.ToDictionary
        (
            pose => pose,
            pose => new Animation<MotherBrainTurretPose>([Segments.Whole(pose)], AnimationEnd.Holds)
        );
    /// <summary>
    /// Turret and bullet poses use this as their only beat. It carries no duration, unlike the
    /// timed impact frames.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.Unpaused Still(EnemyProjectileFrameId frame) => new AnimationBeat<EnemyProjectileFrameId, MotherBrainTurretCue>.HeldFrame(frame);
}
