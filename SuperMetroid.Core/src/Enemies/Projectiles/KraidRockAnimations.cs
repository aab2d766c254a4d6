/*
 * Holds the fixed animation tables for Kraid's rock projectile and registers them for saved state.
 * Burst supplies the five flare frames; Segments maps each segment to its beats, where the two
 * poses are one held frame and the spit shot is one cue beat followed by Spark through
 * FlareRingFading at 4 updates each, so 20 updates of burst. StartingAt wraps each segment's whole
 * run in an Animation that either holds or stops at its end, and StartingWith reads from it.
 * __StateRegister names the class, registers the enum and generic types these tables use, then
 * catalogs the three tables, while __StateCatalogInitialized marks the type once the initializers
 * above it have run.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.Projectiles;

internal static partial class KraidRockAnimations
{
    /// <summary>
    /// Fills the five burst slots with this rock's frame ids, in cast order.
    /// </summary>
    private static FlareBurst Burst { get; } = new(EnemyProjectileFrameId.KraidRockSpark, EnemyProjectileFrameId.KraidRockFlareBall,
        EnemyProjectileFrameId.KraidRockFlareRingCored, EnemyProjectileFrameId.KraidRockFlareRing, EnemyProjectileFrameId.KraidRockFlareRingFading);

    /// <summary>
    /// Static initializers run in textual order, so Burst has to stay above this table and this
    /// table above StartingAt. Moved lower, either one would read null.
    /// </summary>
    internal static UnpausedAnimationSegments<KraidRockSegment, EnemyProjectileFrameId, KraidRockCue> Segments { get; } = new(new Dictionary<KraidRockSegment, AnimationBeat<EnemyProjectileFrameId, KraidRockCue>.Unpaused[]>
    {
        [KraidRockSegment.SharedPose] = [new AnimationBeat<EnemyProjectileFrameId, KraidRockCue>.HeldFrame(EnemyProjectileFrameId.KraidRockLarge)],
        [KraidRockSegment.RisingRightPose] = [new AnimationBeat<EnemyProjectileFrameId, KraidRockCue>.HeldFrame(EnemyProjectileFrameId.KraidRockSmall)],
        [KraidRockSegment.SpitRockShot] =
        [
            new AnimationBeat<EnemyProjectileFrameId, KraidRockCue>.Event(KraidRockCue.StopFlyingFromNextPass),
            .. FlareBurst.Steady<KraidRockCue>(Burst, 4),
        ],
    });

    /// <summary>
    /// The two poses hold on their single frame, while the spit shot stops once its burst ends.
    /// Each segment passed to StartingWith needs an entry here.
    /// </summary>
    internal static IReadOnlyDictionary<KraidRockSegment, Animation<KraidRockSegment>> StartingAt { get; } = new Dictionary<KraidRockSegment, Animation<KraidRockSegment>>
    {
        [KraidRockSegment.SharedPose] = new([Segments.Whole(KraidRockSegment.SharedPose)], AnimationEnd.Holds),
        [KraidRockSegment.RisingRightPose] = new([Segments.Whole(KraidRockSegment.RisingRightPose)], AnimationEnd.Holds),
        [KraidRockSegment.SpitRockShot] = new([Segments.Whole(KraidRockSegment.SpitRockShot)], AnimationEnd.Stops),
    };

    /// <summary>
    /// A plain indexer lookup, so only SharedPose, RisingRightPose and SpitRockShot resolve; any
    /// other segment value throws KeyNotFoundException rather than falling back to a default
    /// animation.
    /// </summary>
    internal static Animation<KraidRockSegment> StartingWith(KraidRockSegment segment) => StartingAt[segment];
    /// <summary>
    /// Registers everything the three cataloged tables need, so that saved state can refer to them
    /// by name instead of rebuilding them.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin decides whether this type's registration goes ahead; when it returns false, the
        // method ends and nothing below is registered.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimations)))
        {
            return;
        }

        // A static class can't be a Node, since it has no instances to write, so it is given only
        // a graph name here, which the Catalog call below reuses.
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimations"));
        // These three enums are the key type of both tables, the frame ids in every beat and the
        // cue fired by the spit shot.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment"), false);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockCue>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockCue"), false);
        // Segments is an UnpausedAnimationSegments over the same three type arguments, so that
        // generic type registers itself here.
        global::SuperMetroid.Core.Animation.UnpausedAnimationSegments<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Projectiles.KraidRockCue>.__StateRegister(__registry);
        // The values in StartingAt are Animation objects over KraidRockSegment, so that type is
        // registered too.
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment>.__StateRegister(__registry);
        // StartingAt is a dictionary from segment to Animation, and Map registers that key and
        // value pairing.
        __registry.Map<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment>>();
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment"), false);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockCue>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockCue"), false);
        global::SuperMetroid.Core.Animation.UnpausedAnimationSegments<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment, global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId, global::SuperMetroid.Core.Enemies.Projectiles.KraidRockCue>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment>.__StateRegister(__registry);
        __registry.Map<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Enemies.Projectiles.KraidRockSegment>>();
        // Publishes the three static tables under their member names.
        __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimations"), [
            new StateGraphCatalogMember("Burst", () => global::SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimations.Burst),
            new StateGraphCatalogMember("Segments", () => global::SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimations.Segments),
            new StateGraphCatalogMember("StartingAt", () => global::SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimations.StartingAt),
        ]);
    }


    /// <summary>
    /// Declared last, so Mark runs only after Burst, Segments and StartingAt are built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Enemies.Projectiles.KraidRockAnimations));
}
