using SuperMetroid.Core;
using SuperMetroid.Core.Gameplay;

namespace SuperMetroid.Diagnostics.Configuration;

/// <summary>Data used by tester gameplay assists.</summary>
public static class TesterAssistDefinitions
{
    /// <summary>Gets the complete tester loadout.</summary>
    public static SamusLoadout Loadout
    {
        // ToAssists hands this same static value to every options instance that grants the
        // loadout.
        get;
    }

    /// <summary>Gets the encounter reset applied when a save is loaded.</summary>
    public static SavedEncounterReset EncounterReset
    {
        // Passed on only when ResetBossesOnLoad is set.
        get;
    }
}
