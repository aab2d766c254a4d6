/*
 * Builds the shooting-star animation segments once, one per distinct pace among the ending's star
 * definitions. It then gives out a single-segment flight animation for a requested pace. Each
 * pace's picture list depends on whether that pace animates.
 */
using SuperMetroid.Core.Animation;
using System.Linq;

namespace SuperMetroid.Core.Frontend.Ending;

[StateGraph]
internal static partial class EndingShootingStarAnimations
{
    internal static AnimationSegments<EndingShootingStarPace, EndingShootingStarLook, NoAnimationCue> Segments { get; } = Create();

    /// <summary>
    /// Plays the pace's whole picture list as one segment; AnimationEnd.Holds matches the held
    /// final beat that both picture lists end on.
    /// </summary>
    internal static Animation<EndingShootingStarPace> Flight(EndingShootingStarPace pace) =>
        new([Segments.Whole(pace)], AnimationEnd.Holds);

    private static AnimationSegments<EndingShootingStarPace, EndingShootingStarLook, NoAnimationCue> Create()
    {
        // Distinct merges stars that share a pace, since ToDictionary would reject duplicate keys.
        EndingShootingStarPace[] paces = [.. EndingShootingStarDefinitions.Stars.ToArray().Select(star => star.Pace).Distinct()];
        return new(paces.ToDictionary(pace => pace, Pictures), paces);
    }

    private static AnimationBeat<EndingShootingStarLook, NoAnimationCue>[] Pictures(EndingShootingStarPace pace)
    {
        // Non-animating paces skip the speck-to-star build-up and rest on the faint speck after
        // the 32-long lead-in.
        if (!pace.Animates)
            return
            [
                Show(EndingShootingStarLook.LeadIn, 32),
                Hold(EndingShootingStarLook.FaintSpeck)
            ];
        // With a Period of 4, the full star is held from 32 + 3 × 4 = 44 duration units in.
        return
        [
            Show(EndingShootingStarLook.LeadIn, 32),
            Show(EndingShootingStarLook.FaintSpeck, pace.Period),
            Show(EndingShootingStarLook.BrightSpeck, pace.Period),
            Show(EndingShootingStarLook.DimStar, pace.Period),
            Hold(EndingShootingStarLook.FullStar)
        ];
    }

    private static AnimationBeat<EndingShootingStarLook, NoAnimationCue> Show(EndingShootingStarLook look, int duration) => new AnimationBeat<EndingShootingStarLook, NoAnimationCue>.Frame(look, duration);

    private static AnimationBeat<EndingShootingStarLook, NoAnimationCue> Hold(EndingShootingStarLook look) => new AnimationBeat<EndingShootingStarLook, NoAnimationCue>.HeldFrame(look);
}
