/*
 * Holds the checked object-layer artwork for the ending cinematic: three full tilemaps, one
 * explosion-fragment tilemap per picture, and a sprite presentation for each ending sprite family.
 * The constructor checks every part for null and every map for its tile count before storing
 * anything, so members read later need no checks of their own. SpritesOf maps a cinematic sprite
 * family to its frames, using the shared animal-escape sprites for that family and rejecting
 * intro-only families.
 */
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
[StateGraph]
public partial class EndingObjectSourceArtwork
{
    /// <summary>
    /// A new dictionary built from the parts after they pass validation, so later changes to the
    /// caller's dictionary do not reach it.
    /// </summary>
    private readonly Dictionary<EndingExplosionPicture, RoomBackgroundTilemapAtlas> fragmentsById;

    public EndingObjectSourceArtwork(EndingObjectArtworkParts parts)
    {
        Ensure.NotNull(parts);
        WaitingTilemap = Ensure.NotNull(parts.WaitingTilemap);
        TransformationMap = Ensure.NotNull(parts.TransformationMap);
        PostShotLogoMap = Ensure.NotNull(parts.PostShotLogoMap);
        Ensure.NotNull(parts.Fragments);
        // The fragment test needs exactly four entries, a key for every picture in the format's
        // list, and no null or short map, so a missing or extra key throws.
        if (!IsWholeMap(WaitingTilemap)
            || !IsWholeMap(TransformationMap)
            || !IsWholeMap(PostShotLogoMap)
            || parts.Fragments.Count != 4
            || EndingObjectArtworkFormat.ExplosionPictures.Any(picture => !parts.Fragments.ContainsKey(picture))
            || parts.Fragments.Values.Any(fragment => fragment is null || !IsWholeMap(fragment)))
        {
            throw new InvalidDataException("Ending OBJ catalog has an incorrect native transfer length.");
        }

        fragmentsById = parts.Fragments.ToDictionary();
        CloudSprites = Ensure.NotNull(parts.CloudSprites);
        ExplosionSprites = Ensure.NotNull(parts.ExplosionSprites);
        CompletionTextSprites = Ensure.NotNull(parts.CompletionTextSprites);
        RewardSprites = Ensure.NotNull(parts.RewardSprites);
        LogoSprites = Ensure.NotNull(parts.LogoSprites);
    }

    /// <summary>
    /// A map counts as whole only at exactly 1024 tiles, so a map of 1023 or 2048 tiles both fail.
    /// </summary>
    private static bool IsWholeMap(RoomBackgroundTilemapAtlas map) => map.Tiles.Length == 1024;

    public RoomBackgroundTilemapAtlas WaitingTilemap { get; }
    public RoomBackgroundTilemapAtlas TransformationMap { get; }
    public RoomBackgroundTilemapAtlas PostShotLogoMap { get; }

    public RoomBackgroundTilemapAtlas Fragment(EndingExplosionPicture id) =>
        Ensure.Listed(fragmentsById, id);

    internal EndingCloudSpritePresentation CloudSprites { get; }

    internal EndingExplosionSpritePresentation ExplosionSprites { get; }

    public EndingCompletionTextSpritePresentation CompletionTextSprites { get; }

    internal EndingRewardSpritePresentation RewardSprites { get; }

    internal EndingLogoSpritePresentation LogoSprites { get; }

    /// <summary>
    /// Intro-only families throw with a different message from unnamed enum values, which keeps a
    /// misrouted call apart from an out-of-range value.
    /// </summary>
    internal ICinematicSpriteFrames SpritesOf(CinematicSpriteFamily family)
    {
        return family switch
        {
            CinematicSpriteFamily.Clouds => CloudSprites,
            CinematicSpriteFamily.Explosion => ExplosionSprites,
            CinematicSpriteFamily.CompletionText => CompletionTextSprites,
            CinematicSpriteFamily.Reward => RewardSprites,
            CinematicSpriteFamily.Logo => LogoSprites,
            CinematicSpriteFamily.AnimalEscape => EndingAnimalEscapeParts.Sprites,
            CinematicSpriteFamily.Intro
                or CinematicSpriteFamily.Zebes
                or CinematicSpriteFamily.Stars
                or CinematicSpriteFamily.Statue
                or CinematicSpriteFamily.Samus
                or CinematicSpriteFamily.Galaxy
                or CinematicSpriteFamily.Space
                or CinematicSpriteFamily.Parallax
                or CinematicSpriteFamily.Helmet
                or CinematicSpriteFamily.Suits
                => throw new ArgumentOutOfRangeException(nameof(family),
                    family,
                    "The family is not an ending family."),
            _ => throw new ArgumentOutOfRangeException(nameof(family),
                family,
                "Undefined cinematic family."),
        };
    }
}
