using System;
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus
{
    /// <summary>
    /// Source-backed Samus grapple sprites: the tile style of the endpoint and of each rope segment picture.
    /// The tile indices stay reviewable intermediate source.
    /// </summary>
    public sealed partial record GrappleSpriteDocument : IStateGraphNode
    {
        public required int Version { get; init; }
        public required GrappleSpriteStyle Endpoint { get; init; }

        /// <summary>
        /// Keyed by each rope picture's string form, compared ordinally, with one style per
        /// picture.
        /// </summary>
        public required Dictionary<string, GrappleSpriteStyle> Segments { get; init; }
    }

    public sealed partial record GrappleSpriteStyle : IStateGraphNode
    {
        /// <summary>
        /// Column and row locate the tile on a sheet sixteen tiles wide.
        /// </summary>
        public required int TileColumn { get; init; }
        public required int TileRow { get; init; }
        public required int Palette { get; init; }
        [System.Text.Json.Serialization.JsonConverter(typeof(Core.Assets.ActorDepthJsonConverter))]
        public required Core.Assets.ActorDepth Depth { get; init; }
        public required bool FlipX { get; init; }
        public required bool FlipY { get; init; }
    }
}
