using System;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Compatibility;
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.Doors;
using static SuperMetroid.Core.Bosses.MotherBrain.ZebetiteAction;
using static SuperMetroid.Core.Bosses.MotherBrain.ZebetiteBarrierForm;
using static SuperMetroid.Core.Bosses.MotherBrain.ZebetiteDefinitions;
using static SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHalf;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The Zebetite species. The standing one counts the room's Zebetite progress upward and spawns its next barrier once
/// its own form is destroyed; a split barrier spawns a linked half that shares its hits. Both draw their colour from
/// one shared step of <see cref="ZebetitePulse.All"/>, which only the standing one moves on.
/// </summary>
internal sealed partial class ZebetiteBehavior(ZebetiteBehaviorDependencies dependencies) : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>
{
    private readonly IEnemyLifecycle _lifecycle = dependencies.Lifecycle;
    private readonly EnemyRoomBinding _room = dependencies.Room;
    private readonly RoomEarthquake _earthquake = dependencies.Earthquake;
    private readonly EnemyPlaces _places = dependencies.Places;
    private readonly DoorPassage _doorPassage = dependencies.DoorPassage;
    private readonly EnemyRoomStatus _roomStatus = dependencies.RoomStatus;
    private readonly EnemyCollision _collision = dependencies.Collision;
    private readonly EnemyAudioQueue _audio = dependencies.Audio;
    private readonly SharedFadeStepCount _fadeStepCount = dependencies.FadeStepCount;
    private readonly EnemyDeathsAndDrops _deathsAndDrops = dependencies.DeathsAndDrops;

    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new ZebetiteEntity(this, occupant, place, common, (RoomEnemyPlace?)null));

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
        [EnemyDefinitionId.Zebetite];

    /// <summary>
    /// The one colour-cycle position every Zebetite in the room shares. The linked half only reads it; only a
    /// standing Zebetite moves it.
    /// </summary>
    internal ListStep<ZebetitePulse> SharedPulse { get; set; } = ListStep<ZebetitePulse>.FirstOf(ZebetitePulse.All);

    /// <summary>
    /// The entry of <see cref="SharedPulse"/> picked on the last time a standing Zebetite moved it on, or null before
    /// that.
    /// </summary>
    internal ZebetitePulse? PulseShown { get; set; }

    /// <summary>
    /// The shading for <see cref="PulseShown"/>'s current entry, or the standard shading while nothing has been shown yet.
    /// </summary>
    internal PictureShading PulseShading => PulseShown is { } pulse
        ? PictureShading.Shaded(ZebetiteShades.Pulse(pulse))
        : PictureShading.Standard;

    /// <summary>
    /// Makes a new Zebetite animate and block Samus, takes the room's current Zebetite generation and sizes and places
    /// it for that generation. A Zebetite spawning after the last generation is deleted straight away.
    /// </summary>
    internal ZebetiteEnemyState InitializeZebetite(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        RoomEnemyPlace? linkedTo)
    {
        ZebetiteEnemyState state = new(occupant.Spawn) { LinkedHalf = linkedTo };
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        place.Contact = place.Contact.With(EnemyContact.SolidToSamus);
        place.AnimationClock.Restart();
        place.Shading = PulseShading;
        int generation = _room.Services.ZebetiteProgress.ZebetitesDestroyed;
        state.Generation = generation;
        // Past the last generation the barrier is deleted at once, and its Form and Picture are
        // left unset.
        if (Zebetites.StandingGeneration(generation) is not { } standing)
        {
            place.Presence = place.Presence.With(EnemyPresence.Deleted);
            return state;
        }

        state.Form = standing.Form;
        place.Radius = place.Radius.WithY(standing.HalfHeight);
        // A new barrier starts with the picture for full health, 1000.
        state.Picture = HealthPicture(standing.Form, 1000);
        place.Position = place.Position.WithWholeX(standing.X);
        place.Position = place.Position.WithWholeY(Zebetites.YPosition(standing, state.Half));
        return state;
    }

    private IdentityTable<ZebetiteAction, Action<RoomEnemyOccupant, RoomEnemyPlace, ZebetiteEnemyState>> RunZebetiteMainForZebetiteAction =>
        field ??= new(new Dictionary<ZebetiteAction, Action<RoomEnemyOccupant, RoomEnemyPlace, ZebetiteEnemyState>>
        {
            [SpawnLinkedHalf] = (zebetite, place, state) => RunZebetiteSpawnLinkedHalf(zebetite, state),
            [WaitForDoorTransition] =
                (zebetite, place, state) => RunZebetiteWaitForDoorTransition(zebetite, state),
            [Active] = (zebetite, place, state) => RunZebetiteActive(zebetite, state)
        });

    /// <summary>
    /// The per-frame logic a Zebetite runs outside the shared enemy wrapper, dispatched through a table keyed by the
    /// current action. Its shake ends whenever the room's earthquake is not shaking.
    /// </summary>
    private void RunZebetiteMain(RoomEnemyOccupant zebetite, ZebetiteEnemyState state)
    {
        RoomEnemyPlace place = zebetite.Place;
        // Shake is cleared every frame the earthquake is not shaking, so a barrier never keeps
        // shaking on its own.
        if (!_earthquake.IsShaking)
        {
            place.Shake.End();
        }

        RunZebetiteMainForZebetiteAction[state.Action].Invoke(zebetite, place, state);
    }

    private void RunZebetiteSpawnLinkedHalf(RoomEnemyOccupant zebetite, ZebetiteEnemyState state)
    {
        RoomEnemyPlace place = zebetite.Place;
        // Only a split pair makes a linked half. If no place is free, LinkedHalf keeps its earlier
        // value and this barrier runs without a partner.
        if (state.Form == SplitPair &&
            Zebetites.StandingGeneration(state.Generation) is { } spawn &&
            SpawnZebetite(Linked, spawn, place) is { } link)
        {
            state.LinkedHalf = link;
        }

        // Falls straight into the wait in the same frame, so no update is lost.
        state.Action = WaitForDoorTransition;
        RunZebetiteWaitForDoorTransition(zebetite, state);
    }

    private void RunZebetiteWaitForDoorTransition(RoomEnemyOccupant zebetite, ZebetiteEnemyState state)
    {
        _ = zebetite.Place;
        // The barrier stays frozen for the whole door transition, without regenerating, cycling or
        // dying.
        if (_doorPassage.IsUnderWay)
        {
            return;
        }

        // The Active step also runs in this same frame.
        state.Action = Active;
        RunZebetiteActive(zebetite, state);
    }

    private void RunZebetiteActive(RoomEnemyOccupant zebetite, ZebetiteEnemyState state)
    {
        RoomEnemyPlace place = zebetite.Place;
        // Only the primary moves the shared pulse, so a split pair steps it once per frame, not
        // twice.
        if (state.Half == Primary)
        {
            CycleZebetiteColours(state);
        }

        // Both halves take their shading from the shared pulse each frame, so they always show the
        // same colour.
        place.Shading = PulseShading;
        ChooseZebetiteHealthPicture(place, state);
        if (place.Health != 0)
        {
            // Regenerates one point per frame up to 1000 while alive. For example, 998 reaches
            // 1000 in two frames and then stays there. Zero is the only death signal, so the cap
            // never brings a barrier back.
            place.Health = Math.Min(1000, place.Health + 1);
            return;
        }

        // The linked half only removes itself. Progress and the next barrier belong to the
        // primary, so a split pair advances the generation once, not twice.
        if (state.Half == Linked)
        {
            FinishZebetiteDeath(zebetite);
            return;
        }

        // The new count is stored before spawning because InitializeZebetite reads
        // ZebetitesDestroyed to choose the new barrier's generation. For example, with 2
        // destroyed, 3 is stored and generation 3 is spawned. When StandingGeneration(3) is null,
        // no barrier follows.
        int generation = state.Generation + 1;
        state.Generation = generation;
        _room.Services.ZebetiteProgress.ZebetitesDestroyed = generation;
        FinishZebetiteDeath(zebetite);
        if (Zebetites.StandingGeneration(generation) is { } spawn)
        {
            SpawnZebetite(Primary, spawn, null);
        }
    }

    /// <summary>
    /// Moves the shared colour position on by one step and shows its new entry, unless the fade is past its start or
    /// this is the linked half.
    /// </summary>
    internal void CycleZebetiteColours(ZebetiteEnemyState zebetiteEnemyState)
    {
        // The Linked check repeats the caller's test, so direct callers cannot move the shared
        // cycle from a linked half. While the fade is past its start the colour holds still.
        if (_fadeStepCount.IsPastStart || zebetiteEnemyState.Half == Linked)
        {
            return;
        }

        ListStep<ZebetitePulse> next = SharedPulse.NextInCycle;
        SharedPulse = next;
        PulseShown = next.Entry;
    }

    internal static void ChooseZebetiteHealthPicture(RoomEnemyPlace place, ZebetiteEnemyState state)
    {
        state.Picture = HealthPicture(state.Form, place.Health);
        // The next AdvanceZebetiteAnimation, once the clock expires, swaps in the chosen picture.
        place.AnimationClock.StepOnNextUpdate();
    }

    private static EnemyFrameId HealthPicture(ZebetiteBarrierForm form, int health)
    {
        IReadOnlyList<ZebetiteHealthPicture> pictures = ZebetiteHealthPictureDefinitions.ByForm[form];
        // The first entry whose minimum the health reaches wins, so entries must run from the
        // highest minimum down. The last entry is never tested and catches any lower health. The
        // list needs at least one entry.
        for (int index = 0; index < pictures.Count - 1; index++)
        {
            if (health >= pictures[index].MinimumHealth)
            {
                return pictures[index].Picture;
            }
        }

        return pictures[^1].Picture;
    }

    /// <summary>
    /// Returns the claimed place for the standing Zebetite to link back to, or null when every placement slot is
    /// already in use.
    /// </summary>
    internal RoomEnemyPlace? SpawnZebetite(
        ZebetiteHalf half,
        ZebetiteGenerationDefinition generation,
        RoomEnemyPlace? linkedTo)
    {
        if (_places.FindFreePlace() is not { } freshPlace)
        {
            return null;
        }

        RoomEnemyPlacement placement = Zebetites.SpawnPopulation(half, generation);
        RoomEnemyDefinition definition = _room.Definitions.ReadEnemyDefinition(placement.DefinitionId);
        OrdinaryEnemySpawn<EnemySpawnSettings> spawn =
            new(placement, placement.SpawnSettings, new LinkedSpawn(this, linkedTo).CreateZebetite);
        _lifecycle.SetUpSpawnedEnemy(
            _lifecycle.InitializePlaceFromDefinition(freshPlace, spawn, definition), spawn);
        _places.CoverSpawn(freshPlace);
        return freshPlace;
    }

    /// <summary>
    /// The damage is already in the struck Zebetite's own place from the shared hit resolution that ran immediately
    /// before; this plays the shot sound and copies the struck place's health and hurt flash onto the place that
    /// shares its hits.
    /// </summary>
    internal void ResolveZebetiteShotAfterCommon(
        RoomEnemyPlace struck,
        ZebetiteEnemyState zebetiteEnemyState)
    {
        _audio.QueueEnemySound(ShotSound, SoundRequestPriority.Normal);
        // The hit goes to whichever place ZebetiteShotShare.Recipient picks from the first
        // updating place and the link. Copying health means both halves reach zero together.
        RoomEnemyPlace linkedTwin = ZebetiteShotShare.Recipient(_places.InUpdateOrder[0], zebetiteEnemyState.LinkedHalf);
        linkedTwin.Health = struck.Health;
        // The partner's flash runs for the struck place's remaining updates, so the two flashes
        // end together.
        linkedTwin.HurtFlash.Restart(struck.HurtFlash.UpdatesLeft);
    }

    /// <summary>
    /// Removes the Zebetite with a small explosion and records the kill.
    /// </summary>
    private void FinishZebetiteDeath(RoomEnemyOccupant zebetite)
    {
        _ = zebetite.Place;
        _deathsAndDrops.RemoveKilledEnemy(zebetite, EnemyDeathExplosion.Small, false);
        _roomStatus.RecordKill();
    }

    internal static void AdvanceZebetiteAnimation(RoomEnemyPlace place, ZebetiteEnemyState state)
    {
        if (state.Picture is { } picture && place.AnimationClock.Expire())
        {
            place.Frame = picture;
            // The picture then holds until ChooseZebetiteHealthPicture steps the clock again.
            place.AnimationClock.ShowForGood();
        }
    }

    internal static EnemyBombReaction ZebetiteBombReaction(
        Action<EnemyBombHitContext> afterCommon) => new()
        {
            RunsGenericDeath = false,
            ShowsHitBurst = EnemyBombReaction.NeverShowsHitBurst,
            AfterCommon = afterCommon
        };

    /// <summary>
    /// Runs the species' own per-frame logic after the shared update wrapper: shake, then the current action.
    /// </summary>
    internal void RunZebetiteMainAi(RoomEnemyOccupant zebetite, ZebetiteEnemyState zebetiteEnemyState)
    {
        _ = zebetite.Place;
        RunZebetiteMain(zebetite, zebetiteEnemyState);
    }

    internal static EnemyShotReaction ZebetiteShotReaction(
        Action<EnemyShotHitContext> afterCommon) => new()
        {
            EndsWithoutImpact = true,
            Lethal = EnemyShotLethal.SpeciesOwned,
            ShowsHitBurst = EnemyShotReaction.NeverShowsHitBurst,
            AfterCommon = afterCommon
        };

    internal void ReactToZebetiteTouch(EnemyTouchContext context) =>
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Skip);

    /// <summary>
    /// Creates a spawned Zebetite's entity already linked to the place it shares hits with.
    /// </summary>
    private sealed class LinkedSpawn(ZebetiteBehavior species, RoomEnemyPlace? linkedTo)
    {
        internal EnemyOccupant CreateZebetite(
            RoomEnemyOccupant occupant,
            EnemySpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common) =>
            EnemyOccupant.Running(new ZebetiteEntity(species, occupant, place, common, linkedTo));
    }
}
