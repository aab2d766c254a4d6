/*
 * Reads the continuation arrow's sprite artwork from JSON, checks it against the named frame
 * definitions in IntroNextPageArrowSpriteDefinitions, and compiles each frame into a
 * SpriteComposition keyed by its pose. Load is the only way to build a presentation, and it
 * exposes the result through ICinematicSpriteFrames under the IntroNextPageArrow family. Write
 * serializes a document with the same ArtworkJson options that Load reads with.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Intro;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using SpriteComposition = SuperMetroid.AssetExtraction.Artwork.SpriteComposition;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>Extracted visual artwork for the continuation arrow's named frames.</summary>
public sealed partial record IntroNextPageArrowSpriteDocument
{
    /// <summary>
    /// Load rejects any value other than IntroNextPageArrowSpriteFormat.Version.
    /// </summary>
    public required int Version { get; init; }
    public required Dictionary<string, SpriteVisualPart[]> Frames { get; init; }
}

/// <summary>Filename and schema contract for the extracted continuation-arrow sprites.</summary>
public static partial class IntroNextPageArrowSpriteFormat
{
    public const int Version = 1;
    public const string FileName = "intro-next-page-arrow-sprites.json";
}

/// <summary>Continuation-arrow sprites compiled from their three named frames.</summary>
public sealed partial class IntroNextPageArrowSpritePresentation : ICinematicSpriteFrames
{
    private readonly Dictionary<CinematicSpritePose, SpriteComposition> frames;

    SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteFamily ICinematicSpriteFrames.Family => SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteFamily.IntroNextPageArrow;

    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> ICinematicSpriteFrames.Frames => frames;

    private IntroNextPageArrowSpritePresentation(Dictionary<CinematicSpritePose, SpriteComposition> frames) => this.frames = frames;

    public static IntroNextPageArrowSpritePresentation Load(Stream json)
    {
        Ensure.NotNull(json, nameof(json));
        var document = JsonAssetDocument.Read<IntroNextPageArrowSpriteDocument>(json, ArtworkJson.Options, "intro next-page arrow sprite");
        var definitions = IntroNextPageArrowSpriteDefinitions.Frames;
        // Comparing counts means an extra key fails here: with three definitions and a document of
        // four frames, the load throws even if all three names are present.
        if (document.Version != IntroNextPageArrowSpriteFormat.Version || document.Frames == null || document.Frames.Count != definitions.Count)
            throw new InvalidDataException("The intro next-page arrow requires its three named visual frames.");
        var result = new Dictionary<CinematicSpritePose, SpriteComposition>();
        foreach (var definition in definitions)
        {
            // A frame stored with a null parts array is reported the same way as an absent name.
            if (!document.Frames.TryGetValue(definition.Name, out var parts) || parts == null)
                throw new InvalidDataException("Intro next-page arrow frame " + definition.Name + " is missing.");
            // Dictionary.Add throws if two definitions share a pose, so each pose maps to exactly
            // one compiled frame.
            result.Add(definition.Pose, IntroCinematicSpriteCompiler.Compile(parts, definition.Name));
        }
        return new IntroNextPageArrowSpritePresentation(result);
    }

    public static void Write(Stream json, IntroNextPageArrowSpriteDocument document)
    {
        Ensure.NotNull(json, nameof(json));
        // The document is written as given, with no check of its version or frame names.
        var data = JsonSerializer.SerializeToUtf8Bytes(document, AssetExtractionJson.Info<IntroNextPageArrowSpriteDocument>(ArtworkJson.Options));
        // Bytes go out at the stream's current position, and the stream is left open.
        json.Write(data);
    }
}
