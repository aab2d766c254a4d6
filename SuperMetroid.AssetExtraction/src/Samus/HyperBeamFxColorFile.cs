/*
 * Turns a committed JSON document of Hyper Beam FX colors into an InstalledHyperBeamFxColors
 * value, and serializes a HyperBeamFxColorDocument back to UTF-8 JSON. Read parses the stream,
 * rejects duplicate property names, binds the result with strict options, and then checks the
 * version, the frame count, each frame's color count and each component's range before converting.
 * Every failure surfaces as an InvalidDataException. Read and Write share one set of serializer
 * options.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Reads and writes committed Hyper Beam FX color animations as JSON.</summary>
public static partial class HyperBeamFxColorFile
{
    /// <summary>
    /// Shared by Read and Write so both sides agree on names: camelCase properties, indented
    /// output, and any JSON property the document type does not map fails binding instead of being
    /// ignored.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        UnmappedMemberHandling = JsonUnmappedMemberHandling.Disallow,
        WriteIndented = true
    };

    /// <summary>Reads every frame exactly as the committed artifact defines it.</summary>
    public static InstalledHyperBeamFxColors Read(Stream json)
    {
        HyperBeamFxColorDocument document;
        try
        {
            // Parsing into a JsonDocument first lets duplicates be checked before binding;
            // deserialization runs inside the using because RootElement is only usable while the
            // document is undisposed.
            using var parsed = JsonDocument.Parse(json);
            RejectDuplicateProperties(parsed.RootElement);
            document = JsonSerializer.Deserialize<HyperBeamFxColorDocument>(
                parsed.RootElement, AssetExtractionJson.Info<HyperBeamFxColorDocument>(Options))
                ?? throw new InvalidDataException("Hyper Beam FX colors are null.");
        }
        catch (JsonException exception)
        {
            // Only JsonException is wrapped here; the InvalidDataException thrown by the duplicate
            // check or the null check passes out unchanged.
            throw new InvalidDataException("Invalid Hyper Beam FX color JSON.", exception);
        }

        // Only version 1 is accepted, and the frame array must satisfy the shape's row rule before
        // any frame is read.
        if (document.Version != 1 || !HyperBeamFxColorFormat.Shape.HasRows(document.Frames))
            throw new InvalidDataException("Hyper Beam FX colors require ten frames at the supported version.");
        var frames = new RgbColor[document.Frames.Length][];
        for (var frame = 0; frame < frames.Length; frame++)
        {
            var hardwareColors = document.Frames[frame];
            if (!HyperBeamFxColorFormat.Shape.HasColumns(hardwareColors))
                throw new InvalidDataException($"Hyper Beam FX frame {frame} requires eight colors.");
            frames[frame] = new RgbColor[hardwareColors.Length];
            for (var color = 0; color < hardwareColors.Length; color++)
            {
                var hardware = hardwareColors[color];
                // The uint casts let one comparison reject both ends: a negative component wraps
                // to a huge unsigned value, so only 0 through 31 pass, the five-bit range named in
                // the message.
                if (hardware is null
                    || (uint)hardware.Red > 31
                    || (uint)hardware.Green > 31
                    || (uint)hardware.Blue > 31)
                    throw new InvalidDataException(
                        $"Hyper Beam FX frame {frame}, color {color} requires RGB5 components.");
                frames[frame][color] = hardware.ToRgbColor();
            }
        }

        return new(frames);
    }

    /// <summary>Writes Hyper Beam FX colors in deterministic UTF-8 JSON.</summary>
    public static byte[] Write(HyperBeamFxColorDocument document)
        => JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<HyperBeamFxColorDocument>(Options));

    private static void RejectDuplicateProperties(JsonElement value)
        => JsonAssetDocument.RejectDuplicateProperties(
            value,
            StringComparer.Ordinal,
            static _ => new InvalidDataException("Duplicate Hyper Beam FX color property."),
            DuplicatePropertyScope.EveryObject);

    /// <summary>
    /// Names this static class in the state graph and marks JsonSerializerOptions as unheld; when
    /// Begin returns false, nothing further is registered.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(HyperBeamFxColorFile))) return;
        __registry.Name(
            typeof(HyperBeamFxColorFile),
            new StateGraphName("SuperMetroid.AssetExtraction.Samus.HyperBeamFxColorFile"));
        __registry.Unheld<JsonSerializerOptions>();
    }
}
