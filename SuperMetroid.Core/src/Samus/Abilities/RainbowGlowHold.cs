/*
 * Tracks how many updates a rainbow glow is held, starting at one.
 */
using System;
using global::SuperMetroid.Core;

namespace SuperMetroid.Core.Samus.Abilities;

public readonly partial record struct RainbowGlowHold
{
    public static RainbowGlowHold Starting { get; } = new(1);

    private RainbowGlowHold(int updates)
    {
        Updates = updates;
    }

    public int Updates { get; }

    public RainbowGlowHold Lengthened(int longestHold)
    {
        // Adds one update but never exceeds longestHold, which must be at least one; for example,
        // 5 with a cap of 5 stays 5.
        return new RainbowGlowHold(
            Math.Min(Updates + 1, Ensure.BetweenInclusive(
                1,
                int.MaxValue,
                longestHold,
                nameof(longestHold))));
    }
}
