using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

/// <summary>What the active hitbox entry names: a miss, or a strike carrying the enemy's reaction.</summary>
[StateGraphCatalog]
internal abstract partial record EnemyHitboxContact : IStateGraphNode
{
    /// <summary>
    /// The private constructor lets only the nested records derive, so a contact is always either
    /// MissedHitboxes or StruckHitbox.
    /// </summary>
    private EnemyHitboxContact()
    {
    }

    /// <summary>
    /// One instance is created with the type and shared by every miss; MissedHitboxes carries no
    /// members, so any two misses compare equal anyway.
    /// </summary>
    internal static EnemyHitboxContact Missed { get; } = new MissedHitboxes();
    /// <summary>
    /// Each strike is a new record, and two strikes carrying equal reactions compare equal by
    /// value.
    /// </summary>
    internal static EnemyHitboxContact Struck(EnemyReaction reaction) => new StruckHitbox(Ensure.NotNull(reaction, nameof(reaction)));

    internal sealed partial record MissedHitboxes : EnemyHitboxContact;
    internal sealed partial record StruckHitbox(EnemyReaction Reaction) : EnemyHitboxContact;
}

/// <summary>The Left through Bottom box a contact channel samples at an object's position.</summary>
[StateGraph]
internal readonly partial record struct EnemyHitboxProbe(int Left, int Top, int Right, int Bottom, HitboxContactKind Contact)
{
    /// <summary>The probe spanning the radius on each side of the object's position.</summary>
    internal static EnemyHitboxProbe Around(Position16<RoomPixels> position, Extent16<RoomPixels> radius, HitboxContactKind contactKind) =>
        new(position.X - radius.X, position.Y - radius.Y, position.X + radius.X, position.Y + radius.Y, contactKind);

    /// <summary>
    /// Touches and shots test the spans with different inequality orders across the room edge.
    /// </summary>
    internal bool Overlaps(int left, int top, int right, int bottom) =>
        Contact == HitboxContactKind.Shot
            ? !DistanceAcrossRoomEdge.LiesBefore(Right, left) && DistanceAcrossRoomEdge.LiesBefore(Left, right)
                && !DistanceAcrossRoomEdge.LiesBefore(Bottom, top) && DistanceAcrossRoomEdge.LiesBefore(Top, bottom)
            : DistanceAcrossRoomEdge.LiesBefore(left, Right) && !DistanceAcrossRoomEdge.LiesBefore(right, Left)
                && DistanceAcrossRoomEdge.LiesBefore(top, Bottom) && !DistanceAcrossRoomEdge.LiesBefore(bottom, Top);
}
