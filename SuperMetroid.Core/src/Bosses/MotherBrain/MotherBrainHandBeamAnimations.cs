/*
 * Defines the hand beam's frame table and its single starting animation. The Stage segment shows a
 * small orb, raises the spawn cue, then steps through six more orb frames. The Delete segment
 * holds only the Delete cue. StartingAt plays Stage a set number of times, then Delete, and holds
 * at the end. __StateRegister exposes both tables to the state graph registry.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The hand beam's frame cycle, repeated and then ended by
/// <see cref="MotherBrainHandBeamCue.Delete"/>.
/// </summary>
internal static partial class MotherBrainHandBeamAnimations
{
    // Cycles played before the projectile is deleted; each cycle's
    // spawn cue opens the next beam.
    private const int Stages = 3;

    /// <summary>
    /// Frame durations in Stage add to 13 per cycle (3+3+2+2+1+1+1), and the SpawnNextBeam event
    /// sits after the first 3. With Stages at 3, that event beat is reached three times across 39
    /// duration units before the Delete segment runs. The beat arrays live in one static dictionary
    /// shared by every projectile.
    /// </summary>
    internal static UnpausedAnimationSegments<MotherBrainHandBeamSegment, EnemyProjectileFrameId, MotherBrainHandBeamCue>
        Segments { get; } = new(
            new Dictionary<
                    MotherBrainHandBeamSegment,
                    AnimationBeat<EnemyProjectileFrameId, MotherBrainHandBeamCue>.Unpaused[]>
                {
                    [MotherBrainHandBeamSegment.Stage] =
                    [
                        Show(EnemyProjectileFrameId.MotherBrainHandBeamOrbSmall, 3),
                        new AnimationBeat<EnemyProjectileFrameId, MotherBrainHandBeamCue>.Event(
                            MotherBrainHandBeamCue.SpawnNextBeam),
                        Show(EnemyProjectileFrameId.MotherBrainHandBeamOrbRed, 3),
                        Show(EnemyProjectileFrameId.MotherBrainHandBeamOrbRedYellowCore, 2),
                        Show(EnemyProjectileFrameId.MotherBrainHandBeamOrbOrange, 2),
                        Show(EnemyProjectileFrameId.MotherBrainHandBeamOrbWhiteCore, 1),
                        Show(EnemyProjectileFrameId.MotherBrainHandBeamOrbYellow, 1),
                        Show(EnemyProjectileFrameId.MotherBrainHandBeamOrbWhite, 1),
                    ],
                    [MotherBrainHandBeamSegment.Delete] =
                    [
                        new AnimationBeat<EnemyProjectileFrameId, MotherBrainHandBeamCue>.Event(
                            MotherBrainHandBeamCue.Delete),
                    ],
                });

    /// <summary>
    /// Segments is declared above this property, and static initializers run in text order, so it
    /// is already built here; reordering the two would make this initializer read null. Stage is
    /// the only key, and the animation class's constructor indexes it. The Delete segment comes
    /// once, after the repeats, and AnimationEnd.Holds applies when the sequence finishes.
    /// </summary>
    internal static IReadOnlyDictionary<MotherBrainHandBeamSegment, Animation<MotherBrainHandBeamSegment>> StartingAt { get; } =
        new Dictionary<MotherBrainHandBeamSegment, Animation<MotherBrainHandBeamSegment>>
        {
            [MotherBrainHandBeamSegment.Stage] = new(
                [
                    Segments.Repeated(MotherBrainHandBeamSegment.Stage, Stages),
                    Segments.Whole(MotherBrainHandBeamSegment.Delete),
                ],
                AnimationEnd.Holds),
        };

    /// <summary>
    /// Marks this type with StateGraphCatalogInitializations during static initialization, after
    /// both tables are built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized =
        StateGraphCatalogInitializations.Mark(typeof(MotherBrainHandBeamAnimations));

    /// <summary>
    /// Shorthand for a Frame beat typed as Unpaused, so it can sit in the segment arrays beside
    /// Event beats.
    /// </summary>
    private static AnimationBeat<EnemyProjectileFrameId, MotherBrainHandBeamCue>.Unpaused Show(
        EnemyProjectileFrameId frame,
        int duration) =>
        new AnimationBeat<EnemyProjectileFrameId, MotherBrainHandBeamCue>.Frame(frame, duration);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Returns before registering anything when Begin reports false for this type.
        if (!__registry.Begin(typeof(MotherBrainHandBeamAnimations)))
            return;
        __registry.Name(typeof(MotherBrainHandBeamAnimations),
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamAnimations"));
        // Registers the enums and generic types that Segments and StartingAt are built from; the
        // same set is registered again before the catalog.
        __registry.Enum<MotherBrainHandBeamSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamSegment"), false);
        __registry.Enum<EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
        __registry.Enum<MotherBrainHandBeamCue>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamCue"), false);
        UnpausedAnimationSegments<MotherBrainHandBeamSegment, EnemyProjectileFrameId, MotherBrainHandBeamCue>.__StateRegister(__registry);
        Animation<MotherBrainHandBeamSegment>.__StateRegister(__registry);
        __registry.Map<MotherBrainHandBeamSegment, Animation<MotherBrainHandBeamSegment>>();
        __registry.Enum<MotherBrainHandBeamSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamSegment"), false);
        __registry.Enum<EnemyProjectileFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameId"), false);
        __registry.Enum<MotherBrainHandBeamCue>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamCue"), false);
        UnpausedAnimationSegments<MotherBrainHandBeamSegment, EnemyProjectileFrameId, MotherBrainHandBeamCue>.__StateRegister(__registry);
        Animation<MotherBrainHandBeamSegment>.__StateRegister(__registry);
        __registry.Map<MotherBrainHandBeamSegment, Animation<MotherBrainHandBeamSegment>>();
        // The catalog reads Segments and StartingAt through lambdas, so it gets the live static
        // instances. Stages and Show are not listed.
        __registry.Catalog(typeof(MotherBrainHandBeamAnimations),
            new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamAnimations"),
            new StateGraphCatalogMember("Segments", () => Segments),
            new StateGraphCatalogMember("StartingAt", () => StartingAt));
    }
}
