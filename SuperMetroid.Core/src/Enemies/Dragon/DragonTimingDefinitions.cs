using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
/// Shared frame and count knobs of the Dragon encounter.
/// </summary>
internal static partial class DragonTimingDefinitions
{
    /// <summary>
    /// Frames of one rise or sink transition.
    /// </summary>
    internal const int RiseOrSinkDuration = 49;

    /// <summary>
    /// Shots the Dragon fires in one attack.
    /// </summary>
    internal const int ShotsPerAttack = 3;

    /// <summary>
    /// Frames the Dragon waits before sinking.
    /// </summary>
    internal const int WaitBeforeSink = 96;

    /// <summary>
    /// Frames the Dragon waits before rising.
    /// </summary>
    internal const int WaitBeforeRise = 129;

    [SuppressMessage(
        "Maintainability",
        "CA1502:Avoid excessive complexity",
        Justification = "A state-graph catalog registers exactly its " +
            "declared members; its length grows linearly with those members.")]
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DragonTimingDefinitions)))
        {
            return;
        }

        // Only the name is registered. The four constants are compile-time values copied into
        // their use sites and carry no saved state.
        __registry.Name(typeof(DragonTimingDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonTimingDefinitions"));
    }
}
