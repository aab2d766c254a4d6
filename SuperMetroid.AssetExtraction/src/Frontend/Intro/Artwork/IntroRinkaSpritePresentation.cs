/*
 * Declares the schema for Rinka's extracted sprite JSON, the frame definitions that pair each JSON
 * key with a cinematic pose, and a presentation that serves already compiled compositions under
 * the IntroRinka family. The presentation only wraps a pose-to-composition map it is handed.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using System.Collections.Generic;
using System.Text.Json;
using SpriteComposition = SuperMetroid.AssetExtraction.Artwork.SpriteComposition;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>Extracted visual artwork for Rinka's named sprite frames.</summary>
public sealed partial record IntroRinkaSpriteDocument
{
    public required int Version { get; init; }
    public required Dictionary<string, SpriteVisualPart[]> Frames { get; init; }
}

/// <summary>Filename and schema contract for the extracted Rinka sprites.</summary>
public static partial class IntroRinkaSpriteFormat
{
    public const int Version = 1;
    public const string FileName = "intro-rinka-sprites.json";
}

internal static partial class IntroRinkaSpriteDefinitions
{
    /// <summary>
    /// Each entry gives the key looked up in the document's Frames, the pose it compiles to, and a
    /// value of 4 for every frame.
    /// </summary>
    internal static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new CinematicSpriteFrameDefinition("rinka-dim", CinematicSpritePose.RinkaDim, 4),
        new CinematicSpriteFrameDefinition("rinka-glowing", CinematicSpritePose.RinkaGlowing, 4),
        new CinematicSpriteFrameDefinition("rinka-bright", CinematicSpritePose.RinkaBright, 4),
    ];
}

/// <summary>The IntroRinka family's sprite frames: Rinka's three glows.</summary>
public sealed partial class IntroRinkaSpritePresentation : ICinematicSpriteFrames
{
    private readonly IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames;

    /// <summary>
    /// A null map is rejected here, so Frames never returns null.
    /// </summary>
    internal IntroRinkaSpritePresentation(IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames) =>
        this.frames = SuperMetroid.Core.Ensure.NotNull(frames);

    SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteFamily ICinematicSpriteFrames.Family =>
        SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteFamily.IntroRinka;

    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> ICinematicSpriteFrames.Frames => frames;
}
