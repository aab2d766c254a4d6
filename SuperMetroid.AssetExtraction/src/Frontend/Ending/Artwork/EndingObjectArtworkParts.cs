/*
 * Groups the object-layer ending's tilemap atlases and sprite presentations into one immutable
 * record; because every property is required and init-only, a caller must set all of them when
 * building it.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>Layer assets used by the object-layer ending scenes.</summary>
public sealed partial record EndingObjectArtworkParts
{
    /// <summary>Debris fragment tilemaps, one per explosion picture.</summary>
    public required IReadOnlyDictionary<EndingExplosionPicture, RoomBackgroundTilemapAtlas> Fragments { get; init; }
    /// <summary>
    /// Unlike Fragments, these tilemaps are single atlases, not keyed by explosion picture.
    /// </summary>
    public required RoomBackgroundTilemapAtlas WaitingTilemap { get; init; }
    public required RoomBackgroundTilemapAtlas TransformationMap { get; init; }
    public required RoomBackgroundTilemapAtlas PostShotLogoMap { get; init; }
    /// <summary>
    /// Sprite data sits apart from the tilemap atlases, with one presentation type per sprite
    /// group.
    /// </summary>
    public required EndingCloudSpritePresentation CloudSprites { get; init; }
    public required EndingExplosionSpritePresentation ExplosionSprites { get; init; }
    public required EndingCompletionTextSpritePresentation CompletionTextSprites { get; init; }
    public required EndingRewardSpritePresentation RewardSprites { get; init; }
    public required EndingLogoSpritePresentation LogoSprites { get; init; }
}
