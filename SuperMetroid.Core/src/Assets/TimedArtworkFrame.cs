namespace SuperMetroid.Core.Assets;

public readonly partial record struct TimedArtworkFrame(ArtworkFrame Frame) : IStateGraphNode;
