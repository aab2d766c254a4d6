namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The victim the trophy matches a Baby Metroid to, and the projectile that killed it where that
/// projectile is placed before the Baby Metroid: with no victim the trophy names no Pillar, exactly
/// as placing it past the feeder does. Asked once each, by the ending and by the resource screen:
/// the ending's trophy is computed when its script is authored.
/// </summary>
public static partial class BabyMetroidVictim
{
    /// <param name="places">The room's enemies, not including the absence the engine records for a Super Metroid.</param>
    /// <param name="babyMetroid">The stuck Baby Metroid, which must not be the last of them.</param>
    public static TPlace Of<TPlace>(IReadOnlyList<TPlace> places, TPlace babyMetroid)
        where TPlace : class
    {
        // The victim is the enemy placed directly after the Baby Metroid.
        var babyPlace = PlaceOf(places, babyMetroid, nameof(babyMetroid)) + 1;

        // Only the final place fails here, because an empty list has already thrown in PlaceOf.
        if (babyPlace >= places.Count)
        {
            throw new ArgumentOutOfRangeException(
                nameof(babyMetroid),
                babyMetroid,
                "The Baby Metroid in the final place has no enemy placed after it."
            );
        }

        return places[babyPlace];
    }

    /// <returns>The enemy that could have done the feeding: the one the game's slot compare matches is
    /// checked only where the victim itself asks (a test of the authored victim against the trophy
    /// space), and the graph takes whatever is placed directly before the victim.</returns>
    public static TPlace? FeederOf<TPlace>(IReadOnlyList<TPlace> places, TPlace victim)
        where TPlace : class
    {
        var place = PlaceOf(places, victim, nameof(victim));

        // The first enemy has nothing placed before it, so it has no feeder.
        return place is 0 ? null : places[place - 1];
    }

    private static int PlaceOf<TPlace>(
        IReadOnlyList<TPlace> places,
        TPlace enemy,
        string name
    )
        where TPlace : class
    {
        Ensure.NotNull(places, nameof(places));
        Ensure.NotNull(enemy, nameof(enemy));

        // Matches by reference, not equality, and stops at the first occurrence, so a later
        // duplicate entry is never found.
        for (var place = 0; place < places.Count; place++)
        {
            if (ReferenceEquals(places[place], enemy))
            {
                return place;
            }
        }

        // Also reached for an empty list, and reported under the caller's own parameter name.
        throw new ArgumentOutOfRangeException(
            name,
            enemy,
            $"The enemy is not among the {places.Count} places."
        );
    }
}
