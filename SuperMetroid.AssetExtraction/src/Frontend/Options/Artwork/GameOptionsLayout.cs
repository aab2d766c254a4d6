/*
 * Supplies a JSON converter for TextLanguage values and the records for options toggle artwork:
 * cell arrays for enabled and disabled states, and their top and bottom rows.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

internal sealed partial class TextLanguageJsonConverter : InstalledKeyJsonConverter<TextLanguage>
{
    /// <summary>
    /// Passes the installed TextLanguage key table to the base converter.
    /// </summary>
    public TextLanguageJsonConverter()
        : base(TextLanguageKeys.Installed)
    {
    }
}

public sealed partial record GameOptionsToggleVisualDocument
{
    /// <summary>
    /// Both cell arrays are required, so a document can't be created without them.
    /// </summary>
    public required int[] EnabledCells { get; init; }

    public required int[] DisabledCells { get; init; }
}

public readonly partial record struct GameOptionsToggleLayout(
    int EnabledTop,
    int EnabledBottom,
    int DisabledTop,
    int DisabledBottom);
