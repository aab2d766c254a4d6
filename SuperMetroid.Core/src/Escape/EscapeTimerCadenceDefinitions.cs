/*
 * Holds the constants that set how many hundredths each frame takes off the escape countdown.
 * EscapeTimerCadence.Centiseconds turns a frame counter into a step through PeriodPlace, then
 * reads the amount at that step from CentisecondsRemoved.
 */
using System.Collections.Immutable;


namespace SuperMetroid.Core.Escape;
using static DefinitionRun;

internal static partial class EscapeTimerCadenceDefinitions
{
    internal static readonly UpdateCycle PeriodPlace = new(128, 1);
    /// <summary>
    /// Also used by EscapeTimeReadout to split seconds from hundredths. For example, 12345 / 100 =
    /// 123 seconds with 12345 % 100 = 45 hundredths left.
    /// </summary>
    internal const int CentisecondsPerSecond = 100;
    /// <summary>
    /// Each frame removes 1 or 2 hundredths, so over 60 frames the readout drops by between 60 and
    /// 120 hundredths. Every step of PeriodPlace must index inside this table.
    /// </summary>
    internal static readonly ImmutableArray<int> CentisecondsRemoved =
    [
        1, 2, 2, 1, 2, 2, 1, 2, 2, 1,
        .. Repeated(2, 3),
        1, 2, 2, 1, 2, 2, 1, 2, 2, 1, 2, 1, 2, 2, 1, 2, 2, 1, 2, 1, 2, 2, 1, 2, 2, 1, 2, 2, 1,
        .. Repeated(2, 3),
        1, 2, 2, 1, 2, 2, 1, 2, 2, 1, 2, 1, 2, 2, 1, 2, 2, 1, 2, 1, 2, 2, 1, 2, 2, 1, 2, 2, 1,
        .. Repeated(2, 3),
        1, 2, 2, 1, 2, 2, 1, 2, 2, 1, 2, 1, 2, 2, 1, 2, 2, 1, 2, 1, 2, 2, 1, 2, 2, 1, 2, 2, 1,
        .. Repeated(2, 3),
        1, 2, 2, 1, 2, 2, 1, 2, 2, 1, 2, 2, 1,
        .. Repeated(2, 3),
        1, 2, 2,
    ];

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method stops and registers nothing else.
        if (!__registry.Begin(typeof(EscapeTimerCadenceDefinitions)))
        {
            return;
        }
        __registry.Name(
            typeof(EscapeTimerCadenceDefinitions),
            new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerCadenceDefinitions"));
        // Registers ImmutableArray<int>, the type CentisecondsRemoved is declared with.
        __registry.ImmutableArray<int>();
    }
}
