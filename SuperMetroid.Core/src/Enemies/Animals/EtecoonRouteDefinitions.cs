/*
 * Per-route flags plus shared distances and x positions for Etecoon routes. Each of the three
 * routes maps to three flags. The constants cover the lesson hop count, proximity thresholds and a
 * rising chain of x landmarks ending at the long jump.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>Catalog-owned route membership and route-specific numbers verified for Etecoon.</summary>
internal sealed partial record EtecoonRouteDefinition(
    bool CriesOnWaking,
    bool TakesLongRun,
    bool RepeatsLessons);

internal static partial class EtecoonRouteDefinitions
{
    /// <summary>
    /// Also the inclusive upper limit the TeachingHops setter checks, so hop counts run from 0 to
    /// 4.
    /// </summary>
    internal const int TeachingHopsPerLesson = 4;
    internal const int ActivationYDistance = 128;
    internal const int NearbyDistance = 64;
    internal const int DirectionBand = 32;
    internal const int LongRunTriggerDistance = 48;

    internal const int FirstTeachingX = 537;

    internal const int RunStartX = 600;

    internal const int LongJumpMidpointX = 680;

    internal const int LongJumpEndX = 840;

    internal const int LongRunMaximumX = 832;

    internal const int AudibleFromSamusX = 256;

    /// <summary>
    /// Only RunLeftToTeachingStart cries on waking, and only TeachAtOnce takes the long run and
    /// repeats lessons.
    /// </summary>
    internal static readonly IReadOnlyDictionary<EtecoonRoute, EtecoonRouteDefinition> Routes =
        new Dictionary<EtecoonRoute, EtecoonRouteDefinition>
        {
            [EtecoonRoute.RunLeftToTeachingStart] = new(
                CriesOnWaking: true,
                TakesLongRun: false,
                RepeatsLessons: false),
            [EtecoonRoute.RunRightToTeachingStart] = new(
                CriesOnWaking: false,
                TakesLongRun: false,
                RepeatsLessons: false),
            [EtecoonRoute.TeachAtOnce] = new(
                CriesOnWaking: false,
                TakesLongRun: true,
                RepeatsLessons: true)
        };
}
