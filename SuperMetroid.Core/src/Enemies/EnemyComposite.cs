using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Roles are listed in slot order, so the gap between two roles' indexes is the gap between their
/// enemies' slots.
/// </summary>
internal sealed partial record EnemyComposite<TRole>(IReadOnlyList<TRole> ListedRoles);

internal static partial class EnemyCompositeListing
{
    /// <summary>The enemy listed in another role of the composite, reached from this
    /// member's own place.</summary>
    internal static RoomEnemyPlace Member<TRole>(
        this EnemyPlaces enemies, RoomEnemyPlace self, EnemyComposite<TRole> composite,
        TRole selfRole, TRole role)
    {
        // The offset is role's index minus selfRole's. With roles [Head, Body, Tail], a Tail at
        // slot 9 finds its Head at slot 7.
        return RequireListed(
            enemies,
            self,
            OnlyPlaceOf(composite, role) - OnlyPlaceOf(composite, selfRole),
            selfRole);
    }

    /// <summary>
    /// Each enemy a repeated role names, reached from this one; every such enemy must be
    /// listed.
    /// </summary>
    internal static RoomEnemyPlace[] Members<TRole>(
        this EnemyPlaces enemies, RoomEnemyPlace self, EnemyComposite<TRole> composite,
        TRole selfRole, TRole role)
    {
        // selfRole must be listed exactly once; role may repeat, and if role is absent the result
        // is empty.
        int selfPlace = OnlyPlaceOf(composite, selfRole);
        List<RoomEnemyPlace> listed = new();
        for (int place = 0; place < composite.ListedRoles.Count; place++)
        {
            if (EqualityComparer<TRole>.Default.Equals(composite.ListedRoles[place], role))
            {
                listed.Add(RequireListed(enemies, self, place - selfPlace, selfRole));
            }
        }
        return [.. listed];
    }

    /// <summary>
    /// The listing <paramref name="distance"/> places (1 to 31) after <paramref name="enemy"/>.
    /// </summary>
    internal static Func<int, RoomEnemyPlace> PlacesAfter(
        this EnemyPlaces enemies,
        RoomEnemyPlace enemy)
    {
        // The definition id stands in for a role only in the error message.
        return distance => RequireListed(enemies, enemy, Ensure.BetweenInclusive(1, 31, distance, nameof(distance)), enemy.Occupant?.DefinitionId);
    }

    /// <summary>
    /// Every listing after <paramref name="enemy"/> in update order.
    /// </summary>
    internal static IEnumerable<RoomEnemyPlace> AllPlacesAfter(
        this EnemyPlaces enemies, RoomEnemyPlace enemy)
    {
        // Ordinal indexes InUpdateOrder, so skipping Ordinal + 1 entries starts just past enemy:
        // ordinal 3 yields from slot 4 on.
        return Ensure.NotNull(enemies, nameof(enemies)).InUpdateOrder.Skip(
            PlacesThrough(enemy));
    }

    /// <summary>
    /// The listing <paramref name="distance"/> places (1 to 31) before <paramref name="enemy"/>.
    /// </summary>
    internal static Func<int, RoomEnemyPlace> PlacesBefore(
        this EnemyPlaces enemies,
        RoomEnemyPlace enemy)
    {
        return distance => RequireListed(
            enemies,
            enemy,
            -Ensure.BetweenInclusive(1, 31, distance, nameof(distance)),
            enemy.Occupant?.DefinitionId);
    }

    /// <summary>
    /// Whether <paramref name="progress"/> has initialized this enemy's place.
    /// </summary>
    internal static bool HasInitialized(
        this IRoomLoadProgress progress, RoomEnemyPlace enemy)
    {
        return Ensure.NotNull(progress, nameof(progress))
            .HasInitializedEnemyPlace(Ensure.NotNull(enemy, nameof(enemy)).Ordinal);
    }

    /// <summary>
    /// Whether <paramref name="progress"/> has initialized a place, asked of any place.
    /// </summary>
    internal static Func<RoomEnemyPlace, bool> InitializedPlaces(IRoomLoadProgress progress)
    {
        Ensure.NotNull(progress, nameof(progress));
        return enemy => progress.HasInitialized(enemy);
    }

    /// <summary>
    /// Places through <paramref name="enemy"/> inclusively.
    /// </summary>
    internal static int PlacesThrough(RoomEnemyPlace enemy)
    {
        return Ensure.NotNull(enemy, nameof(enemy)).Ordinal + 1;
    }

    /// <summary>
    /// The occupant an <paramref name="occupy"/> handler edits, found through
    /// the enemy's place.
    /// </summary>
    internal static TOccupant Inherit<TOccupant>(
        this PlaceInheritance<TOccupant> inheritance,
        RoomEnemyPlace enemy,
        Func<TOccupant, TOccupant> occupy)
        where TOccupant : class
    {
        return Ensure.NotNull(inheritance, nameof(inheritance))
            .Inherit(Ensure.NotNull(enemy, nameof(enemy)).Ordinal, occupy);
    }

    /// <summary>
    /// Whether a listing grows its occupant's final segment — measured through
    /// the listing's own place.
    /// </summary>
    internal static bool GrowsFinalSegment(this MagdolliteApexGrowth growth, RoomEnemyPlace arm)
    {
        return Ensure.NotNull(growth, nameof(growth)).GrowsFinalSegment(Ensure.NotNull(arm, nameof(arm)).Ordinal);
    }

    private static RoomEnemyPlace RequireListed<TRole>(
        EnemyPlaces enemies,
        RoomEnemyPlace self,
        int offset,
        TRole selfRole)
    {
        Ensure.NotNull(enemies, nameof(enemies));
        // An offset landing outside the room's slots throws instead of yielding some other enemy.
        if (!IsListed(self, offset))
        {
            throw new InvalidDataException(
                $"Enemy {self.Ordinal} ({self.Occupant?.DefinitionId}), the {selfRole}, has no enemy listed {offset} places from it.");
        }
        return enemies.InUpdateOrder[self.Ordinal + offset];
    }

    /// <summary>Whether the place <paramref name="offset"/> places from this one lies
    /// inside the room's enemy list.</summary>
    private static bool IsListed(RoomEnemyPlace self, int offset)
    {
        int place = Ensure.NotNull(self, nameof(self)).Ordinal + offset;
        // A room holds 32 enemy slots, 0 to 31.
        return place >= 0 && place < 32;
    }

    private static int OnlyPlaceOf<TRole>(EnemyComposite<TRole> composite, TRole role)
    {
        Ensure.NotNull(composite, nameof(composite));

        int[] places =
        [
            .. Enumerable.Range(0, composite.ListedRoles.Count)
                .Where(listed => EqualityComparer<TRole>.Default.Equals(
                    composite.ListedRoles[listed],
                    role))
        ];
        // Zero or repeated listings both throw, because Member and Members measure offsets from
        // this single index.
        if (places.Length != 1)
        {
            throw new InvalidOperationException(
                $"The composite lists {role} {places.Length} times; its members find it by role, which it lists once.");
        }
        return places[0];
    }
}
