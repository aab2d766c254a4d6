using System.Diagnostics.CodeAnalysis;


namespace SuperMetroid.Core.Frontend.Ending;


/// <summary>
/// The pace of a shooting star's picture: either held still, or animated over a cycle of a given period.
/// </summary>
[StateGraph]
internal readonly partial record struct EndingShootingStarPace
{
    /// <summary>
    /// Left at zero by the default value, which is Still; Period refuses to return it there.
    /// </summary>
    private readonly int period;


    /// <param name="period">The picture's cycle length in frames; at least one.</param>
    private EndingShootingStarPace(int period)
    {
        // Rejects any period below one, so an animated cycle is never empty.
        this.period = Ensure.BetweenInclusive(1, int.MaxValue, period, nameof(period));
        Animates = true;
    }


    /// <summary>The picture holds still.</summary>
    internal static EndingShootingStarPace Still => default;


    /// <summary>A picture animated over a cycle of the given period.</summary>
    internal static EndingShootingStarPace Animated(int period) => new(period);


    /// <summary>Whether the picture moves on its own — changes frames — rather than merely holds still.</summary>
    internal bool Animates { get; }


    /// <summary>The cycle's length in frames; readable only where <see cref="Animates"/>.</summary>
    internal int Period
    {
        get
        {
            // Still is the default struct, whose stored period is zero, so reading it there would
            // give a meaningless cycle.
            if (!Animates)
            {
                throw new InvalidOperationException("A still shooting star's picture holds no period.");
            }

            return period;
        }
    }
}
