/*
 * Names English and Japanese with keys equal to their member names and lists them in that order.
 */
namespace SuperMetroid.Core.Progression;

/// <summary>The installed key that names each listed text language.</summary>
[StateGraphCatalog]
internal static partial class TextLanguageKeys
{
    internal static InstalledKeys<TextLanguage> Installed { get; } =
        new(
            new Dictionary<TextLanguage, string>
            {
                [TextLanguage.English] = "English",
                [TextLanguage.Japanese] = "Japanese",
            }
        );

    /// <summary>
    /// The string passed along is this list's own source text.
    /// </summary>
    internal static IReadOnlyList<TextLanguage> InListedOrder { get; } =
        Ensure.EveryMemberOnce<TextLanguage>(
            [TextLanguage.English, TextLanguage.Japanese],
            "[\r\n        TextLanguage.English,\r\n        TextLanguage.Japanese,\r\n    ]"
        );
}
