/*
 * Builds, for every projectile pose, a one-frame animation that holds that pose, and maps each
 * pose to the projectile appearance drawn for it. The constructor hands the base class the pose
 * together with its prebuilt animation. The Segments and Present overrides are how the base class
 * reads the shared segment table and turns a frame into an appearance.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;

namespace SuperMetroid.Core.Bosses.Kraid;

/// Each pose of the projectile, held as a single frame.
internal sealed partial class FakeKraidProjectileAnimation : EnemyProjectileSilentAnimation<FakeKraidProjectilePose, FakeKraidProjectilePose>
{
    /// <summary>
    /// Keyed by every value of the pose enum. Each segment is a single HeldFrame beat of its own
    /// pose and carries no cues.
    /// </summary>
    private static UnpausedAnimationSegments<FakeKraidProjectilePose, FakeKraidProjectilePose, NoAnimationCue> PoseSegments { get; } =
        new(
            ReadOnlySpanQueries.ToDictionary(
                Enum.GetValues<FakeKraidProjectilePose>(),
                pose => pose,
                pose => new AnimationBeat<FakeKraidProjectilePose, NoAnimationCue>.Unpaused[]
                {
                    new AnimationBeat<FakeKraidProjectilePose, NoAnimationCue>.HeldFrame(pose),
                }));

    /// <summary>
    /// Must stay below PoseSegments, because static initializers run in textual order and this one
    /// reads PoseSegments. Each animation wraps its pose's whole segment and holds at the end.
    /// </summary>
    private static Dictionary<FakeKraidProjectilePose, Animation<FakeKraidProjectilePose>> PoseAnimations { get; } =
        ReadOnlySpanQueries.ToDictionary(
            Enum.GetValues<FakeKraidProjectilePose>(),
            pose => pose,
            pose => new Animation<FakeKraidProjectilePose>(
                new[]
                {
                    PoseSegments.Whole(pose),
                },
                AnimationEnd.Holds));

    /// Every pose and the projectile appearance it shows.
    internal static IReadOnlyDictionary<FakeKraidProjectilePose, EnemyProjectileFrameId> ShownProjectileFrames { get; } =
        new Dictionary<FakeKraidProjectilePose, EnemyProjectileFrameId>
        {
            [FakeKraidProjectilePose.Spit] = EnemyProjectileFrameId.FakeKraidSpit,
            [FakeKraidProjectilePose.SpikeLeft] = EnemyProjectileFrameId.FakeKraidSpikeLeft,
            [FakeKraidProjectilePose.SpikeRight] = EnemyProjectileFrameId.FakeKraidSpikeRight,
        };

    /// <summary>
    /// Both tables cover every defined pose, so only an undefined cast value would make this
    /// indexer throw.
    /// </summary>
    public FakeKraidProjectileAnimation(FakeKraidProjectilePose pose)
        : base(pose, PoseAnimations[pose]) { }

    private protected override IUnpausedAnimationPlay<FakeKraidProjectilePose, FakeKraidProjectilePose, NoAnimationCue> Segments => PoseSegments;

    /// <summary>
    /// ShownProjectileFrames is written out by hand. A pose added to the enum without an entry here
    /// throws KeyNotFoundException when shown.
    /// </summary>
    private protected override EnemyProjectileFrameId Present(FakeKraidProjectilePose frame) => ShownProjectileFrames[frame];
}
