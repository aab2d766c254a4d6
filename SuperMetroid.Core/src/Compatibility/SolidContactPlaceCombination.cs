using System;
using System.Collections.Generic;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The place Samus's contact sets aside when several of her limbs touch solids at once. A run's
/// contacts combine by masking the index of each place a contact names, starting from all bits of
/// the place count set.
/// </summary>
public static partial class SolidContactPlaceCombination
{
    /// <summary>The place the contacts combine to, or none of them when there is no contact.</summary>
    /// <param name="contacts">The enemies Samus's limbs are touching, one entry a limb.</param>
    /// <param name="places">The places named by the combination, a count that is a power of two.</param>
    public static TPlace NamedPlace<TPlace>(IEnumerable<TPlace> contacts, IReadOnlyList<TPlace> places)
        where TPlace : class
    {
        Ensure.NotNull(contacts, nameof(contacts));
        Ensure.NotNull(places, nameof(places));
        int count = places.Count;

        // With a power of two, count - 1 has every index bit set, so the starting mask clears
        // nothing from the first contact's index.
        if (count <= 0 || (count & (count - 1)) != 0)
        {
            throw new ArgumentOutOfRangeException(nameof(places), count,
                "The place count is not a positive power of two.");
        }

        int combined = count - 1;
        bool any = false;

        foreach (TPlace contact in contacts)
        {
            // Masking only clears bits, so the result never exceeds the smallest index; contacts
            // at 5 and 6 among 8 places combine to 4.
            combined &= PositionOf(contact, places);
            any = true;
        }

        if (!any)
        {
            // No contact gives null despite the non-nullable return type, so callers must check
            // for it.
            return null!;
        }

        return places[combined];
    }

    /// <summary>The index of the place a contact names.</summary>
    private static int PositionOf<TPlace>(TPlace contact, IReadOnlyList<TPlace> places)
        where TPlace : class
    {
        for (int place = 0; place < places.Count; place++)
        {
            // Matched by reference, so an equal but distinct object is not found, and a place
            // listed twice resolves to its first slot.
            if (ReferenceEquals(places[place], contact))
            {
                return place;
            }
        }

        throw new ArgumentException(
            "Samus's contact names an enemy that is not one of the room's places.", nameof(contact));
    }
}
