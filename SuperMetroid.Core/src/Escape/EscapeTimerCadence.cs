/*
 * Works out how many centiseconds the escape timer removes on a given frame. The frame counter's
 * place in a repeating period, from PeriodPlace.StepAt, indexes the CentisecondsRemoved table.
 */
using System.Collections.Immutable;

namespace SuperMetroid.Core.Escape;

internal static partial class EscapeTimerCadence
{
    internal static int Centiseconds(int frameCounter)
    {
        return EscapeTimerCadenceDefinitions.CentisecondsRemoved[EscapeTimerCadenceDefinitions.PeriodPlace.StepAt(frameCounter)];
    }
    /// <summary>
    /// Registers a name only, since the class has no fields to save.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EscapeTimerCadence)))
        {
            return;
        }
        StateGraphName __stateOwnName = new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerCadence");
        __registry.Name(typeof(EscapeTimerCadence), __stateOwnName);
    }
}
