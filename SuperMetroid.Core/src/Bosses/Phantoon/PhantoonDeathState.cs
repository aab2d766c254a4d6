/*
 * Holds the progress of Phantoon's death sequence: fade cycles, the next scheduled explosion,
 * explosion passes, pixelation size and stage. All of its setters are internal.
 */
namespace SuperMetroid.Core.Bosses.Phantoon;

public sealed partial class PhantoonDeathState : IStateGraphNode
{
    private int fadeCycles;
    private int explosionPasses;
    /// <summary>
    /// Starts at 1, the smallest value the setter allows.
    /// </summary>
    private int pixelationSize = 1;

    public int FadeCycles
    {
        get => fadeCycles;

        internal set => fadeCycles = Ensure.AtLeastZero(value);
    }

    /// <summary>
    /// Begins at the first opening explosion, index 0 of the schedule.
    /// </summary>
    public ListStep<PhantoonDeathExplosionDefinition> NextExplosion { get; internal set; } = PhantoonDeathExplosions.First;

    public int ExplosionPasses
    {
        get => explosionPasses;

        internal set => explosionPasses = Ensure.AtLeastZero(value);
    }

    public int PixelationSize
    {
        get => pixelationSize;

        // Accepted values run from 1 to 16 inclusive.
        internal set => pixelationSize = Ensure.BetweenInclusive(1, 16, value);
    }

    public PhantoonDeathStage Stage { get; internal set; }
}
