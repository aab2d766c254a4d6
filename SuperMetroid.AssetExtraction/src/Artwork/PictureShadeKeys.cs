namespace SuperMetroid.AssetExtraction.Artwork;

using System.Globalization;
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

/// <summary>Shade keys, as spritemaps and artwork name their shades.</summary>
internal static partial class PictureShadeKeys
{
    /// <summary>Parses a generated shade key: its effect's name, a slash and the step.</summary>
    /// <param name="key">An emitted shade key.</param>
    /// <returns>The shade the key names.</returns>
    /// <exception cref="InvalidDataException">The key is not such a name, a slash and a count.</exception>
    /// <remarks>
    /// An effect's own name can hold a slash of its own, as "Dim / At negative 13 cells / At its origin"
    /// does, so the last slash is where the step begins.
    /// </remarks>
    internal static PictureShade FromKey(string key)
    {
        ArgumentException.ThrowIfNullOrEmpty(key);
        var separator = key.LastIndexOf('/');

        // A missing slash (-1) or one at the start (0) leaves no effect name. NumberStyles.None
        // takes bare digits only, so a sign, a space, an empty step or one past int.MaxValue is
        // rejected.
        if (separator <= 0
            || !int.TryParse(
                key.AsSpan(separator + 1),
                NumberStyles.None,
                CultureInfo.InvariantCulture,
                out var step))
        {
            throw new InvalidDataException($"Shade key {key} is not an effect name, a slash and a step.");
        }

        return new PictureShade(key[..separator], step);
    }
}
