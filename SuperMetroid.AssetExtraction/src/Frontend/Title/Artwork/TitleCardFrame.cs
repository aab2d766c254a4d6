/*
 * A serializable record for one title-card frame: the card, its letter count and the sprite parts
 * drawn, with the card written through a custom JSON converter.
 */
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Title;

namespace SuperMetroid.AssetExtraction.Frontend.Title.Artwork;

[StateGraph]
[StateGraphEnum(typeof(TitleCard))]
[StateGraph(typeof(SpriteVisualPart))]
public sealed partial record TitleCardFrame
{
    [JsonConverter(typeof(TitleCardJsonConverter))]
    public required TitleCard Card { get; init; }
    public required int Letters { get; init; }
    public required SpriteVisualPart[] Parts { get; init; }

    /// <summary>
    /// Left out of JSON because it is rebuilt from Card and Letters on each read.
    /// </summary>
    [JsonIgnore]
    public TitleCardTyping Typed => new(Card, Letters);
}
