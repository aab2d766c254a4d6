/*
 * Builds the set of colour-effect colours treated as enemy colours, plus a constant for the escape
 * shutter colour, which is one of the values added to that set.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Fx.ColourEffects;

internal static partial class ColourEffectEnemyColourDefinitions
{
    /// <summary>
    /// Same value as TourianShutters, so looking this constant up in EnemyColours finds it.
    /// </summary>
    internal const ColourEffectColours EscapeShutterColours = ColourEffectColours.TourianShutters;

    /// <summary>
    /// Built once and then read-only; the closing ToImmutableHashSet drops any duplicate, such as
    /// an added colour that EnumValues already yields.
    /// </summary>
    internal static ImmutableHashSet<ColourEffectColours> EnemyColours { get; } =
        StateModule.EnumValues<ColourEffectColours>()
            .Add(ColourEffectColours.Phantoon)
            .Add(ColourEffectColours.Crocomire)
            .Add(ColourEffectColours.Draygon)
            .Add(ColourEffectColours.Ridley)
            .Add(ColourEffectColours.VersionIndicator)
            .Add(ColourEffectColours.TourianMetroid)
            .Add(ColourEffectColours.TourianShutters)
            .Add(ColourEffectColours.TourianMotherBrain)
            .Add(ColourEffectColours.FileSelect)
            .ToImmutableHashSet();
}
