using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// The pack and configuration the running game is built on: <see cref="Current"/>, the
/// pack's assists, is consulted by the simulation's rules while a loaded area runs and its
/// loadout is handed to each new Samus; <see cref="Rebind"/> swaps in a reloaded pack.
/// </summary>
internal sealed partial class ActiveAssists : IStateGraphNode
{
    private readonly SamusFrameState _player;
    private readonly SharedGameState _system;
    private SamusState? _loadoutRecipient;

    internal ActiveAssists(SamusFrameState player, SharedGameState system, GameplayAssists assists)
    {
        _player = Ensure.NotNull(player, nameof(player));
        _system = Ensure.NotNull(system, nameof(system));
        Current = Ensure.NotNull(assists, nameof(assists));
    }

    public GameplayAssists Current { get; private set; }

    /// <summary>
    /// A reload may change the manifest: a loadout that now arrives where there was none
    /// re-grants to the carried Samus.
    /// </summary>
    internal void Rebind(GameplayAssists assists)
    {
        Ensure.NotNull(assists, nameof(assists));
        // Only a change from no loadout to a loadout clears the recipient, so the call below
        // re-grants to the carried Samus. If both packs have a loadout, that Samus keeps its
        // current one.
        if (Current.GrantedLoadout is null && assists.GrantedLoadout is not null)
            _loadoutRecipient = null;
        Current = assists;
        GrantLoadoutToNewSamus(_player.Samus);
    }

    /// <summary>
    /// Applies <see cref="GameplayAssists.EncounterResetOnLoad"/> to the restored save, once
    /// at restore. Bosses of the listed areas are forgotten and listed events are cleared;
    /// cleared doors are removed from the save's progress.
    /// </summary>
    internal void ResetSavedEncounters()
    {
        SavedEncounterReset? reset = Current.EncounterResetOnLoad;
        if (reset is null)
            return;

        foreach (AreaId area in reset.BossAreas)
            _system.ForgetBossesDefeated(area, _system.BossesDefeatedIn(area));
        foreach (StoryEvent storyEvent in reset.ClearedEvents)
            _system.ClearEvent(storyEvent);
        foreach (LockedDoor door in reset.ClearedDoors)
            _system.Progress.OpenedDoors.Remove(door);
    }

    /// <summary>The recipient follows the loadout when the new game consumes it.</summary>
    internal void CarryLoadoutGrant(SamusState carried, SamusState replacement)
    {
        // Matches by reference, so only the actual recipient passes the mark on, and the
        // replacement is not granted again.
        if (ReferenceEquals(_loadoutRecipient, carried))
            _loadoutRecipient = replacement;
    }

    /// <summary>
    /// Gives the assists' loadout to a freshly-created Samus, if the assists grant one and
    /// this Samus has not received it yet. Called once per created Samus; never reapplied
    /// to one already granted.
    /// </summary>
    internal void GrantLoadoutToNewSamus(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        if (!ReferenceEquals(_loadoutRecipient, samus))
            GrantLoadout(samus);
    }

    /// <summary>
    /// Grants the active assists' loadout to a Samus restored from command-mode memory.
    /// </summary>
    internal void GrantLoadoutToRestoredSamus(SamusState samus) =>
        GrantLoadout(Ensure.NotNull(samus, nameof(samus)));

    private void GrantLoadout(SamusState samus)
    {
        SamusLoadout? loadout = Current.GrantedLoadout;
        // Without a loadout the recipient mark is left unchanged.
        if (loadout is null)
            return;

        // Marked before applying, so a later GrantLoadoutToNewSamus on this same Samus skips it. A
        // restored Samus is granted regardless of this mark.
        _loadoutRecipient = samus;

        // Collected and equipped become the same set, so the loadout starts fully equipped.
        samus.CollectedItems = samus.EquippedItems = loadout.Equipment;
        samus.CollectedBeams = loadout.CollectedBeams;
        samus.EquippedBeams = loadout.EquippedBeams;
        // Each pool starts full: its current value equals its new maximum.
        samus.Health = samus.MaxHealth = loadout.Energy;
        samus.ReserveEnergy = samus.MaxReserveEnergy = loadout.ReserveEnergy;
        samus.ReserveTankMode = loadout.ReserveTankMode;
        samus.Missiles = samus.MaxMissiles = loadout.Missiles;
        samus.SuperMissiles = samus.MaxSuperMissiles = loadout.SuperMissiles;
        samus.PowerBombs = samus.MaxPowerBombs = loadout.PowerBombs;

        if (loadout.CollectsEveryItemLocation)
            _system.Progress.CollectedItems.AddAll();

        // Refreshes the suit colours after the equipped items change.
        SamusSuitShade.Show(_player.Colours, samus.EquippedItems);
    }

}
