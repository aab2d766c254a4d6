/*
 * Wave timing and waveform constants for water effects. WaveCycle steps through waveform phases,
 * wrapping at the end. TextureDrift adds a per-update velocity to a fixed-point offset and keeps
 * each whole part within a 256-pixel repeat.
 */
using System.Collections.Immutable;

using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

public static partial class WaterWaveDefinitions
{
    public const int OverlayWavePhaseDuration = 10;
    public const int BackgroundWavePhaseDuration = 6;

    public static SignedEightEight SurfaceDriftSpeed { get; } = SignedEightEight.FromPixelFraction(1, 4);
    public static ImmutableArray<int> SurfaceWaveform { get; } = [0, 0, 1, 1, 0, 0, -1, -1, 0, 0, 1, 1, 0, 0, -1, -1];
    public static ImmutableArray<int> BackgroundWaveform { get; } = [1, 1, 0, 0, -1, -1, 0, 0, 1, 1, 0, 0, -1, -1, 0, 0];
}

internal readonly partial record struct WaveCycle(int Phase, int UpdatesShown)
{
    internal static WaveCycle StartingAt(int phase) => new(phase, 0);

    /// <summary>
    /// Both arguments are checked to be at least 1. With phaseLength 10 and 16 phases, (3,4)
    /// becomes (3,5), and (15,10) wraps to (0,1). Because StartingAt begins the count at 0, the
    /// first phase lasts one update longer.
    /// </summary>
    internal WaveCycle Advanced(int phaseLength, int phases) =>
        UpdatesShown >= Ensure.BetweenInclusive(1, int.MaxValue, phaseLength, nameof(phaseLength))
            ? new WaveCycle((Phase + 1) % Ensure.BetweenInclusive(1, int.MaxValue, phases, nameof(phases)), 1)
            : this with { UpdatesShown = UpdatesShown + 1 };
}

internal readonly partial record struct TextureDrift
{
    internal const int RepeatPixels = 256;

    private readonly FixedCoordinate across;
    private readonly FixedCoordinate down;

    private TextureDrift(FixedCoordinate across, FixedCoordinate down)
    {
        this.across = WithinRepeat(across);
        this.down = WithinRepeat(down);
    }

    internal Offset16<OverlayPixels> Whole =>
        new(across.Whole, down.Whole);

    public static TextureDrift operator +(TextureDrift drift, PixelVelocity<OverlayPixels> velocity) =>
        new(
            drift.across.MovedBy(velocity.X),
            drift.down.MovedBy(velocity.Y)
        );

    /// <summary>
    /// C# remainder keeps the sign, so 300 becomes 44 while -10 stays -10.
    /// </summary>
    private static FixedCoordinate WithinRepeat(FixedCoordinate position) =>
        position.WithWhole(position.Whole % RepeatPixels);
}
