/*
 * Holds the constants for the wavy Samus effect and turns a frame age into a horizontal scroll
 * wave and a vertical scroll.
 */
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;


/// <summary>Wave and scroll constants for the wavy Samus ending effect.</summary>
internal static partial class EndingWavySamusDefinitions
{
    internal static UnsignedSixteenSixteen Amplitude { get; } = UnsignedSixteenSixteen.FromWholePixels(64);
    internal static TrigonometryAngle InitialAngle { get; } = TrigonometryAngle.Wrapped(-1);
    internal const int AngleStepPerFrame=8, Period=128, FirstWaveAge=2, VerticalStep=2;
}

internal static partial class EndingWavySamus
{
    /// <summary>
    /// Ages below FirstWaveAge give no wave (null); from then on the angle advances 8 steps per
    /// frame from InitialAngle, e.g. age 2 turns it 8 steps and age 3 turns it 16.
    /// </summary>
    internal static ScrollWave WaveAtAge(int age) => age<EndingWavySamusDefinitions.FirstWaveAge ? null : new(0, EndingWavySamusDefinitions.Amplitude, EndingWavySamusDefinitions.InitialAngle.TurnedBySteps(EndingWavySamusDefinitions.AngleStepPerFrame*(age-1)), EndingWavySamusDefinitions.Period, 0, 224);

    /// <summary>
    /// Vertical scroll grows linearly, e.g. age 5 gives 10.
    /// </summary>
    internal static int VerticalScrollAtAge(int age) => age * EndingWavySamusDefinitions.VerticalStep;
}
