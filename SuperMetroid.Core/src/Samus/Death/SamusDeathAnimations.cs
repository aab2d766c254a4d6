/*
 * Builds Samus's death-sequence animations as static tables and hands out fresh players for them.
 * Each segments table maps a segment key to beats, where a beat pairs a shown value with a number
 * of updates. Each animation chains whole segments under an ending rule. Each Starting method
 * pairs a table with its animation to create a new AnimationPlayer on every call, while the tables
 * and animations themselves are built once, when the class is first initialized.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Death;

internal static partial class SamusDeathAnimations
{
    /// <summary>
    /// One flash cycle lasts 1 + 3 = 4 updates: the Second shade for one update, then the First
    /// shade for three.
    /// </summary>
    internal static AnimationSegments<SamusDeathFlashSegment, SamusDeathShade,
            NoAnimationCue> FlashSegments { get; } =
        new(new Dictionary<SamusDeathFlashSegment,
                AnimationBeat<SamusDeathShade, NoAnimationCue>[]>
        {
            [SamusDeathFlashSegment.Flash] =
            [
                new AnimationBeat<SamusDeathShade, NoAnimationCue>.Frame(
                    SamusDeathShade.Second, 1),
                new AnimationBeat<SamusDeathShade, NoAnimationCue>.Frame(
                    SamusDeathShade.First, 3),
            ],
        });

    /// <summary>
    /// Looping replays the single Flash segment, so the 4-update cycle repeats with no built-in
    /// end.
    /// </summary>
    internal static Animation<SamusDeathFlashSegment> Flash { get; } =
        Animation<SamusDeathFlashSegment>.Looping([FlashSegments.Whole(
            SamusDeathFlashSegment.Flash)]);

    /// <summary>
    /// Brightening gets one one-update beat per element of SamusWhiteoutShade.Brightening, in that
    /// sequence's order, so its length follows that sequence. Brightest is always a single
    /// one-update beat.
    /// </summary>
    internal static AnimationSegments<SamusWhiteoutSegment, SamusWhiteoutShade,
            NoAnimationCue> WhiteoutSegments { get; } =
        new(new Dictionary<SamusWhiteoutSegment,
                AnimationBeat<SamusWhiteoutShade, NoAnimationCue>[]>
        {
            [SamusWhiteoutSegment.Brightening] = SamusWhiteoutShade.Brightening
                .Select(Whiteout)
                .ToArray(),
            [SamusWhiteoutSegment.Brightest] =
            [
                Whiteout(SamusWhiteoutShade.Brightest),
            ],
        });

    /// <summary>
    /// The Brightening segment is passed as the leading part and the Brightest segment as the part
    /// it leads into.
    /// </summary>
    internal static Animation<SamusWhiteoutSegment> WhiteoutAnimation { get; } =
        Animation<SamusWhiteoutSegment>.LeadingInto(
            [WhiteoutSegments.Whole(SamusWhiteoutSegment.Brightening)],
            [WhiteoutSegments.Whole(SamusWhiteoutSegment.Brightest)]);

    /// <summary>
    /// The beats total 21+6+3+4+5+5+6+6+80 = 136 updates, and the final dimming frame takes 80 of
    /// them.
    /// </summary>
    internal static AnimationSegments<SamusDeathExplosionSegment,
                SamusDeathExplosionFrame,
                NoAnimationCue> ExplosionSegments { get; } =
        new(new Dictionary<SamusDeathExplosionSegment,
                AnimationBeat<SamusDeathExplosionFrame, NoAnimationCue>[]>
        {
            [SamusDeathExplosionSegment.Explosion] =
            [
                Picture(SamusDeathExplosionFrame.SuitGlowing, 21),
                Picture(SamusDeathExplosionFrame.SuitCracking, 6),
                Picture(SamusDeathExplosionFrame.SuitShattering, 3),
                Picture(SamusDeathExplosionFrame.PiecesFlying, 4),
                Picture(SamusDeathExplosionFrame.PiecesSpreading, 5),
                Picture(SamusDeathExplosionFrame.PiecesScattered, 5),
                Picture(SamusDeathExplosionFrame.SuitlessHairStreaming, 6),
                Picture(SamusDeathExplosionFrame.SuitlessHairGleaming, 6),
                Picture(SamusDeathExplosionFrame.SuitlessHairDimming, 80),
            ],
        });

    /// <summary>
    /// AnimationEnd.Stops makes this a one-shot run of the Explosion segment, unlike the looping
    /// flash.
    /// </summary>
    internal static Animation<SamusDeathExplosionSegment> Explosion { get; } =
        new([ExplosionSegments.Whole(SamusDeathExplosionSegment.Explosion)],
            AnimationEnd.Stops);

    internal static AnimationPlayer<SamusDeathExplosionSegment,
            SamusDeathExplosionFrame, NoAnimationCue> ExplosionStarting()
    {
        return AnimationPlayer<SamusDeathExplosionSegment,
            SamusDeathExplosionFrame, NoAnimationCue>
            .StartShowing(ExplosionSegments, Explosion);
    }

    /// <summary>
    /// Unlike the other two players, this one is created through StartingAfter with an extra
    /// argument of 3.
    /// </summary>
    internal static AnimationPlayer<SamusDeathFlashSegment, SamusDeathShade,
            NoAnimationCue> FlashStarting()
    {
        return AnimationPlayer<SamusDeathFlashSegment, SamusDeathShade, NoAnimationCue>
            .StartingAfter(FlashSegments, Flash, 3);
    }

    internal static AnimationPlayer<SamusWhiteoutSegment, SamusWhiteoutShade,
            NoAnimationCue> WhiteoutStarting()
    {
        return AnimationPlayer<SamusWhiteoutSegment, SamusWhiteoutShade, NoAnimationCue>
            .Starting(WhiteoutSegments, WhiteoutAnimation);
    }

    /// <summary>
    /// Wraps a frame and its update count in a Frame beat, which keeps the explosion table short.
    /// </summary>
    private static AnimationBeat<SamusDeathExplosionFrame, NoAnimationCue> Picture(
        SamusDeathExplosionFrame frame,
        int updates)
    {
        return new AnimationBeat<SamusDeathExplosionFrame, NoAnimationCue>
            .Frame(frame, updates);
    }

    /// <summary>
    /// Every whiteout shade is held for exactly one update.
    /// </summary>
    private static AnimationBeat<SamusWhiteoutShade, NoAnimationCue> Whiteout(
        SamusWhiteoutShade shade)
    {
        return new AnimationBeat<SamusWhiteoutShade, NoAnimationCue>
            .Frame(shade, 1);
    }
}
