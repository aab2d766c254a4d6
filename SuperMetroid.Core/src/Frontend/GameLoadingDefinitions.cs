namespace SuperMetroid.Core.Frontend;

/// <summary>
/// Names the update waits around music queueing and enemy setup while a
/// saved or new game loads.
/// </summary>
internal static partial class GameLoadingDefinitions
{
    /// <summary>
    /// Updates waited while the music queue drains.
    /// </summary>
    public const int MusicQueueWaits = 60;

    /// <summary>
    /// Updates waited before enemies are set up after loading.
    /// </summary>
    public const int EnemySetupWaits = 7;

    /// <summary>
    /// Zebes landing waits longer before enemies.
    /// </summary>
    public const int ZebesLandingEnemySetupWaits = 16;

    /// <summary>
    /// The music queue followed by the ordinary enemy setup wait.
    /// </summary>
    public const int OrdinaryLoadWaits = MusicQueueWaits + 7;

    /// <summary>
    /// The music queue followed by the Zebes landing enemy setup wait.
    /// </summary>
    public const int ZebesLandingLoadWaits = MusicQueueWaits + ZebesLandingEnemySetupWaits;

    // State graph
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing more is registered for this type. The class holds only
        // constants, so its name is all the graph records.
        if (!__registry.Begin(typeof(GameLoadingDefinitions))) return;
        // The name is a literal string, so renaming or moving the class leaves it unchanged.
        __registry.Name(typeof(GameLoadingDefinitions), new StateGraphName("SuperMetroid.Core.Frontend.GameLoadingDefinitions"));
    }
}
