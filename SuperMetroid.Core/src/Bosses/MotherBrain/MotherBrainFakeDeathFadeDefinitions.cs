/*
 * Declares one integer constant, eight, in a static partial class.
 */
namespace SuperMetroid.Core.Bosses.MotherBrain;

public static partial class MotherBrainFakeDeathFadeDefinitions
{
    /// <summary>
    /// As a const, its value is copied into code that uses it when compiled.
    /// </summary>
    public const int FrameCount = 8;
}
