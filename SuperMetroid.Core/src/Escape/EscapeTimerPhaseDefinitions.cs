/*
 * Names the phases that EscapeTimer.IsActive treats as inactive. It also registers the phase enum,
 * its array form and a catalog for this class with the state registry.
 */
namespace SuperMetroid.Core.Escape;
using static EscapeTimerPhase;

internal static partial class EscapeTimerPhaseDefinitions
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(EscapeTimerPhaseDefinitions)))
        {
            return;
        }
        __registry.Name(typeof(EscapeTimerPhaseDefinitions), new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerPhaseDefinitions"));
        // The enum and array registrations run twice, each time with the same name and arguments.
        __registry.Enum<EscapeTimerPhase>(new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerPhase"), false);
        __registry.Array<EscapeTimerPhase>();
        __registry.Enum<EscapeTimerPhase>(new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerPhase"), false);
        __registry.Array<EscapeTimerPhase>();
        // The catalog has one member, which maps the name Inactive to a delegate returning the
        // Inactive array.
        __registry.Catalog(typeof(EscapeTimerPhaseDefinitions), new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerPhaseDefinitions"), new StateGraphCatalogMember[] { new StateGraphCatalogMember("Inactive", delegate { return Inactive; }) });
    }
    /// <summary>
    /// Includes Starting and StoppedAtTimeUp but not Expired, so IsActive stays true after time
    /// runs out. Process tests Expired separately for that reason.
    /// </summary>
    internal static readonly EscapeTimerPhase[] Inactive = [EscapeTimerPhase.Inactive, Starting, StoppedAtTimeUp];
    /// <summary>
    /// Static field initializers run in textual order, so this marking runs after Inactive has been
    /// assigned.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(EscapeTimerPhaseDefinitions));
}
