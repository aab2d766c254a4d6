/*
 * Builds the animations for Draygon's wall cannon. The beat lists for each side are registered by
 * segment in Segments. Looks then combines three of those segments for each orientation: a shield
 * that holds its last frame, a hit flash that repeats Flashes times and then stops, and sparks
 * that loop. The right and left entries have the same layout and differ only in their draw values.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Draygon;

internal static partial class DraygonCannonAnimationDefinitions
{
    /// <summary>
    /// Each duration counts updates for a single Show frame.
    /// </summary>
    internal const int ShieldDuration = 8;
    internal const int FlashShieldDuration = 3;
    internal const int FlashWhiteDuration = 4;
    /// <summary>
    /// One hit-flash pass lasts 3 + 4 = 7 updates, so three repeats play for 21 updates before the
    /// flash animation stops.
    /// </summary>
    internal const int Flashes = 3;
    /// <summary>
    /// Four spark frames of 6 updates give one 24-update loop.
    /// </summary>
    internal const int SparkDuration = 6;

    /// <summary>
    /// The shield is a single 8-update frame. Because its animation ends with Holds, the shield
    /// stays drawn after those 8 updates.
    /// </summary>
    private static AnimationBeat<DraygonCannonDraw, NoAnimationCue>[] Shield(DraygonCannonDraw shield) =>
        [Show(shield, ShieldDuration)];

    private static AnimationBeat<DraygonCannonDraw, NoAnimationCue>[] HitFlash(
        DraygonCannonDraw shield,
        DraygonCannonDraw flash) => [Show(shield, FlashShieldDuration), Show(flash, FlashWhiteDuration)];

    private static AnimationBeat<DraygonCannonDraw, NoAnimationCue>[] Sparks(
        DraygonCannonDraw flaring,
        DraygonCannonDraw spreading,
        DraygonCannonDraw receding,
        DraygonCannonDraw flat) => [
        Show(flaring, SparkDuration), Show(spreading, SparkDuration),
        Show(receding, SparkDuration), Show(flat, SparkDuration)];

    /// <summary>
    /// Reads the Segments property. Static initializers run in textual order, so Segments must stay
    /// declared above Looks, or this call would run before Segments is set.
    /// </summary>
    private static DraygonCannonLook Look(
        DraygonCannonSegment shield,
        DraygonCannonSegment hitFlash,
        DraygonCannonSegment sparks) => new(
        new Animation<DraygonCannonSegment>([Segments.Whole(shield)], AnimationEnd.Holds),
        new Animation<DraygonCannonSegment>([Segments.Repeated(hitFlash, Flashes)], AnimationEnd.Stops),
        Animation<DraygonCannonSegment>.Looping([Segments.Whole(sparks)]));

    /// <summary>
    /// Wraps a draw and its duration in updates into a Frame beat with no cue.
    /// </summary>
    private static AnimationBeat<DraygonCannonDraw, NoAnimationCue> Show(
        DraygonCannonDraw draw,
        int updates) => new AnimationBeat<DraygonCannonDraw, NoAnimationCue>.Frame(draw, updates);

    internal static AnimationSegments<DraygonCannonSegment, DraygonCannonDraw, NoAnimationCue> Segments { get; } =
        new(new Dictionary<DraygonCannonSegment, AnimationBeat<DraygonCannonDraw, NoAnimationCue>[]>
        {
            [DraygonCannonSegment.RightShield] = Shield(DraygonCannonDraw.RightShield),
            [DraygonCannonSegment.RightHitFlash] = HitFlash(
                DraygonCannonDraw.RightShield,
                DraygonCannonDraw.RightShieldFlash),
            [DraygonCannonSegment.RightSparks] = Sparks(
                DraygonCannonDraw.RightSparksFlaring,
                DraygonCannonDraw.RightSparksSpreading,
                DraygonCannonDraw.RightSparksReceding,
                DraygonCannonDraw.RightSparksFlat),
            [DraygonCannonSegment.LeftShield] = Shield(DraygonCannonDraw.LeftShield),
            [DraygonCannonSegment.LeftHitFlash] = HitFlash(
                DraygonCannonDraw.LeftShield,
                DraygonCannonDraw.LeftShieldFlash),
            [DraygonCannonSegment.LeftSparks] = Sparks(
                DraygonCannonDraw.LeftSparksFlaring,
                DraygonCannonDraw.LeftSparksSpreading,
                DraygonCannonDraw.LeftSparksReceding,
                DraygonCannonDraw.LeftSparksFlat),
        });

    /// <summary>
    /// Each orientation maps to a look built from that side's three segments. Every segment named
    /// here must also be a key in Segments.
    /// </summary>
    internal static IdentityTable<DraygonCannonOrientation, DraygonCannonLook> Looks { get; } = new(
        new Dictionary<DraygonCannonOrientation, DraygonCannonLook>
        {
            [DraygonCannonOrientation.Right] = Look(
                DraygonCannonSegment.RightShield,
                DraygonCannonSegment.RightHitFlash,
                DraygonCannonSegment.RightSparks),
            [DraygonCannonOrientation.Left] = Look(
                DraygonCannonSegment.LeftShield,
                DraygonCannonSegment.LeftHitFlash,
                DraygonCannonSegment.LeftSparks),
        });
}
