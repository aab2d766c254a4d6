using System;
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>
/// A public Chozo graphic selected by Torizo's secondary behaviours. Which caller changes the
/// state is behaviour; the visible selection belongs here.
/// </summary>
public readonly partial record struct TorizoLook(
    TorizoLookKind Kind,
    GoldenTorizoHealthBand? Band = null)
{
    public TorizoLookKind Kind { get; init; } = Kind;

    /// <summary>Populated exactly for <see cref="TorizoLookKind.GoldenHealth"/>.</summary>
    public GoldenTorizoHealthBand? Band { get; init; } = Band;

    public static TorizoLook GoldenHealth(GoldenTorizoHealthBand band) =>
        new(TorizoLookKind.GoldenHealth, Ensure.NotNull(band));

    /// <summary>
    /// A set Band always gives the golden-health key plus "-" and the band key, whatever Kind
    /// holds. GoldenHealth without a band throws rather than falling back to a plain key.
    /// </summary>
    public string Key => Band switch
    {
        null when Kind == TorizoLookKind.GoldenHealth => throw new InvalidOperationException(
            "A Torizo health colouring names no band."),
        null => TorizoLookKindKeys.Installed.Of(Kind),
        { } band => TorizoLookKindKeys.Installed.Of(TorizoLookKind.GoldenHealth) + "-" + band.Key,
    };
}
