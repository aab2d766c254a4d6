namespace SuperMetroid.AssetExtraction.Frontend.Intro;

using global::System.Linq;
using global::SuperMetroid.AssetExtraction.Artwork;
using global::SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using global::SuperMetroid.Core;
using global::SuperMetroid.Core.Assets;

/// <summary>
/// Builds the intro object-layer sprite artwork from the intro object
/// characters, extended with the cinematic object characters.
/// </summary>

[StateGraph]
internal static partial class IntroObjectPage {

    /// <summary>
    /// Builds the page from the intro object characters, then extends it through With with the
    /// cinematic object characters, all under the IntroObjects artwork id.
    /// </summary>
    internal static SpriteArtwork Of(ImportIntroCinematicArtwork intro) {
        ImportIntroCinematicArtwork source = Ensure.NotNull(intro, nameof(intro));
        SpriteArtworkId id = new(SpriteArtworkKind.IntroObjects);
        return ObjCharacterPage.With(id, ObjCharacterPage.Create(id, source.IntroObjectCharacters.Characters.Span), source.CinematicObjectCharacters.Characters.Span, 224);
    }
}
