/*
 * Defines the Ceres elevator arrival animation as a table of pose beats per segment, plus the
 * animation that plays when starting at each segment. Segments holds the beats. StartingAt wraps
 * each segment's whole beat run into an Animation: the pad one loops and the platform one holds.
 * StartingWith looks an animation up by segment. __StateRegister describes the enums, the segment
 * table and the map types to a state-graph registry, then catalogs both tables.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresElevatorArrivalAnimations
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Stops without registering anything when Begin returns false.
        if (!__registry.Begin(typeof(CeresElevatorArrivalAnimations)))
        {
            return;
        }
        __registry.Name(typeof(CeresElevatorArrivalAnimations), new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalAnimations"));
        __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment>(new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment"), false);
        __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>(new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose"), false);
        __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new StateGraphName(@"SuperMetroid.Core.Animation.NoAnimationCue"), false);
        global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment, global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment>.__StateRegister(__registry);
        __registry.Map<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment>>();
        __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment>(new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment"), false);
        __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose>(new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose"), false);
        __registry.Enum<global::SuperMetroid.Core.Animation.NoAnimationCue>(new StateGraphName(@"SuperMetroid.Core.Animation.NoAnimationCue"), false);
        global::SuperMetroid.Core.Animation.AnimationSegments<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment, global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPose, global::SuperMetroid.Core.Animation.NoAnimationCue>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment>.__StateRegister(__registry);
        __registry.Map<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment, global::SuperMetroid.Core.Animation.Animation<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalSegment>>();
        // Both members are catalogued as lambdas, so each table is read when the catalog asks for
        // it, not at registration.
        __registry.Catalog(typeof(CeresElevatorArrivalAnimations), new StateGraphName(@"SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalAnimations"), new StateGraphCatalogMember(@"Segments", () => Segments), new StateGraphCatalogMember(@"StartingAt", () => StartingAt));
    }

    /// <summary>
    /// Must stay declared above StartingAt. Static initializers run in textual order and StartingAt
    /// reads Segments, so Segments would still be null if it were moved below.
    /// </summary>
    internal static AnimationSegments<CeresElevatorArrivalSegment, CeresElevatorArrivalPose, NoAnimationCue> Segments { get; } =
        new(new Dictionary<CeresElevatorArrivalSegment, AnimationBeat<CeresElevatorArrivalPose, NoAnimationCue>[]>
        {
            [CeresElevatorArrivalSegment.Pad] =
            [
                Show(CeresElevatorArrivalPose.PadUnlit, 1),
                Show(CeresElevatorArrivalPose.PadLit, 1),
            ],
            [CeresElevatorArrivalSegment.Platform] =
            [
                new AnimationBeat<CeresElevatorArrivalPose, NoAnimationCue>.HeldFrame(CeresElevatorArrivalPose.Platform),
            ],
        });

    internal static IReadOnlyDictionary<CeresElevatorArrivalSegment, Animation<CeresElevatorArrivalSegment>> StartingAt { get; } =
        new Dictionary<CeresElevatorArrivalSegment, Animation<CeresElevatorArrivalSegment>>
        {
            [CeresElevatorArrivalSegment.Pad] = Animation<CeresElevatorArrivalSegment>.Looping([Segments.Whole(CeresElevatorArrivalSegment.Pad)]),
            [CeresElevatorArrivalSegment.Platform] = new([Segments.Whole(CeresElevatorArrivalSegment.Platform)], AnimationEnd.Holds),
        };

    /// <summary>The animation starting at a segment.</summary>
    internal static Animation<CeresElevatorArrivalSegment> StartingWith(CeresElevatorArrivalSegment segment) => StartingAt[segment];

    /// <summary>
    /// Builds a timed Frame beat; both pad beats use it with a duration of 1.
    /// </summary>
    private static AnimationBeat<CeresElevatorArrivalPose, NoAnimationCue> Show(CeresElevatorArrivalPose pose, int duration) =>
        new AnimationBeat<CeresElevatorArrivalPose, NoAnimationCue>.Frame(pose, duration);

    /// <summary>
    /// Declared last, so its Mark call runs after Segments and StartingAt have been built during
    /// class initialization.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(CeresElevatorArrivalAnimations));
}
