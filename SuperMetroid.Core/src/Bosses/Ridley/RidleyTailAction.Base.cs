/*
 * Base for Ridley's tail actions, exposing shared None, Neutral and Pogo instances; each subclass
 * passes in the name that ToString returns.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

public abstract partial class RidleyTailAction : IStateGraphNode
{
    public static RidleyTailAction None { get; } = new RidleyRestingTailAction();
    public static RidleyTailAction Neutral { get; } = new RidleyNeutralTailAction();
    /// <summary>
    /// Pogo reads RidleyPogoTailAction.Bouncing on each access instead of holding its own stored
    /// instance.
    /// </summary>
    public static RidleyTailAction Pogo => RidleyPogoTailAction.Bouncing;

    private readonly string _name;

    private protected RidleyTailAction(string name) => _name = name;

    public override string ToString() => _name;
}
