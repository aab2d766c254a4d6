namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A count read from a byte the game's 11 bit frame counter truncates onto, so it wraps at 256.
/// </summary>
public readonly partial record struct ShortFrameCount : IStateGraphNode
{
    /// <summary>The wrap point.</summary>
    private const int Period = 256;

    private readonly int _frames;

    /// <param name="frames">The count, at least 0 and below 256.</param>
    internal ShortFrameCount(int frames)
    {
        // Only 0 to 255 is accepted, so the default, which is Zero, is also a valid count.
        _frames = Ensure.BetweenInclusive(0, Period - 1, frames, nameof(frames));
    }

    internal static ShortFrameCount Zero => default;

    private int Frames => _frames;

    /// <summary>Adds <paramref name="frames"/> and wraps the result back into the 256 frames.</summary>
    /// <param name="frames">At least zero.</param>
    internal ShortFrameCount After(int frames)
    {
        // The added frames are reduced first, so the sum stays under 512 and cannot overflow; 250
        // after 10 frames gives 4.
        return new ShortFrameCount((Frames + Ensure.AtLeastZero(frames, nameof(frames)) % Period) % Period);
    }

    /// <summary>Reads the count back out.</summary>
    /// <param name="count">The count.</param>
    public static implicit operator int(ShortFrameCount count)
    {
        return count.Frames;
    }
}
