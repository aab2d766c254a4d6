namespace SuperMetroid.Core.Frontend.Map.Artwork;

/// <summary>Animation frame state for the map highlight.</summary>
public readonly partial record struct MapHighlightFrame
{
    internal MapHighlightFrame(int frame) => Frame = frame;

    public int Frame { get; }

    /// <summary>
    /// Rejects negative frames; the internal constructor skips this check.
    /// </summary>
    internal static MapHighlightFrame At(int frame) => new(
        Ensure.AtLeastZero(frame, nameof(frame)));
}
