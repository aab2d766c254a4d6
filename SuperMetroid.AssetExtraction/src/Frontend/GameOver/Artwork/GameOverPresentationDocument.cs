//
// File:
//   GameOverPresentationDocument.cs
//
// Description:
//   Defines the extractor time document and engine time presentation
//   artwork consumed by the game over screen.
//

using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Map;

namespace SuperMetroid.AssetExtraction.Frontend.GameOver.Artwork;

/// <summary>
/// Contains the source decoded and heap resident game-over presentation state.
/// </summary>
public sealed partial record GameOverPresentationDocument : GameOverLayoutDocument
{
    /// <summary>
    /// Gets the bounded tilemap. The Engine converts this array to fixed
    /// storage before gameplay.
    /// </summary>
    [JsonPropertyOrder(2)]
    public required MapPresentationCell[] Tilemap { get; init; }

    /// <summary>
    /// Gets sprites by compatibility name.
    /// </summary>
    [JsonPropertyOrder(3)]
    public required Dictionary<string, SpriteVisualPart[]> Sprites { get; init; }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The base returns true only when it wrote members. The separator is added only then,
        // which avoids a leading comma.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("Tilemap = ");
        // Arrays and Dictionary do not override ToString, so this prints the type name, not the
        // cells or sprites.
        builder.Append(Tilemap);
        builder.Append(", Sprites = ");
        builder.Append(Sprites);
        // Members were written, so a derived record will add its own separator.
        return true;
    }
}
