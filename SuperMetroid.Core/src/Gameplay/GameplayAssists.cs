using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Map;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// The gameplay assists in effect for a playthrough — the run's lifelines and tools. The assists
/// are persisted with the state graph; <see cref="None"/> is the catalogued zero-assist baseline.
/// </summary>
[StateGraph]
public sealed partial record GameplayAssists
{
    /// <summary>The zero-assist baseline.</summary>
    [StateGraphCatalog]
    public static GameplayAssists None { get; } = new();

    /// <summary>
    /// Every member keeps its default here: all flags false, no preset clear time. None is built
    /// from this constructor.
    /// </summary>
    public GameplayAssists()
    {
    }

    /// <summary>When true, Samus cannot die.</summary>
    public bool SamusCannotDie { get; init; }

    /// <summary>When true, ammunition never runs out.</summary>
    public bool AmmoNeverRunsOut { get; init; }

    /// <summary>The escape countdown holds at one second instead of reaching zero.</summary>
    public bool EscapeTimerHoldsAtOneSecond { get; init; }

    /// <summary>Which map rooms arrive pre-revealed.</summary>
    public MapRevealMode MapReveal { get; init; }

    /// <summary>The Tourian statues start opened.</summary>
    public bool TourianStatuesOpen { get; init; }

    /// <summary>Equipment granted to Samus.</summary>
    public SamusLoadout GrantedLoadout { get; init; }

    /// <summary>Saved encounter progress reset when a load enters its room.</summary>
    public SavedEncounterReset EncounterResetOnLoad { get; init; }

    /// <summary>Skip the opening cinematic.</summary>
    public bool SkipOpeningCinematic { get; init; }

    /// <summary>The ending's clear time in minutes, pre-set; must lie within 0–5999 minutes.</summary>
    public int? EndingClearTimeMinutes
    {
        get;
        // A null value stays null, meaning no preset clear time; any number is checked by
        // Ensure.BetweenInclusive first, with both bounds inclusive, so 0 and 5999 both lie in
        // range.
        init => field = value is not { } minutes
            ? null
            : Ensure.BetweenInclusive(0, 5999, minutes);
    }
}
