namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Initializations for Escape Etecoons.
/// </summary>
internal static partial class EscapeEtecoons
{
    /// <summary>
    /// Gets the initialization of the specified Escape Etecoon.
    /// </summary>
    /// <param name="role">The Escape Etecoon role.</param>
    /// <returns>The initialization of the specified Escape Etecoon.</returns>
    internal static EscapeEtecoonInitialization Initialization(
        EscapeEtecoonRole role)
    {
        // Every role must have an entry in Initializations, because this lookup has no fallback or
        // default.
        return EscapeEtecoonDefinitions.Initializations[role];
    }
}
