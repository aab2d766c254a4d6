/*
 * Moves one 0–31 colour channel from a start value toward a target over a number of parts,
 * rounding down at each part.
 */
namespace SuperMetroid.Core.Compatibility;

[StateGraph]
public static partial class GradualColourChange
{
    public static int Channel(int from, int to, int step, int parts)
    {
        Ensure.BetweenInclusive(0, 31, from);
        Ensure.BetweenInclusive(0, 31, to);
        Ensure.BetweenInclusive(1, int.MaxValue, parts);
        Ensure.BetweenInclusive(0, parts, step);
        if (step == parts)
            return to;

        var colour = from;
        for (var partStep = 1; partStep <= step; partStep++)
        {
            var directedGap = to - colour;
            // Each pass closes 1/(parts − partStep) of the remaining gap in 8.8 fixed point; from
            // 0 to 31 over 4 parts this gives 10, then 20.
            var adjustment = Math.Abs(directedGap) * 256 / (parts - partStep);
            colour = directedGap >= 0 ? (colour * 256 + adjustment) >> 8 : (colour * 256 - adjustment) >> 8;
        }
        return colour;
    }
}
