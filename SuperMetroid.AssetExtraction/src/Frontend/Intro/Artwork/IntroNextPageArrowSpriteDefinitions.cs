/*
 * Lists the next-page arrow sprite's three frames in bright, fading and faint order, each pairing
 * a name with a cinematic pose and a stock part count.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

[StateGraph]
internal static partial class IntroNextPageArrowSpriteDefinitions
{
    /// <summary>
    /// Built once as a static read-only list; every frame declares a StockPartCount of 2, and each
    /// name matches its pose.
    /// </summary>
    internal static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new CinematicSpriteFrameDefinition(
            Name: "next-page-arrow-bright",
            Pose: CinematicSpritePose.NextPageArrowBright,
            StockPartCount: 2),
        new CinematicSpriteFrameDefinition(
            Name: "next-page-arrow-fading",
            Pose: CinematicSpritePose.NextPageArrowFading,
            StockPartCount: 2),
        new CinematicSpriteFrameDefinition(
            Name: "next-page-arrow-faint",
            Pose: CinematicSpritePose.NextPageArrowFaint,
            StockPartCount: 2),
    ];
}
