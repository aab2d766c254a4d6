/*
 * Pairs one title sprite with its visual parts. Both must be set at initialization, and the sprite
 * goes through a custom JSON converter.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Frontend.Title;

namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;
 public  

  sealed partial record TitleSpriteFrame
{
    [JsonConverter(typeof(TitleSpriteJsonConverter))]
    public required TitleSprite Sprite    { get; init; }
    public required SpriteVisualPart[] Parts     { get; init; }
}
