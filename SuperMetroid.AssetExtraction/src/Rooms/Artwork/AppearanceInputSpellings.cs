using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Rooms.Artwork;

namespace SuperMetroid.AssetExtraction.Rooms.Artwork;

/// <summary>
/// Parses the appearance-input spellings shared by the preview and manual-check command lines.
/// Inputs with no spelling (raw planned values) cannot be spelled on the command line.
/// </summary>
internal static partial class AppearanceInputSpellings
{
    /// <summary>
    /// Every "kraid-backdrop" token returns this one shared instance.
    /// </summary>
    internal static KraidBackdropAppearance KraidBackdrop { get; } = new();

    internal static AppearanceInput Parse(string token)
    {
        ArgumentException.ThrowIfNullOrEmpty(token);

        if (token == "kraid-backdrop")
            return KraidBackdrop;

        const string animationPrefix = "animation ";
        // The length check rejects "animation " with nothing after it. Such a token falls through
        // to the final throw rather than naming an empty animation.
        if (token.StartsWith(animationPrefix, StringComparison.Ordinal) && token.Length > animationPrefix.Length)
            return new AnimationAppearance(new ArtworkAnimation(token[animationPrefix.Length..]));

        const string lookPrefix = "look ";
        if (token.StartsWith(lookPrefix, StringComparison.Ordinal))
        {
            // Splits on single spaces. Extra words or doubled spaces give more than two parts or
            // an empty part, and the token is then rejected.
            var rest = token[lookPrefix.Length..].Split(' ');
            // The length test rejects a trailing space, as in "look key ", which splits into a key
            // and an empty look.
            if (rest is [var key, var look] && EncounterArtworkKeys.Installed.TryParse(key, out var source) && look.Length > 0)
                return new EncounterLookAppearance(new EncounterLook(source, look));
        }

        throw new InvalidDataException($"No appearance input is spelled \"{token}\".");
    }
}
