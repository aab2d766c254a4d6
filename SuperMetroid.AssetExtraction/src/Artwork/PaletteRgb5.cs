namespace SuperMetroid.AssetExtraction.Artwork;

using SuperMetroid;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Assets;

/// <summary>
/// The 15-bit (5:5:5) encoding of a palette entry as SNES hardware holds it —
/// three 5-bit components, the *fade levels* — and the single place where one
/// bridges to the <see cref="RgbColor"/> the rest of extraction uses.
/// </summary>
public sealed partial record PaletteRgb5: IStateGraphNode {
    /// <summary>The highest fade level a component holds: five bits, 31.</summary>
    public const int MaximumComponent = 31;

    /// <summary>The red fade level (0–31).</summary>
    public required int Red { get; init; }

    /// <summary>The green fade level (0–31).</summary>
    public required int Green { get; init; }

    /// <summary>The blue fade level (0–31).</summary>
    public required int Blue { get; init; }

    /// <summary>
    /// The <see cref="RgbColor"/> this fade-level triple stands for.
    /// </summary>
    public RgbColor ToRgbColor()
        => new FadeLevelColour(Red, Green, Blue).ToColour();

    /// <summary>
    /// The inverse of <see cref="ToRgbColor"/>: the fade levels of <paramref name="color"/>.
    /// </summary>
    public static PaletteRgb5 From(RgbColor color) {
        // The conversion itself lives in FadeLevels. This record never scales levels, and nothing
        // here checks the 0–31 range.
        var fade = color.FadeLevels;
        return new() {
                         Red   = fade.Red,
                         Green = fade.Green,
                         Blue  = fade.Blue,
                     };
    }
}
