using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// A resolved resident-object weapon contact, carrying only what the archetype reacts to — which
/// weapon family struck it. The stage layer owns bolt tile bodies and contact sweeps; the archetype
/// never receives bolt identities or runtime geometry.
/// </summary>
public readonly partial record struct ResidentObjectProjectileHit(SamusProjectileFamily Family) : IStateGraphNode;
