/*
 * Lists the six ending cloud frames, each with a string key, a pose and a number that is 16 for
 * the top and bottom pieces and 32 for the side clouds. EndingCloudSpriteDocument pairs a format
 * version with sprite parts stored under string frame keys. EndingCloudSpriteFormat supplies the
 * current version, 2, and the JSON file name.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Intro;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

public static partial class EndingCloudSpriteDefinitions
{
    /// <summary>
    /// Poses run TopCloudPattern to LeftSideCloud in list order. The side clouds use 32 while the top and
    /// bottom pieces use 16.
    /// </summary>
    public static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new("top-cloud-pattern", CinematicSpritePose.TopCloudPattern, 16),
        new("top-cloud-edge", CinematicSpritePose.TopCloudEdge, 16),
        new("bottom-cloud-edge", CinematicSpritePose.BottomCloudEdge, 16),
        new("bottom-cloud-pattern", CinematicSpritePose.BottomCloudPattern, 16),
        new("right-side-cloud", CinematicSpritePose.RightSideCloud, 32),
        new("left-side-cloud", CinematicSpritePose.LeftSideCloud, 32)
    ];
}

[StateGraph]
public sealed partial record EndingCloudSpriteDocument
{
    /// <summary>
    /// Compare this with EndingCloudSpriteFormat.Version, currently 2, to detect a document from
    /// another format revision.
    /// </summary>
    public required int Version { get; init; }
    /// <summary>
    /// A Dictionary keeps no order, so the pose order comes from
    /// EndingCloudSpriteDefinitions.Frames.
    /// </summary>
    [StateGraph]
    public required Dictionary<string, SpriteVisualPart[]> Frames { get; init; }
}

public static partial class EndingCloudSpriteFormat
{
    /// <summary>
    /// Raise this whenever the document's shape changes.
    /// </summary>
    public const int Version = 2;
    /// <summary>
    /// The file's name, whose .json extension marks the document as JSON.
    /// </summary>
    public const string FileName = "ending-cloud-sprites.json";
}
