using SuperMetroid.Core;
namespace SuperMetroid.Core.Compatibility;

/// <summary>What a shot contributes while a special attack holds its place.</summary>
/// <remarks>
/// Each particle must take a shot place of its own; the result is ordered by ascending place.
/// </remarks>
internal static partial class SpecialAttackReplacesFirstShots
{
    /// <summary>Walks the particles in descending-place order, substituting a shot for each one.</summary>
    internal static IReadOnlyList<ParticleShot<TPart, TShot>> ParticleShots<TPart, TShot>(
        IReadOnlyList<TPart> parts, Func<TPart, int> placeOf, Func<TPart, TShot> replaceShotInPlace)
    {
        Ensure.NotNull(parts);
        Ensure.NotNull(placeOf);
        Ensure.NotNull(replaceShotInPlace);
        // An empty list throws; a special attack has at least one particle.
        Ensure.BetweenInclusive(1, int.MaxValue, parts.Count, nameof(parts.Count));
        // placeOf runs again when ordering, so it must return the same place for a particle each
        // time.
        if (parts.Select(placeOf).Distinct().Count() != parts.Count)
            throw new InvalidDataException(
                "Each of a special attack's particles takes a shot place of its own.");

        var shots = new List<ParticleShot<TPart, TShot>>(parts.Count);
        // Replacements are made highest place first: with places 3, 1, 2, calls go 3, 2, 1.
        foreach (var part in parts.OrderByDescending(placeOf))
            shots.Add(new(part, replaceShotInPlace(part)));
        // Reversing the descending walk gives ascending places, as the remarks promise.
        shots.Reverse();
        return shots;
    }

    /// <summary>One particle and the shot that replaces it.</summary>
    internal readonly partial record struct ParticleShot<TPart, TShot>(TPart Part, TShot Shot) : IStateGraphNode;
}
