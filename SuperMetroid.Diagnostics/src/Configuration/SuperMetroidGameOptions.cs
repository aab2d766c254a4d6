using SuperMetroid.Core;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Map;

namespace SuperMetroid.Diagnostics.Configuration;

/// <summary>Player-facing options mapped to core gameplay assists and runtime controls.</summary>
public sealed record SuperMetroidGameOptions
{
    /// <summary>Gets whether a controlled run skips the opening cinematic.</summary>
    public bool SkipOpeningCinematic { get; init; }

    #region Gameplay assists

    /// <summary>Gets whether Samus cannot die.</summary>
    public bool Invincibility { get; init; }

    /// <summary>Gets whether ammo never runs out.</summary>
    public bool InfiniteAmmo { get; init; }

    /// <summary>Gets whether the complete tester loadout is granted.</summary>
    public bool GrantAllEquipment { get; init; }

    /// <summary>Gets whether the Tourian statues start open.</summary>
    public bool UnlockTourian { get; init; }

    #endregion

    #region Runtime controls

    /// <summary>
    /// Anyone can set this, but only this assembly can read it. When true, ToAssists attaches the
    /// shared tester encounter reset; when false, no reset is passed on.
    /// </summary>
    public bool ResetBossesOnLoad { internal get; init; }

    /// <summary>Gets whether the escape timer holds at one second.</summary>
    public bool PreventEscapeTimeout { get; init; }

    /// <summary>Gets the ending clear time in integral minutes, or <see langword="null"/> to leave it untouched.</summary>
    public int? EndingTimeOverrideMinutes
    {
        get;
        // Null is stored without any check. Any other value goes through Ensure.BetweenInclusive
        // with bounds 0 and 5999, and its result is stored, so zero is within range.
        init => field = value is null ? null : Ensure.BetweenInclusive(0, 5999, value.Value, "minutes");
    }

    #endregion

    #region Map display

    /// <summary>Gets how the map is revealed to the player.</summary>
    public MapRevealMode MapReveal { get; init; }

    #endregion

    /// <summary>Projects these options to the gameplay assist model.</summary>
    public GameplayAssists ToAssists() => new()
    {
        SamusCannotDie = Invincibility,
        AmmoNeverRunsOut = InfiniteAmmo,
        EscapeTimerHoldsAtOneSecond = PreventEscapeTimeout,
        MapReveal = MapReveal,
        TourianStatuesOpen = UnlockTourian,
        GrantedLoadout = GrantAllEquipment ? TesterAssistDefinitions.Loadout : null,
        EncounterResetOnLoad = ResetBossesOnLoad ? TesterAssistDefinitions.EncounterReset : null,
        SkipOpeningCinematic = SkipOpeningCinematic,
        EndingClearTimeMinutes = EndingTimeOverrideMinutes
    };
}
