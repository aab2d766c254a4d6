/*
 * Builds the Morph Ball Eye's fixed animation tables once, in static initializers, and exposes
 * them to the enemy's code. Segments maps each segment to its beats, which the Deactivating,
 * Activating, Show and Hold helpers build. StartingAt chains those segments into whole animations,
 * and its initializer calls Segments.Whole, so it depends on Segments being declared, and
 * therefore initialized, above it. StartingWith is a plain indexer on StartingAt, so a segment
 * with no entry among its ten keys throws KeyNotFoundException. AimFrames lists 16 look frames
 * starting at TrigonometryAngle.Zero; UpUpRight fills the first two entries and UpUpLeft the last
 * two. __StateRegister describes these tables and their types to a state-graph registry by name.
 */
namespace SuperMetroid.Core.Enemies.MorphBallEye;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

/// <summary>
/// Centralized authored animation for the shared Morph Ball Eye body.
/// </summary>
internal static partial class MorphBallEyeAnimations
{
    /// <summary>
    /// Authored eye beats for each segment.
    /// </summary>
    internal static AnimationSegments<MorphBallEyeSegment, EnemyFrameId, NoAnimationCue> Segments { get; } =
        new(new Dictionary<MorphBallEyeSegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
            [MorphBallEyeSegment.FacingRightDeactivating] = Deactivating(
                EnemyFrameId.MorphBallEyeFacingRightHalfOpen,
                EnemyFrameId.MorphBallEyeLookingLeft),
            [MorphBallEyeSegment.FacingRightClosed] =
            [
                Hold(EnemyFrameId.MorphBallEyeFacingRightClosed),
            ],
            [MorphBallEyeSegment.FacingLeftDeactivating] = Deactivating(
                EnemyFrameId.MorphBallEyeFacingLeftHalfOpen,
                EnemyFrameId.MorphBallEyeLookingRight),
            [MorphBallEyeSegment.FacingLeftClosed] =
            [
                Hold(EnemyFrameId.MorphBallEyeFacingLeftClosed),
            ],
            [MorphBallEyeSegment.FacingRightActivating] = Activating(
                EnemyFrameId.MorphBallEyeFacingRightClosed,
                EnemyFrameId.MorphBallEyeFacingRightHalfOpen),
            [MorphBallEyeSegment.FacingLeftActivating] = Activating(
                EnemyFrameId.MorphBallEyeFacingLeftClosed,
                EnemyFrameId.MorphBallEyeFacingLeftHalfOpen),
            [MorphBallEyeSegment.MountFacingRight] =
            [
                Hold(EnemyFrameId.MorphEyeMountRight),
            ],
            [MorphBallEyeSegment.MountFacingDown] =
            [
                Hold(EnemyFrameId.MorphEyeMountDown),
            ],
            [MorphBallEyeSegment.MountFacingLeft] =
            [
                Hold(EnemyFrameId.MorphEyeMountLeft),
            ],
            [MorphBallEyeSegment.MountFacingUp] =
            [
                Hold(EnemyFrameId.MorphEyeMountUp),
            ],
        });

    /// <summary>
    /// Authored start animation per <see cref="MorphBallEyeSegment" />; deactivating segments run on
    /// into their closed segment.
    /// </summary>
    internal static Dictionary<MorphBallEyeSegment, Animation<MorphBallEyeSegment>> StartingAt { get; } = new()
    {
        [MorphBallEyeSegment.FacingRightDeactivating] = new(
            [
                Segments.Whole(MorphBallEyeSegment.FacingRightDeactivating),
                Segments.Whole(MorphBallEyeSegment.FacingRightClosed),
            ],
            AnimationEnd.Holds),
        [MorphBallEyeSegment.FacingRightClosed] = new([Segments.Whole(MorphBallEyeSegment.FacingRightClosed)], AnimationEnd.Holds),
        [MorphBallEyeSegment.FacingLeftDeactivating] = new(
            [
                Segments.Whole(MorphBallEyeSegment.FacingLeftDeactivating),
                Segments.Whole(MorphBallEyeSegment.FacingLeftClosed),
            ],
            AnimationEnd.Holds),
        [MorphBallEyeSegment.FacingLeftClosed] = new([Segments.Whole(MorphBallEyeSegment.FacingLeftClosed)], AnimationEnd.Holds),
        [MorphBallEyeSegment.FacingRightActivating] = new([Segments.Whole(MorphBallEyeSegment.FacingRightActivating)], AnimationEnd.Holds),
        [MorphBallEyeSegment.FacingLeftActivating] = new([Segments.Whole(MorphBallEyeSegment.FacingLeftActivating)], AnimationEnd.Holds),
        [MorphBallEyeSegment.MountFacingRight] = new([Segments.Whole(MorphBallEyeSegment.MountFacingRight)], AnimationEnd.Holds),
        [MorphBallEyeSegment.MountFacingDown] = new([Segments.Whole(MorphBallEyeSegment.MountFacingDown)], AnimationEnd.Holds),
        [MorphBallEyeSegment.MountFacingLeft] = new([Segments.Whole(MorphBallEyeSegment.MountFacingLeft)], AnimationEnd.Holds),
        [MorphBallEyeSegment.MountFacingUp] = new([Segments.Whole(MorphBallEyeSegment.MountFacingUp)], AnimationEnd.Holds),
    };

    /// <summary>
    /// Eye look frames around the turn ring, starting at <see cref="TrigonometryAngle.Zero" />.
    /// </summary>
    internal static TurnArcs<EnemyFrameId> AimFrames { get; } = new(TrigonometryAngle.Zero,
    [
        EnemyFrameId.MorphBallEyeLookingUpUpRight,
        EnemyFrameId.MorphBallEyeLookingUpUpRight,
        EnemyFrameId.MorphBallEyeLookingUpRight,
        EnemyFrameId.MorphBallEyeLookingRightUpRight,
        EnemyFrameId.MorphBallEyeLookingRight,
        EnemyFrameId.MorphBallEyeLookingRightDownRight,
        EnemyFrameId.MorphBallEyeLookingDownRight,
        EnemyFrameId.MorphBallEyeLookingDownDownRight,
        EnemyFrameId.MorphBallEyeLookingDownDownLeft,
        EnemyFrameId.MorphBallEyeLookingDownLeft,
        EnemyFrameId.MorphBallEyeLookingLeftDownLeft,
        EnemyFrameId.MorphBallEyeLookingLeft,
        EnemyFrameId.MorphBallEyeLookingLeftUpLeft,
        EnemyFrameId.MorphBallEyeLookingUpLeft,
        EnemyFrameId.MorphBallEyeLookingUpUpLeft,
        EnemyFrameId.MorphBallEyeLookingUpUpLeft,
    ]);

    /// <summary>
    /// Static initializers run in textual order, so Mark is called with this type only after
    /// Segments, StartingAt and AimFrames have been built during the class's first initialization.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(MorphBallEyeAnimations));

    /// <summary>Authored start animation for a segment.</summary>
    internal static Animation<MorphBallEyeSegment> StartingWith(MorphBallEyeSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Half-open for 8 frames, a look for 48 frames, then half-open for 5 frames.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Deactivating(EnemyFrameId halfOpen, EnemyFrameId ballEyeLooking) =>
    [
        Show(halfOpen, 8),
        Show(ballEyeLooking, 48),
        Show(halfOpen, 5),
    ];

    /// <summary>Closed for 32 frames, then holds half-open (shared by Right and Left).</summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue>[] Activating(EnemyFrameId closed, EnemyFrameId halfOpen) =>
    [
        Show(closed, 32),
        Hold(halfOpen),
    ];

    /// <summary>
    /// Show makes a timed Frame beat. In Deactivating the durations 8, 48 and 5 add up to 61 frames
    /// before the segment ends, and StartingAt then continues into the matching closed segment,
    /// which is a single held frame. Activating shows the closed frame for 32 frames, and its final
    /// Hold beat then keeps it half-open.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Show(EnemyFrameId frame, int duration) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.Frame(frame, duration);

    /// <summary>
    /// Hold makes a HeldFrame beat, which carries no duration. Every closed and mount segment is a
    /// single Hold, and StartingAt ends each of its animations with AnimationEnd.Holds.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.HeldFrame(frame);

    /// <summary>
    /// Describes this class to the registry: its own name, the enum types used as table type
    /// arguments, the generic table types, and a catalog of the three tables.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns before naming, describing or cataloging
        // anything for this type.
        if (!__registry.Begin(typeof(MorphBallEyeAnimations)))
        {
            return;
        }

        __registry.Name(typeof(MorphBallEyeAnimations), new StateGraphName("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeAnimations"));
        // Each enum registration gives a type argument of the tables a full name string made of
        // its namespace and type name.
        __registry.Enum<MorphBallEyeSegment>(new StateGraphName("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeSegment"));
        __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
        // Each generic table type describes itself through its own static __StateRegister, closed
        // over the same type arguments the properties use.
        global::SuperMetroid.Core.Animation.AnimationSegments<MorphBallEyeSegment, EnemyFrameId, NoAnimationCue>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<MorphBallEyeSegment>.__StateRegister(__registry);
        // Registers the dictionary shape behind StartingAt, keyed by segment with Animation
        // values.
        __registry.Dictionary<MorphBallEyeSegment, global::SuperMetroid.Core.Animation.Animation<MorphBallEyeSegment>>();
        global::SuperMetroid.Core.Spatial.TurnArcs<EnemyFrameId>.__StateRegister(__registry);
        __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"));
        global::SuperMetroid.Core.Spatial.TurnArcs<EnemyFrameId>.__StateRegister(__registry);
        __registry.Enum<MorphBallEyeSegment>(new StateGraphName("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeSegment"));
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"));
        global::SuperMetroid.Core.Animation.AnimationSegments<MorphBallEyeSegment, EnemyFrameId, NoAnimationCue>.__StateRegister(__registry);
        global::SuperMetroid.Core.Animation.Animation<MorphBallEyeSegment>.__StateRegister(__registry);
        __registry.Dictionary<MorphBallEyeSegment, global::SuperMetroid.Core.Animation.Animation<MorphBallEyeSegment>>();
        // Catalog pairs the type with its name and lists its three tables alphabetically by member
        // name, each exposed through a lambda that returns the static property.
        __registry.Catalog(typeof(MorphBallEyeAnimations), new StateGraphName("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeAnimations"),
        [
            new StateGraphCatalogMember("AimFrames", () => AimFrames),
            new StateGraphCatalogMember("Segments", () => Segments),
            new StateGraphCatalogMember("StartingAt", () => StartingAt),
        ]);
    }
}
