/*
 * Writes and reads the escape-timer HUD layout as JSON. Extract fills a document with fixed anchor
 * offsets and a digit spacing, and Write serialises it. Load parses a stream, checks the version,
 * spacing and anchors, and returns a presentation keyed by anchor enum. Both sides get anchor keys
 * from AnchorName.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>Versioned escape-timer HUD data shared by asset extraction and runtime gameplay.</summary>
public sealed partial record EscapeTimerPresentationDocument {
    public required int Version { get; init; }
    public required int DigitSpacing { get; init; }
    /// <summary>
    /// The keys are anchor names, and Load requires exactly the four listed anchors with no missing
    /// or extra key.
    /// </summary>
    public required Dictionary<string, Offset16<ScreenPixels>> Anchors { get; init; }
}

/// <summary>Emits project-owned escape-timer HUD data.</summary>
public static partial class EscapeTimerPresentationExtractor {
    public static byte[] Extract() {
        using MemoryStream json = new();
        // Minutes, Seconds and Centiseconds sit 24 pixels apart at -28, -4 and 20, which is three
        // times the DigitSpacing of 8 set below.
        Dictionary<string, Offset16<ScreenPixels>> anchors = new(StringComparer.Ordinal) {
            [EscapeTimerLayoutNames.AnchorName(EscapeTimerAnchor.Label)] = new(0, 0),
            [EscapeTimerLayoutNames.AnchorName(EscapeTimerAnchor.Minutes)] = new(-28, 0),
            [EscapeTimerLayoutNames.AnchorName(EscapeTimerAnchor.Seconds)] = new(-4, 0),
            [EscapeTimerLayoutNames.AnchorName(EscapeTimerAnchor.Centiseconds)] = new(20, 0)
        };

        Write(json, new() {
            Version = EscapeTimerLayoutDefinitions.Version,
            DigitSpacing = 8,
            Anchors = anchors
        });

        return json.ToArray();
    }

    public static void Write(Stream output, EscapeTimerPresentationDocument document) {
        // Uses the same ArtworkJson options that Load reads with, so property naming matches on
        // both sides.
        output.Write(JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<EscapeTimerPresentationDocument>(ArtworkJson.Options)));
    }
}

/// <summary>Loads versioned escape-timer HUD data for runtime gameplay.</summary>
public static partial class EscapeTimerPresentationFile {
    public static EscapeTimerPresentation Load(Stream json) {
        EscapeTimerPresentationDocument document;
        try {
            document = JsonAssetDocument.Read<EscapeTimerPresentationDocument>(json, ArtworkJson.Options);
        } catch (JsonException exception) {
            throw new InvalidDataException("Invalid escape timer presentation JSON.", exception);
        }

        // A null document also fails this pattern. The version must equal the constant exactly, so
        // both older and newer files are refused.
        if (document is not {
            Version: EscapeTimerLayoutDefinitions.Version,
            DigitSpacing: >= -256 and <= 255,
            Anchors: not null
        }) {
            throw new InvalidDataException($"Escape timer presentation requires version {EscapeTimerLayoutDefinitions.Version}, valid anchors and spacing.");
        }

        // An equal count together with every expected name being present rules out extra keys: a
        // fifth key makes the count 5 and fails here.
        if (document.Anchors.Count != EscapeTimerLayoutDefinitions.Anchors.Count
            || EscapeTimerLayoutDefinitions.Anchors.Any(anchor => !document.Anchors.ContainsKey(EscapeTimerLayoutNames.AnchorName(anchor)))) {
            throw new InvalidDataException("Escape timer presentation requires Label, Minutes, Seconds and Centiseconds anchors exactly once.");
        }

        Dictionary<EscapeTimerAnchor, Offset16<ScreenPixels>> anchors = [];
        foreach (EscapeTimerAnchor anchor in EscapeTimerLayoutDefinitions.Anchors) {
            Offset16<ScreenPixels> offset = document.Anchors[EscapeTimerLayoutNames.AnchorName(anchor)];
            // X must lie in -256..255 and Y in -224..223, so the values written by Extract, such
            // as (-28, 0), pass.
            if (offset.X is < -256 or > 255 || offset.Y is < -224 or > 223) {
                throw new InvalidDataException($"Escape timer anchor {anchor} is outside the supported screen-relative range.");
            }
            anchors.Add(anchor, offset);
        }

        return new(anchors, document.DigitSpacing);
    }
}
