using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>The opening portrait's eye drawings: one six-cell drawing for each eye frame.</summary>
public sealed partial record IntroEyeTilemapDocument : IStateGraphNode
{
    public required int Version { get; init; }
    public required IntroEyeTilemapFrame[] Frames { get; init; }
}
