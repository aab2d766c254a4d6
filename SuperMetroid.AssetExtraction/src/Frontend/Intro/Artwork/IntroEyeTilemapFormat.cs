using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>The eye frames the opening eye tilemap draws, and the stable ID each is stored under.</summary>
internal static partial class IntroEyeTilemapFormat
{
    internal static IReadOnlyList<IntroEyeFrame> Eyes { get; } = Enum.GetValues<IntroEyeFrame>();

    internal static string FrameId(IntroEyeFrame eye) => IntroEyeFrameKeys.Installed.Of(eye);
}
