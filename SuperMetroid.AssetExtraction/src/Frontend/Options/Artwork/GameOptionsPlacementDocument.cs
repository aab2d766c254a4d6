/*
 * Holds options-menu placement data as an immutable record: a format version, heading anchor
 * offsets keyed by string, cursor anchor offsets keyed by two strings, and a cursor frame
 * duration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Options.Artwork;
using SuperMetroid.Core.Spatial;
using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;

public sealed partial record GameOptionsPlacementDocument
{
    public required int Version { get; init; }

    public required Dictionary<string, Offset16<ScreenPixels>> HeadingAnchors { get; init; }

    /// <summary>
    /// Two-level lookup: the outer key picks a group and the inner key picks one offset within it.
    /// </summary>
    public required Dictionary<string, Dictionary<string, Offset16<ScreenPixels>>> CursorAnchors { get; init; }

    public required int CursorFrameDuration { get; init; }
}
