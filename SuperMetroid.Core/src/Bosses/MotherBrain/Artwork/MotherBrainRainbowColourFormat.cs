namespace SuperMetroid.Core.Bosses.MotherBrain.Artwork;

/// <summary>
/// The rainbow palette effect's fixed constants.
/// </summary>
public static partial class MotherBrainRainbowColourFormat
{
    /// <summary>
    /// SecondPhaseDeathFrame, 6, lies inside this count of 10.
    /// </summary>
    public const int RainbowFrameCount = 10;

    public const int SecondPhaseDeathFrame = 6;
}
