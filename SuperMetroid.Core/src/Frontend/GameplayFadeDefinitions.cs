namespace SuperMetroid.Core.Frontend;

/// <summary>
/// Update counts for the whole-frame gameplay fades a loaded room settles
/// through before main gameplay.
/// </summary>
internal static partial class GameplayFadeDefinitions
{
    /// <summary>
    /// Updates the fade-in waits before each brightness step.
    /// </summary>
    internal const int FadeInWaitBeforeEachStep = 1;

    /// <summary>
    /// Gameplay-displaying updates per step once a fade is fully lit.
    /// </summary>
    internal const int MainGameplayUpdatesPerStep = 1;

    // State graph
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing more is registered. This class holds only constants,
        // so only its name is recorded.
        if (!__registry.Begin(typeof(GameplayFadeDefinitions))) return;
        // The name is a literal string and does not follow a rename of the class.
        __registry.Name(typeof(GameplayFadeDefinitions), new StateGraphName("SuperMetroid.Core.Frontend.GameplayFadeDefinitions"));
    }
}
