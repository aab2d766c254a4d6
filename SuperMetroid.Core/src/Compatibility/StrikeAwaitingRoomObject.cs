using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// A room object's record of a strike that found no standing room to do anything yet: the hit to keep, awaiting the pass it can act on. The object keeps
/// the pair; this holds it, lands it, and hands the hit back when it is taken, clearing it.
/// </summary>
/// <typeparam name="THit">The kept hit.</typeparam>
public sealed partial class StrikeAwaitingRoomObject<THit> : IStateGraphNode where THit : struct
{
    /// <summary>The hit kept to be landed on the object once it can act, or <see langword="null"/> when nothing is kept.</summary>
    public THit? Awaiting { get; private set; }

    /// <summary>Keeps the <paramref name="hit"/> to be landed once the object can act.</summary>
    /// <param name="hit">The kept hit.</param>
    public void Land(THit hit) => Awaiting = hit;

    /// <summary>Hands the kept hit over and clears it.</summary>
    /// <returns>The kept hit, or <see langword="null"/> when nothing is kept.</returns>
    public THit? Take()
    {
        // Read before clearing so the hit is handed back once; a second Take before another Land
        // returns null. Land overwrites, so only the latest hit is kept.
        THit? awaiting = Awaiting;
        Awaiting = null;
        return awaiting;
    }
}
