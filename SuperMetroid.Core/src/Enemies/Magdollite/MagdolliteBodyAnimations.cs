/*
 * Defines the fixed animation tables for the Magdollite body, one entry per pillar height from one
 * to eight segments, and registers them with the state-graph registry. Segments maps each body
 * segment to a single held frame. StartingAt wraps each whole segment in an animation that holds
 * at its end, so an animation started at a given pillar height stays on that one frame.
 * __StateRegister names the class, registers the types its members are built from, then catalogs
 * both tables by name.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Magdollite;

internal static partial class MagdolliteBodyAnimations
{
    /// <summary>
    /// Each of the eight entries is a single beat built by Hold, with no cue; looking up
    /// FiveSegmentPillar, for example, yields just the frame MagdolliteFiveSegmentPillar.
    /// </summary>
    internal static AnimationSegments<MagdolliteBodySegment, EnemyFrameId, NoAnimationCue> Segments { get; } =
        new(new Dictionary<MagdolliteBodySegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>
        {
            [MagdolliteBodySegment.OneSegmentPillar] = [Hold(EnemyFrameId.MagdolliteOneSegmentPillar)],
            [MagdolliteBodySegment.TwoSegmentPillar] = [Hold(EnemyFrameId.MagdolliteTwoSegmentPillar)],
            [MagdolliteBodySegment.ThreeSegmentPillar] = [Hold(EnemyFrameId.MagdolliteThreeSegmentPillar)],
            [MagdolliteBodySegment.FourSegmentPillar] = [Hold(EnemyFrameId.MagdolliteFourSegmentPillar)],
            [MagdolliteBodySegment.FiveSegmentPillar] = [Hold(EnemyFrameId.MagdolliteFiveSegmentPillar)],
            [MagdolliteBodySegment.SixSegmentPillar] = [Hold(EnemyFrameId.MagdolliteSixSegmentPillar)],
            [MagdolliteBodySegment.SevenSegmentPillar] = [Hold(EnemyFrameId.MagdolliteSevenSegmentPillar)],
            [MagdolliteBodySegment.EightSegmentPillar] = [Hold(EnemyFrameId.MagdolliteEightSegmentPillar)]
        });

    /// <summary>
    /// Reads Segments during initialization, which works because static initializers run in textual
    /// order and Segments is declared above; each value plays one whole segment and ends with
    /// AnimationEnd.Holds, so playback rests on that frame.
    /// </summary>
    internal static Dictionary<MagdolliteBodySegment, Animation<MagdolliteBodySegment>> StartingAt { get; } = new()
    {
        [MagdolliteBodySegment.OneSegmentPillar] = new([Segments.Whole(MagdolliteBodySegment.OneSegmentPillar)], AnimationEnd.Holds),
        [MagdolliteBodySegment.TwoSegmentPillar] = new([Segments.Whole(MagdolliteBodySegment.TwoSegmentPillar)], AnimationEnd.Holds),
        [MagdolliteBodySegment.ThreeSegmentPillar] = new([Segments.Whole(MagdolliteBodySegment.ThreeSegmentPillar)], AnimationEnd.Holds),
        [MagdolliteBodySegment.FourSegmentPillar] = new([Segments.Whole(MagdolliteBodySegment.FourSegmentPillar)], AnimationEnd.Holds),
        [MagdolliteBodySegment.FiveSegmentPillar] = new([Segments.Whole(MagdolliteBodySegment.FiveSegmentPillar)], AnimationEnd.Holds),
        [MagdolliteBodySegment.SixSegmentPillar] = new([Segments.Whole(MagdolliteBodySegment.SixSegmentPillar)], AnimationEnd.Holds),
        [MagdolliteBodySegment.SevenSegmentPillar] = new([Segments.Whole(MagdolliteBodySegment.SevenSegmentPillar)], AnimationEnd.Holds),
        [MagdolliteBodySegment.EightSegmentPillar] = new([Segments.Whole(MagdolliteBodySegment.EightSegmentPillar)], AnimationEnd.Holds)
    };

    /// <summary>
    /// Initialized with the other statics, so Mark is called for this type when the class is first
    /// initialized.
    /// </summary>
    private static readonly bool __StateCatalogInitialized =
        StateGraphCatalogInitializations.Mark(typeof(MagdolliteBodyAnimations));

    /// <summary>
    /// Wraps a frame as a HeldFrame beat so each table entry stays on one line.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, NoAnimationCue> Hold(EnemyFrameId frame) =>
        new AnimationBeat<EnemyFrameId, NoAnimationCue>.HeldFrame(frame);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing below runs and the class is neither named nor
        // cataloged.
        if (!__registry.Begin(typeof(MagdolliteBodyAnimations)))
        {
            return;
        }

        __registry.Name(typeof(MagdolliteBodyAnimations),
            new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyAnimations", Array.Empty<Type>()));

        RegisterMemberTypes(__registry);
        RegisterMemberTypes(__registry);

        // Each catalog entry is a lambda, so the tables are read when the entry is invoked, not
        // when it is registered.
        __registry.Catalog(typeof(MagdolliteBodyAnimations),
            new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyAnimations", Array.Empty<Type>()),
            new StateGraphCatalogMember[]
            {
                new("Segments", () => Segments),
                new("StartingAt", () => StartingAt)
            });
    }

    /// <summary>
    /// Registers each type the two tables are built from: the three enums, the segment table type,
    /// the animation type and the dictionary type StartingAt uses.
    /// </summary>
    private static void RegisterMemberTypes(IStateGraphRegistry __registry)
    {
        __registry.Enum<MagdolliteBodySegment>(
            new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodySegment", Array.Empty<Type>()), false);
        __registry.Enum<EnemyFrameId>(
            new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId", Array.Empty<Type>()), false);
        __registry.Enum<NoAnimationCue>(
            new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue", Array.Empty<Type>()), false);
        AnimationSegments<MagdolliteBodySegment, EnemyFrameId, NoAnimationCue>.__StateRegister(__registry);
        Animation<MagdolliteBodySegment>.__StateRegister(__registry);
        __registry.Dictionary<MagdolliteBodySegment, Animation<MagdolliteBodySegment>>();
    }
}
