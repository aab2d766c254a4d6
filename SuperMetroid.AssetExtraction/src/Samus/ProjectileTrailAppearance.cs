using System.Runtime.CompilerServices;

using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>The appearance of a projectile's trail tile.</summary>
[StateGraph]
public sealed partial record ProjectileTrailAppearance
{
    /// <summary>The column of the trail tile in its tile sheet.</summary>
    public required int TileColumn { get; init; }

    /// <summary>The row of the trail tile in its tile sheet.</summary>
    public required int TileRow { get; init; }

    /// <summary>The palette the trail tile is colored with.</summary>
    public required int Palette { get; init; }

    /// <summary>The actor depth the trail is drawn at.</summary>
    [System.Text.Json.Serialization.JsonConverter(typeof(ActorDepthJsonConverter))]
    public required ActorDepth Depth { get; init; }

    /// <summary>Whether the trail tile is mirrored horizontally.</summary>
    public required bool FlipX { get; init; }

    /// <summary>Whether the trail tile is mirrored vertically.</summary>
    public required bool FlipY { get; init; }
}
