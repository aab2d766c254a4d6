namespace SuperMetroid.Core.Areas.Ceres;

/// <summary>
/// Shared presentation and detection thresholds for Ceres Ridley-room doors.
/// </summary>
internal static partial class CeresDoorApproachDefinitions
{
    /// <summary>
    /// Maximum number of full pixels used for the red approach gradient.
    /// </summary>
    internal const int DistantPixels = 48;
}
