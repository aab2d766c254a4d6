/*
 * Converts the escape typewriter messages to a versioned JSON document and back. Write turns each
 * message id into its installed string key and copies every line's start and text. Load checks the
 * version, then requires both the Ceres and the Zebes key and rebuilds each line through Line.
 * Line refuses a missing text, a text over the length limit, or a line whose glyphs run past the
 * layer's width or height. Both directions use the same key mapping and the same serializer
 * options, so Load finds the keys that Write wrote.
 */
using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Escape.Artwork;

namespace SuperMetroid.AssetExtraction.Areas.Escape;

/// <summary>Writes and reads the escape typewriter's messages, one document for both escapes.</summary>
public static partial class EscapeTypewriterPresentationFile
{
    /// <summary>The document's bytes, each message under its installed key.</summary>
    internal static byte[] Write(IReadOnlyDictionary<EscapeTypewriterMessageId, EscapeTypewriterMessage> messages)
    {
        Ensure.NotNull(messages);
        // Keys are compared ordinally, and ToDictionary throws if two ids map to the same
        // installed key.
        EscapeTypewriterDocument document = new()
        {
            Version = EscapeTypewriterDocumentDefinitions.Version,
            Messages = messages.ToDictionary(
                message => EscapeTypewriterMessageIdKeys.Installed.Of(message.Key),
                message => new EscapeTypewriterMessageDocument
                {
                    Lines = [.. message.Value.Lines.Select(line => new EscapeTypewriterLineDocument { Start = line.Start, Text = line.Text })],
                },
                StringComparer.Ordinal),
        };
        // Serialized with ArtworkJson.Options through AssetExtractionJson.Info, the same options
        // Load reads with.
        return JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<EscapeTypewriterDocument>(ArtworkJson.Options));
    }

    /// <summary>Reads both escapes' messages; a missing message, or a line off the layer or too long, is refused.</summary>
    public static EscapeTypewriterPresentation Load(Stream json)
    {
        EscapeTypewriterDocument document = JsonAssetDocument.Read<EscapeTypewriterDocument>(Ensure.NotNull(json), ArtworkJson.Options, "escape typewriter");
        // A document of any other version is refused before any message is read.
        if (document.Version != EscapeTypewriterDocumentDefinitions.Version)
        {
            throw new InvalidDataException($"Escape typewriter version must be {EscapeTypewriterDocumentDefinitions.Version}.");
        }

        Dictionary<EscapeTypewriterMessageId, EscapeTypewriterMessage> messages = new();
        // Only these two ids are read, so extra keys in the document are ignored and the result
        // always holds both escapes.
        foreach (EscapeTypewriterMessageId id in new[] { EscapeTypewriterMessageId.Ceres, EscapeTypewriterMessageId.Zebes })
        {
            string key = EscapeTypewriterMessageIdKeys.Installed.Of(id);
            // A null message map, an absent key, a null entry and a null line list all raise the
            // same missing-message error.
            if (document.Messages is null || !document.Messages.TryGetValue(key, out EscapeTypewriterMessageDocument? message) || message?.Lines is null)
            {
                throw new InvalidDataException($"Escape typewriter message {key} is missing.");
            }

            // Lines keep their document order. Line is given the key rather than the id, so each
            // error names the message as it appears in the document.
            messages.Add(id, new EscapeTypewriterMessage(id, [.. message.Lines.Select(line => Line(key, line))]));
        }

        return new EscapeTypewriterPresentation(messages);
    }

    private static EscapeTypewriterLine Line(string message, EscapeTypewriterLineDocument? line)
    {
        // A null line entry fails here as well as a line whose text is null.
        if (line?.Text is not { } text)
        {
            throw new InvalidDataException($"Escape typewriter message {message} has a line without text.");
        }

        // The length counts UTF-16 chars, so a character outside the Basic Multilingual Plane
        // counts as two.
        if (text.Length > EscapeTypewriterDocumentDefinitions.MaximumLineLength)
        {
            throw new InvalidDataException($"Escape typewriter message {message} has a line longer than {EscapeTypewriterDocumentDefinitions.MaximumLineLength} characters.");
        }

        // The right edge is Start.X plus one GlyphAdvance per character, and the bottom is Start.Y
        // plus one GlyphHeight. A line may end exactly on LayerWidth or LayerHeight, but not past
        // it.
        if (line.Start.X + text.Length * EscapeTypewriterDefinitions.GlyphAdvance > EscapeTypewriterDocumentDefinitions.LayerWidth
            || line.Start.Y + EscapeTypewriterDocumentDefinitions.GlyphHeight > EscapeTypewriterDocumentDefinitions.LayerHeight)
        {
            throw new InvalidDataException($"Escape typewriter message {message} has a line off its layer.");
        }

        return new EscapeTypewriterLine(line.Start, text);
    }
}
