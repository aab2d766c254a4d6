namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresDoorCadenceDefinitions
{
    // nonterm.asm advances the platform mechanism every second frame and the fixed-period glow mechanism every eighth frame.
    internal static readonly UpdateCycle PlatformPicture = new(2, 2);
    /// <summary>
    /// Glow steps once per eight frames, four times slower than the two-frame platform picture.
    /// </summary>
    internal static readonly UpdateCycle GlowStep = new(8, 8);
}
