namespace SuperMetroid.Core.Samus.Drawing;

/// <summary>
/// Atmospheric-effect definitions.
/// </summary>
internal static partial class SamusAtmosphericEffectDefinitions
{
    /// <summary>
    /// The water surface line in the Wrecked Ship's entrance room.
    /// </summary>
    internal const int WreckedShipEntranceWaterlineY = 944;
}
