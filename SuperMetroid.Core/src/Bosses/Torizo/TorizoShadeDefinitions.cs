namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>Constants for the Chozo shade.</summary>
internal static partial class TorizoShadeDefinitions
{
    /// <summary>Last step of the fade.</summary>
    internal const int FadeLastStep = 13;
}
