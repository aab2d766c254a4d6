/*
 * Models a room block's reaction as nested record cases, each supplying a family, a key and a
 * behavior. The Of overloads choose the case from the argument's static type.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// A room block's typed reaction. The case labels shootable, bombable,
/// special solid, special air, spike, and grapple.
/// </summary>
public abstract partial record BlockReaction
{
    public abstract BlockReactionFamily Family { get; }
    public abstract string Key { get; }
    public abstract RoomBlockBehavior Behavior { get; }

    /// <summary>
    /// Private protected means that only derived types in this assembly can call this constructor.
    /// </summary>
    private protected BlockReaction()
    {
    }

    /// <summary>
    /// Sealing stops derived records from generating their own ToString, so every case prints its
    /// family and then its key.
    /// </summary>
    public sealed override string ToString() =>
        $"{Family} reaction {Key}";

    public static BlockReaction Of(ShootableReaction reaction) => new ShootableBlockReaction(reaction);
    public static BlockReaction Of(BombableReaction reaction) => new BombableBlockReaction(reaction);
    public static BlockReaction Of(SpecialBlockReaction reaction) => new SpecialBlockBlockReaction(reaction);
    public static BlockReaction Of(SpecialAirReaction reaction) => new SpecialAirBlockReaction(reaction);
    public static BlockReaction Of(SpikeReaction reaction) => new SpikeBlockReaction(reaction);
    public static BlockReaction Of(GrappleReaction reaction) => new GrappleBlockReaction(reaction);
}
