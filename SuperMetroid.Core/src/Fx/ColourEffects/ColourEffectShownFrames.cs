/*
 * Gathers every frame that some beat of the given colour effects shows, pairs it with that
 * effect's colours, and returns the distinct entries ordered by colour group, then listed effect
 * order, then frame number. Steps supplies the beats by flattening each distinct own segment of an
 * effect's frames.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Fx.ColourEffects;

internal static partial class ColourEffectShownFrames
{
    internal static ShownColourEffectFrame[] ShownBy(IEnumerable<ColourEffectId> effects)
    {
        Ensure.NotNull(effects, nameof(effects));
        // Duplicates from repeated effects collapse here, provided the entry type compares by
        // value.
        var shown = new HashSet<ShownColourEffectFrame>();

        foreach (var effect in effects)
        {
            var colours = ColourEffectAnimations.Definition(effect).Colours;

            foreach (var step in Steps(effect))
            {
                if (step.ShownFrame is { } shownFrame)
                {
                    shown.Add(new(colours, new(effect, shownFrame)));
                }
            }
        }

        return shown
            .OrderBy(entry => ColourEffectListedOrders.Groups.PlaceOf(entry.Colours))
            .ThenBy(entry => ColourEffectListedOrders.Effects.PlaceOf(entry.Frame.Effect))
            .ThenBy(entry => entry.Frame.Frame)
            .ToArray();
    }

    internal static IEnumerable<AnimationBeat<int, ColourEffectCue>> Steps(ColourEffectId effect)
    {
        return ColourEffectAnimations.Definition(effect).Frames.OwnSegments
            .Distinct()
            .SelectMany(ColourEffectAnimations.Segments.Beats);
    }
}
