using System;
using System.Globalization;
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
///     A colour as the installed artwork documents write one: <c>#rrggbb</c>.
/// </summary>
public static partial class InstalledColourText
{
    private const int Length = 7;

    /// <summary>
    /// Each channel is padded to two lowercase digits, so red 10 is written as "0a".
    /// </summary>
    public static string Format(RgbColor colour) =>
        string.Create(CultureInfo.InvariantCulture, $"#{colour.Red:x2}{colour.Green:x2}{colour.Blue:x2}");

    public static RgbColor Parse(string? text, string context)
    {
        // The length check runs first, so null or short text never reaches the slicing. Hex digits
        // may be upper or lower case, and two digits keep each channel within 0 to 255.
        if (text is null || text.Length != Length || text[0] != '#' ||
            !int.TryParse(text.AsSpan(1, 2), NumberStyles.AllowHexSpecifier,
                CultureInfo.InvariantCulture, out int red) ||
            !int.TryParse(text.AsSpan(3, 2), NumberStyles.AllowHexSpecifier,
                CultureInfo.InvariantCulture, out int green) ||
            !int.TryParse(text.AsSpan(5, 2), NumberStyles.AllowHexSpecifier,
                CultureInfo.InvariantCulture, out int blue))
        {
            throw new InvalidDataException(
                $"{Ensure.NotNull(context)} names colour \"{text}\", not one written as #rrggbb.");
        }

        return new RgbColor(red, green, blue);
    }

    /// <summary>
    ///     A colour <see cref="Parse" /> accepts, with every channel a level of the game's fade scale.
    /// </summary>
    /// <remarks>
    ///     The colours an installed artwork document names are colours the game shows, and a channel off the game's fade
    ///     scale is a colour nothing in the game produces, so such a colour is refused up front.
    /// </remarks>
    public static RgbColor ParseOnFadeScale(string? text, string context)
    {
        RgbColor colour = Parse(text, context);
        try
        {
            // The result is discarded: the call is made only for the ArgumentException it throws
            // on an off-scale channel.
            FadeLevelColour.Of(colour);
        }
        catch (ArgumentException exception)
        {
            // The ArgumentException is rethrown as InvalidDataException, the type Parse throws.
            throw new InvalidDataException(
                $"{context} names colour \"{text}\", whose channels are not all levels of the game's fade scale.", exception);
        }

        return colour;
    }
}
