/*
 * Holds the room data for map, energy and missile stations: the animation each plays, an optional
 * animation after acquisition, the completion message, the reward, and a signed column offset for
 * each side. The three rules are built once as static properties and gathered in a dictionary
 * keyed by station kind. Callers look up a rule by kind, then ask it for the offset on the side
 * they are dealing with.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Rooms.RoomObjects;

/// Room-side data needed by the polymorphic station access components.
[StateGraph]
internal sealed partial record StationAccessRule([property: StateGraph("Kind",
    ArgumentName = nameof(StationAccessRule.Kind)
)] StationKind Kind,
    /// Horizontal blocks from the station edge to body content on the right.
    [property: StateGraph("RightOffset",
        ArgumentName = nameof(StationAccessRule.RightOffset)
    )] int RightOffset,
    [property: StateGraph("LeftOffset",
        ArgumentName = nameof(StationAccessRule.LeftOffset)
    )] int LeftOffset,
    [property: StateGraph("Animation",
        ArgumentName = nameof(StationAccessRule.Animation)
    )] StationAnimation Animation,
    [property: StateGraph("AcquiredAnimation",
        ArgumentName = nameof(StationAccessRule.AcquiredAnimation)
    )] StationAnimation? AcquiredAnimation,
    [property: StateGraph("CompletedMessage",
        ArgumentName = nameof(StationAccessRule.CompletedMessage)
    )] GameplayMessageId CompletedMessage,
    [property: StateGraph("Reward",
        ArgumentName = nameof(StationAccessRule.Reward)
    )] StationReward Reward
) : IStateGraphNode {
    /// <summary>
    /// Maps the side to its stored offset, so Left on the map rule gives -2 and Right gives 1. A
    /// value outside the two named directions, such as an out-of-range cast, throws rather than
    /// falling back to either side.
    /// </summary>
    internal int ColumnsToAccessOn(HorizontalDirection side) => side switch {
        HorizontalDirection.Left => LeftOffset,
        HorizontalDirection.Right => RightOffset,
        _ => throw new InvalidOperationException($"Undefined {nameof(HorizontalDirection)} {side}.")
    };
}

[StateGraphCatalog]
internal static partial class StationAccessRuleDefinitions {
    /// <summary>
    /// Map is the only rule with an acquired animation and the only one reaching two columns on the
    /// left, where Energy and Missile reach one.
    /// </summary>
    internal static StationAccessRule Map { get; } = new(
        StationKind.Map,
        RightOffset: 1,
        LeftOffset: -2,
        StationAnimation.MapIdle,
        StationAnimation.MapAcquired,
        GameplayMessageId.MapDataAccessCompleted,
        StationReward.AreaMap
    );
    /// <summary>
    /// Energy and Missile pass a null acquired animation, so they have only one animation.
    /// </summary>
    internal static StationAccessRule Energy { get; } = new(
        StationKind.Energy,
        RightOffset: 1,
        LeftOffset: -1,
        StationAnimation.Energy,
        AcquiredAnimation: null,
        GameplayMessageId.EnergyRechargeCompleted,
        new StationReward.Refills(StationRefill.Energy)
    );
    /// <summary>
    /// Missile matches Energy apart from the kind, animation, message and refill type.
    /// </summary>
    internal static StationAccessRule Missile { get; } = new(
        StationKind.Missile,
        RightOffset: 1,
        LeftOffset: -1,
        StationAnimation.Missile,
        AcquiredAnimation: null,
        GameplayMessageId.MissileRechargeCompleted,
        new StationReward.Refills(StationRefill.Missiles)
    );

    /// <summary>
    /// Each key equals the Kind inside its rule, so a lookup and the rule agree. The indexer throws
    /// KeyNotFoundException for a kind that is not listed.
    /// </summary>
    internal static IReadOnlyDictionary<StationKind, StationAccessRule> Rules { get; } =
        new Dictionary<StationKind, StationAccessRule> {
            [StationKind.Map] = Map,
            [StationKind.Energy] = Energy,
            [StationKind.Missile] = Missile,
        };
}
