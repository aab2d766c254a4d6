/*
 * Maps the two EnemySoundStop values, Any and Elevatube, to their member names as keys and
 * registers them with a state-graph registry in the same pattern as the enemy sound key table.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Audio;

internal static partial class EnemySoundStopKeys
{
    /// <summary>
    /// Keys come from nameof, so renaming either member changes its key.
    /// </summary>
    internal static InstalledKeys<EnemySoundStop> Installed { get; } = new(new Dictionary<EnemySoundStop, string>
    {
        [EnemySoundStop.Any] = nameof(EnemySoundStop.Any),
        [EnemySoundStop.Elevatube] = nameof(EnemySoundStop.Elevatube),
    });

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A false Begin skips all later registration for this type.
        if (!__registry.Begin(typeof(EnemySoundStopKeys))) return;
        __registry.Name(typeof(EnemySoundStopKeys), new StateGraphName("SuperMetroid.Core.Audio.EnemySoundStopKeys"));
        __registry.Enum<EnemySoundStop>(new StateGraphName("SuperMetroid.Core.Audio.EnemySoundStop"), false);
        InstalledKeys<EnemySoundStop>.__StateRegister(__registry);
        __registry.Enum<EnemySoundStop>(new StateGraphName("SuperMetroid.Core.Audio.EnemySoundStop"), false);
        InstalledKeys<EnemySoundStop>.__StateRegister(__registry);
        __registry.Catalog(typeof(EnemySoundStopKeys), new StateGraphName("SuperMetroid.Core.Audio.EnemySoundStopKeys"), new StateGraphCatalogMember("Installed", () => Installed));
    }

    /// <summary>
    /// Runs after Installed, by textual order of static initializers.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(EnemySoundStopKeys));
}
