/*
 * Describes the pause selectors' JSON data: constants for the format version, its two file names
 * and two count limits, a layout record with version, initial duration, named anchors and
 * animation phases, and an artwork record with those same four members plus a palette number and
 * named frames of sprite parts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

public static partial class PauseSelectorFormat
{
    public const int Version = 1;
    public const string FileName = "pause-selectors.json";
    public const string ArtworkFileName = "pause-selector-artwork.json";
    public const int AnchorCount = 16;
    public const int MaximumPhases = 255;
}

public sealed partial record PauseSelectorLayoutDocument
{
    /// <summary>
    /// Because this member and the others are required, an object initializer must set each of
    /// them, so neither record can be built partly filled.
    /// </summary>
    public required int Version { get; init; }

    public required int InitialDurationTicks { get; init; }

    public required Dictionary<string, Offset16<ScreenPixels>> Anchors { get; init; }

    public required PauseSelectorPhase[] Animation { get; init; }
}

/// <summary>The pause selectors' artwork: the layout's anchors, timing and animation, with the frames
/// its phases name and the sprite palette they are drawn in.</summary>
public sealed partial record PauseSelectorDocument
{
    public required int Version { get; init; }

    public required int InitialDurationTicks { get; init; }

    public required Dictionary<string, Offset16<ScreenPixels>> Anchors { get; init; }

    public required PauseSelectorPhase[] Animation { get; init; }

    public required int Palette { get; init; }

    /// <summary>
    /// Keyed by frame name, with each entry listing the sprite parts of one frame.
    /// </summary>
    public required Dictionary<string, SuperMetroid.AssetExtraction.Artwork.SpriteVisualPart[]> Frames { get; init; }
}
