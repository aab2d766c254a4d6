using System.Collections.Immutable;

namespace SuperMetroid.Core.Enemies.Boulder;

/// <summary>
/// How a boulder starts: falling a given number of tiles, or rolling at once.
/// </summary>
internal abstract partial record BoulderStart : IStateGraphNode
{
    /// <summary>
    /// The private constructor means only the nested records can derive, so these two starts are
    /// the only kinds.
    /// </summary>
    private BoulderStart()
    {
    }

    /// <summary>The tiles the boulder starts with; at least one.</summary>
    internal abstract int InitialLift { get; }

    /// <summary>
    /// A boulder that falls <c>drop</c> tiles, which must be at least one.
    /// </summary>
    internal sealed partial record FallsFrom : BoulderStart
    {
        internal FallsFrom(int drop)
        {
            // A drop below one is rejected, so InitialLift is never below one.
            InitialLift = Ensure.BetweenInclusive(1, int.MaxValue, drop, nameof(drop));
        }

        internal override int InitialLift { get; }
    }

    /// <summary>
    /// A boulder that rolls at once, with a lift of one tile.
    /// </summary>
    internal sealed partial record RollsAtOnce : BoulderStart
    {
        private RollsAtOnce()
        {
        }

        /// <summary>
        /// One shared instance, since this start carries no data.
        /// </summary>
        internal static RollsAtOnce Instance { get; } = new();

        internal override int InitialLift => 1;
    }
}
