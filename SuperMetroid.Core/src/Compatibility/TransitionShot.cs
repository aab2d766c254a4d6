using SuperMetroid.Core;

namespace SuperMetroid.Core.Compatibility;

// A shot in transit between encounters, carried across the load.
public sealed partial class TransitionShot<TShot> : IStateGraphNode where TShot : struct
{
    // Null while no shot is in transit.
    public TShot? Handed { get; private set; }

    // Hand a shot over, or drop it.
    internal void Hand(TShot shot) => Handed = shot;
    /// <summary>
    /// Handing null empties the slot, the same as Drop; any other value replaces the held shot.
    /// </summary>
    internal void Hand(TShot? shot) => Handed = shot;
    internal void Drop() => Handed = null;
}
