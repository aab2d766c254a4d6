/*
 * Tracks progress through a repeating beat as a reduced fraction played/whole, so frames counted
 * under different BeatLength values add up without rounding.
 */
namespace SuperMetroid.Core.Audio;

[StateGraph]
sealed partial class MusicBeat
{
    long played;
    long whole = 1;

    internal MusicBeat(BeatLength held) => Held = Ensure.NotNull(held);

    internal BeatLength Held { get; private set; }

    internal void Hold(BeatLength length) => Held = Ensure.NotNull(length);

    /// <returns>Whether the point was reached.</returns>
    internal bool Advance(long frames, BeatLength length)
    {
        Ensure.AtLeastZero(frames);
        Ensure.NotNull(length);

        long periodFrames = checked(whole * length.Frames);
        // Puts old progress and the new frames' share (frames × Beats / Frames) over the
        // denominator whole × Frames; checked arithmetic throws OverflowException on overflow.
        long position = checked((played * length.Frames) + (frames * length.Beats * whole));
        bool reached = position >= periodFrames;
        position %= periodFrames;

        // From 0/1 with Frames 4, Beats 1 and 2 frames, position is 2 of 4 and reduces to 1/2; a
        // position of 0 resets to 0/1.
        long divisor = GreatestCommonDivisor(position, periodFrames);
        played = position / divisor;
        whole = periodFrames / divisor;
        return reached;
    }

    static long GreatestCommonDivisor(long value, long other)
    {
        while (value != 0)
        {
            long remainder = other % value;
            other = value;
            value = remainder;
        }

        return other;
    }
}
