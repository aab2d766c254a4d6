using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>Sounds behind beam combinations the sound lists do not author (Wiki/Common_enemy_routines#SpawnEnemyProjectileWithGfx).</summary>
/// <remarks>Games choose sounds by row rather than by contents: reaching a row past either list reads it anyway, into the next game's data where KraidExpulsion (R45) and MotherBrainA (R46) stand. <b>Preserve.</b> A real combination always puts Spazer and Plasma on the same sound; only these four do not, which is how the skip is found.</remarks>
public sealed partial class UnauthoredBeamSounds<TBeams, TSound> : IStateGraphNode where TBeams : notnull
{
    /// <summary>Uncharged row first, then a shot charged until the index carries onward.</summary>
    public UnauthoredBeamSounds(IReadOnlyDictionary<TBeams, TSound> uncharged, IReadOnlyDictionary<TBeams, TSound> charged)
    {
        Ensure.NotNull(uncharged, nameof(uncharged));
        Ensure.NotNull(charged, nameof(charged));
        // Equal counts, plus every uncharged key being in charged, mean both tables hold exactly
        // the same combinations, so each one has a sound for either chargedness. An empty table is
        // rejected.
        if (uncharged.Count == 0 || uncharged.Count != charged.Count || uncharged.Keys.Any(beams => !charged.ContainsKey(beams)))
        {
            throw new ArgumentException("Every combination needs an uncharged and a charged sound.", nameof(charged));
        }
        // Both dictionaries are held as given, not copied into new tables.
        _uncharged = uncharged;
        _charged = charged;
    }

    /// <summary>The sound aimed at this combination, chargedness passed by the caller as the caller's was set.</summary>
    public TSound Sound(TBeams beams, bool charged) =>
        (charged ? _charged : _uncharged).TryGetValue(beams, out var sound) ? sound
            : throw new ArgumentOutOfRangeException(nameof(beams), beams, "The beam sound lists author this combination's sounds.");

    /// <summary>
    /// Because the key sets match, a missing combination throws from Sound whichever chargedness is
    /// asked.
    /// </summary>
    private readonly IReadOnlyDictionary<TBeams, TSound> _uncharged;
    private readonly IReadOnlyDictionary<TBeams, TSound> _charged;
}

/// <summary>What a skipped beam combination fires at: the other game's vulnerabilities.</summary>
/// <remarks>Preserve. Chargedness picks the sound and nothing else, so the skip stops where charging one shot ends, except Spazer Plasma, whose R45 response is firing.</remarks>
public static partial class UnauthoredBeamVulnerability
{
    /// <summary>Spazer against Plasma, in both chargednesses.</summary>
    public const int UnauthoredCombinationCount = 4;

    /// <summary>The response a skipped combination carries.</summary>
    public static TResponse Response<TBeams, TResponse>(TBeams beams, IReadOnlyDictionary<TBeams, TResponse> responses) where TBeams : notnull
    {
        Ensure.NotNull(responses, nameof(responses));
        // Exactly four entries are required. A table of any other size is rejected before the
        // lookup, even if it holds the requested combination.
        if (responses.Count != UnauthoredCombinationCount)
        {
            throw new ArgumentException("Four combinations pair Spazer with Plasma, each reading one response after the beam rows.", nameof(responses));
        }
        return responses.TryGetValue(beams, out var response) ? response
            : throw new ArgumentOutOfRangeException(nameof(beams), beams, "The vulnerability table authors this combination's response.");
    }
}
