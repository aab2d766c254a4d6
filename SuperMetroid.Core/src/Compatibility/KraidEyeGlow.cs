namespace SuperMetroid.Core.Compatibility;

using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Assets;

/// <summary>
/// Kraid's three eyes, each shown at a fade level of its red and green, stepped one level per
/// frame as the glow rises and falls.
/// </summary>
public readonly partial struct KraidEyeGlow
{
    /// <summary>
    /// Kraid's eyes.
    /// </summary>
    public const int Eyes = 3;

    /// <summary>
    /// The level below which the rise still steps by one.
    /// </summary>
    private const int NearPeak = 30;

    /// <summary>
    /// The fade level each eye is shown at.
    /// </summary>
    private readonly ImmutableArray<FadeLevelColour> shown;

    /// <summary>
    /// Nothing checks the length here. Every caller passes exactly three entries, and the per-eye
    /// indexing relies on that.
    /// </summary>
    private KraidEyeGlow(ImmutableArray<FadeLevelColour> shown)
    {
        this.shown = shown;
    }

    /// <summary>
    /// The glow unlit: every eye black.
    /// </summary>
    public static KraidEyeGlow Unlit { get; } =
        new([.. Enumerable.Repeat(
            FadeLevelColour.Of(RgbColor.Black),
            Eyes)]);

    /// <summary>
    /// The eyes showing the given colours.
    /// </summary>
    public static KraidEyeGlow Showing(ReadOnlySpan<RgbColor> bandEyes)
    {
        Ensure.LengthEqual(
            bandEyes,
            Eyes,
            nameof(bandEyes));

        ImmutableArray<FadeLevelColour>.Builder builder =
            ImmutableArray.CreateBuilder<FadeLevelColour>(Eyes);

        foreach (RgbColor colour in bandEyes)
        {
            builder.Add(FadeLevelColour.Of(colour));
        }

        // MoveToImmutable needs the count to equal the capacity of three, and the length check
        // with one add per colour ensures it.
        return new KraidEyeGlow(builder.MoveToImmutable());
    }

    /// <summary>
    /// The colours the eyes are shown at, in eye order.
    /// </summary>
    public ImmutableArray<RgbColor> Shown =>
        [.. shown.Select(levels => levels.ToColour())];

    /// <summary>
    /// Maps each given eye colour to the colour that eye is shown at.
    /// </summary>
    public ImmutableDictionary<RgbColor, RgbColor> ShownInPlaceOf(
        ReadOnlySpan<RgbColor> shaded)
    {
        Ensure.LengthEqual(shaded, Eyes, nameof(shaded));

        ImmutableDictionary<RgbColor, RgbColor>.Builder builder =
            ImmutableDictionary.CreateBuilder<RgbColor, RgbColor>();

        for (int eye = 0; eye < Eyes; eye++)
        {
            // The builder's Add throws on a repeated key, so two eyes given the same shaded colour
            // fail.
            builder.Add(
                shaded[eye],
                shown[eye].ToColour());
        }

        return builder.ToImmutable();
    }

    /// <summary>
    /// Whether every eye's red and green have reached the brightest level.
    /// </summary>
    public bool HasPeaked => shown.All(
        levels => levels.Red == 31
            && levels.Green == 31);

    /// <summary>
    /// One frame of the glow's rise.
    /// </summary>
    public KraidEyeGlow Glowed()
    {
        // Only red and green step; blue is carried through unchanged, and no band limits the rise.
        return new KraidEyeGlow([
            .. shown.Select(levels => levels
                .WithRed(Raised(levels.Red))
                .WithGreen(Raised(levels.Green)))
        ]);
    }

    /// <summary>
    /// Whether every eye's red and green match the levels of the given colours.
    /// </summary>
    public bool ShowsBand(ReadOnlySpan<RgbColor> bandEyes)
    {
        Ensure.LengthEqual(bandEyes, Eyes, nameof(bandEyes));

        for (int eye = 0; eye < Eyes; eye++)
        {
            FadeLevelColour observed = FadeLevelColour.Of(bandEyes[eye]);

            // Blue is not compared, so eyes that differ only in blue still match.
            if (shown[eye].Red != observed.Red
                || shown[eye].Green != observed.Green)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// One frame of the glow's fall: each red and green level that differs from the given
    /// colour's steps down by one, and those that match stay.
    /// </summary>
    public KraidEyeGlow Unglowed(ReadOnlySpan<RgbColor> bandEyes)
    {
        Ensure.LengthEqual(
            bandEyes,
            Eyes,
            nameof(bandEyes));

        ImmutableArray<FadeLevelColour>.Builder builder =
            ImmutableArray.CreateBuilder<FadeLevelColour>(Eyes);

        for (int eye = 0; eye < Eyes; eye++)
        {
            FadeLevelColour level = shown[eye];
            FadeLevelColour glowed = FadeLevelColour.Of(bandEyes[eye]);

            // Red and green step independently. A channel already at the band's level stays put
            // while the other keeps falling.
            int red = level.Red == glowed.Red
                ? level.Red
                : LoweredWrapping(level.Red);

            int green = level.Green == glowed.Green
                ? level.Green
                : LoweredWrapping(level.Green);

            builder.Add(level.WithRed(red).WithGreen(green));
        }

        return new KraidEyeGlow(builder.MoveToImmutable());
    }

    /// <summary>
    /// One step of the rise: below the near-peak level it steps by one, otherwise it holds at
    /// the brightest.
    /// </summary>
    private static int Raised(int level) =>
        level < NearPeak ? level + 1 : 31;

    /// <summary>
    /// One step of the fall: it wraps from dark back to the brightest.
    /// </summary>
    private static int LoweredWrapping(int level) =>
        level == 0 ? 31 : level - 1;
}
