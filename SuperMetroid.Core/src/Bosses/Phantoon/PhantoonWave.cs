using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// One piece of Phantoon's wander‑sine: its <see cref="Amplitude"/>, its <see cref="Phase"/> and its
/// <see cref="Period"/>.
/// </summary>
public sealed partial record PhantoonWave(UnsignedSixteenSixteen Amplitude, TrigonometryAngle Phase, int Period)
    : IStateGraphNode;

/// <summary>
/// The shape of Phantoon's wander‑sine: a phase and an amplitude.
/// </summary>
internal readonly partial record struct PhantoonWaveShape(RotationAngle Phase, UnsignedSixteenSixteen Amplitude)
    : IStateGraphNode;

/// <summary>
/// Phantoon's wander‑sine numbers from ROM: the initial phase, the phase step, and the amplitudes and
/// amplitude changes of the intro and the death descent.
/// </summary>
public static partial class PhantoonWaveDefinitions
{
    /// <summary>The wave length of the death descent.</summary>
    public const PhantoonWaveLength DeathLength = PhantoonWaveLength.Long;

    /// <summary>The wave length of the intro.</summary>
    public const PhantoonWaveLength IntroLength = PhantoonWaveLength.Short;

    /// <summary>How far the amplitude changes per step during the intro — a quarter pixel.</summary>
    public static UnsignedSixteenSixteen IntroAmplitudeChange { get; } =
        UnsignedSixteenSixteen.FromPixelFraction(1, 4);

    /// <summary>ROM's saved Phantoon phase — one step below zero, so the sine primes off its axis.</summary>
    public static RotationAngle InitialPhase { get; } = RotationAngle.WrappedSteps(-1);

    /// <summary>The intro sine's amplitude.</summary>
    public static UnsignedSixteenSixteen IntroAmplitude { get; } =
        UnsignedSixteenSixteen.FromWholePixels(12);

    /// <summary>ROM's phase step of the wander‑sine.</summary>
    public static RotationAngle PhaseStep { get; } = RotationAngle.FromSteps(8);

    /// <summary>How far the amplitude changes per step during the death descent — one pixel.</summary>
    public static UnsignedSixteenSixteen DeathAmplitudeChange { get; } =
        UnsignedSixteenSixteen.FromWholePixels(1);

    /// <summary>The death descent's amplitude — $F0 pixels.</summary>
    public static UnsignedSixteenSixteen DeathAmplitude { get; } =
        UnsignedSixteenSixteen.FromWholePixels(240);

    /// <summary>128 ticks.</summary>
    public const int LongPeriod = 128;

    /// <summary>64 ticks.</summary>
    public const int ShortPeriod = 64;
}
