/*
 * Sets up the Phantoon boss, which is spawned as one body occupant; its eye, tentacles and mouth
 * then join that body and all four share one PhantoonEnemyState. The constructor builds the
 * sub-components (presentation, combat, opening, patterns, death) from one dependency bundle.
 * InitializePhantoonBody creates the shared state, hides the body and offers factories for the
 * three parts that are bound to that state. On each main AI call, RunPhantoonMain runs the current
 * phase and then moves the carried parts onto the body's whole position. Animation cues from any
 * part are routed through a lazily built table to sounds, eye tracking, new patterns or casual
 * flames.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Bosses.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

internal sealed partial class PhantoonBehavior : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>
{
    /// <summary>
    /// Room, audio, presentation, encounter and place services, taken from the dependency bundle
    /// and used by the body setup and by the cue actions.
    /// </summary>
    private readonly EnemyPartOffers _partOffers;
    private readonly EnemyRoomBinding _room;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyPresentation _presentation;
    private readonly RoomBossEncounters _encounters;
    private readonly EnemyPlaces _places;

    /// <summary>
    /// Only the body definition is spawned through Create; the other three parts are added with
    /// Joins in OfferCreations.
    /// </summary>
    [field: NonSerialized]
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.PhantoonBody];

    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        Ensure.NotNull(registrar);

        registrar.Spawns<EnemySpawnSettings>(Definitions, Create);
        // The eye, tentacles and mouth are not created through Create. InitializePhantoonBody
        // offers them again for each encounter, bound to that encounter's state.
        registrar.Joins(EnemyDefinitionId.PhantoonEye, EnemyDefinitionId.PhantoonTentacles, EnemyDefinitionId.PhantoonMouth);
    }

    /// <summary>
    /// Wraps a new running body entity that holds this behavior and the boss artwork, so the body
    /// can call back into the shared logic here.
    /// </summary>
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(
            new PhantoonBodyEntity(this, occupant, place, common, _bossArtwork));

    private readonly BossArtworkBinding _bossArtwork;

    /// <summary>
    /// Presentation and Combat are assigned before Opening and Patterns, because both take them as
    /// arguments. Patterns is built before Death, which gets it through its settings object. Death
    /// receives both the general enemy presentation and the Phantoon-specific one.
    /// </summary>
    internal PhantoonBehavior(PhantoonBehaviorDependencies dependencies)
    {
        _bossArtwork = dependencies.BossArtwork;
        _room = dependencies.Room;
        _audio = dependencies.Audio;
        _presentation = dependencies.Presentation;
        _encounters = dependencies.Encounters;
        _places = dependencies.Places;
        _partOffers = dependencies.PartOffers;
        Presentation = new PhantoonPresentation(dependencies.FrameContext);
        Combat = dependencies.Combat;
        Opening = new(
            dependencies.Projectiles,
            _audio,
            Presentation,
            dependencies.PassEvents,
            Combat);
        Patterns = new(
            _room,
            dependencies.Projectiles,
            _audio,
            dependencies.FrameContext,
            Presentation,
            Combat);
        Death = new(new()
        {
            Room = _room,
            Projectiles = dependencies.Projectiles,
            Presentation = _presentation,
            FrameContext = dependencies.FrameContext,
            DeathsAndDrops = dependencies.DeathsAndDrops,
            PhantoonPresentation = Presentation,
            Patterns = Patterns,
            Audio = _audio,
            PassEvents = dependencies.PassEvents,
        });
    }

    internal PhantoonOpening Opening { get; }
    internal PhantoonCombat Combat { get; }
    internal PhantoonPresentation Presentation { get; }
    internal PhantoonPatterns Patterns { get; }
    internal PhantoonDeath Death { get; }

    internal PhantoonPart InitializePhantoonBody(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace body)
    {
        // Each partner place is found from the body place through the composite listing, so the
        // state knows all four places before any part has started.
        var state = new PhantoonEnemyState(
            occupant,
            body,
            Partner(body, EnemyDefinitionId.PhantoonBody, EnemyDefinitionId.PhantoonEye),
            Partner(body, EnemyDefinitionId.PhantoonBody, EnemyDefinitionId.PhantoonTentacles),
            Partner(body, EnemyDefinitionId.PhantoonBody, EnemyDefinitionId.PhantoonMouth));
        _encounters.Attach(state);
        // The joining object captures this state, so the eye, tentacles and mouth created later
        // all share the body's encounter.
        var joining = new PartJoining(this, state);
        _partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.PhantoonEye, joining.CreateEye);
        _partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.PhantoonTentacles, joining.CreateTentacles);
        _partOffers.Offer<EnemySpawnSettings>(EnemyDefinitionId.PhantoonMouth, joining.CreateMouth);
        _presentation.AttachBossBody(
            new PlacedBossBody(state.BodyParts, state));
        // The boss shading layer shows the state's colour set, which starts black below, so the
        // body is dark until later phases change the colours.
        _presentation.BossShadings.Show(BossShadingLayer.Phantoon, state.Colours);
        state.Colours.Show(PhantoonBodyLook.Black);
        // The opening phase waits 120 units of PhaseWait before it acts.
        state.PhaseWait.LastFor(120);
        state.StartingFlames.NextFlame = PhantoonStartingFlamesState.First;
        // While this flag is set the body cannot touch Samus. BeginPhantoonEyeTracking removes it
        // when the eye window opens.
        body.Contact = body.Contact.With(EnemyContact.IgnoresSamus);
        StartPhantoonPart(state.BodyPart);
        state.BodyVisibilityRequest = PhantoonBodyVisibilityRequest.Hide;
        // Clears any queued casual flame, so the flame list starts empty for a new encounter.
        state.CasualFlames.NextFlame = default(ListStep<PhantoonCasualFlame>?);
        return state.BodyPart;
    }

    private RoomEnemyPlace Partner(
        RoomEnemyPlace member,
        EnemyDefinitionId memberRole,
        EnemyDefinitionId role)
    {
        // Finds the place that has the given role in the Phantoon part listing, using the body's
        // role as the reference member.
        return EnemyCompositeListing.Member(
            _places,
            member,
            PhantoonPartListingDefinitions.Listing,
            memberRole,
            role);
    }

    internal static PhantoonPart InitializePhantoonEye(PhantoonEnemyState state)
    {
        StartPhantoonPart(Ensure.NotNull(state).EyePart);
        // Only the eye setup ends the state's wave.
        state.Wave.End();
        return state.EyePart;
    }

    internal static PhantoonPart InitializePhantoonTentacles(PhantoonEnemyState state)
    {
        StartPhantoonPart(Ensure.NotNull(state).TentaclesPart);
        return state.TentaclesPart;
    }

    internal static PhantoonPart InitializePhantoonMouth(PhantoonEnemyState state)
    {
        StartPhantoonPart(Ensure.NotNull(state).MouthPart);
        return state.MouthPart;
    }

    /// <summary>
    /// Resets the part to the origin frame, restarts its animation clock and copies the body's
    /// shading, so every part is drawn with the body's current shading.
    /// </summary>
    private static void StartPhantoonPart(PhantoonPart part)
    {
        var place = part.Place;
        place.Frame = EnemyFrameId.PointAtOrigin;
        place.AnimationClock.Restart();
        place.Shading = part.Phantoon.Body.Shading;
    }

    private void RunPhantoonMain(
        PhantoonEnemyState state,
        SamusState samus)
    {
        var body = state.Body;
        // The phase is read before Run. If Run switches to AlmostDead, parts are still
        // repositioned on this call, and the skip applies from the next call on.
        var phase = state.Phase;
        phase.Run(this, state, samus);
        if (ReferenceEquals(phase, PhantoonPhase.AlmostDead))
        {
            return;
        }

        foreach (var part in state.CarriedParts)
        {
            var placement = part.Place;
            // WithWhole keeps each part's fractional position and replaces the whole part with the
            // body's.
            placement.Position = part.Place.Position.WithWhole(body.Position.Whole);
        }
    }

    /// <summary>
    /// Switches the body between white and its health colours while the hurt flash is running.
    /// &amp;&amp; binds before ||, so health colours are restored when UpdatesLeft is exactly 8, or
    /// when the cadence is in its first half and white is showing. White is shown in the second
    /// half if it is not showing yet. Each look is therefore set once per half instead of on every
    /// call.
    /// </summary>
    internal static void ApplyPhantoonHurt(
        RoomEnemyPlace body,
        PhantoonEnemyState state)
    {
        var round = state.Round;
        if (body.HurtFlash.UpdatesLeft == 8 ||
            !PhantoonCadenceDefinitions.HurtFlashShown.IsInSecondHalfAt(body.FrameCounter) &&
            round.HurtFlashShown)
        {
            ShowPhantoonHealthColours(state);
            round.HurtFlashShown = false;
        }
        else if (PhantoonCadenceDefinitions.HurtFlashShown.IsInSecondHalfAt(body.FrameCounter) &&
            !round.HurtFlashShown)
        {
            state.Colours.Show(PhantoonBodyLook.White);
            round.HurtFlashShown = true;
        }
    }

    internal static void ShowPhantoonHealthColours(PhantoonEnemyState state)
    {
        // The colour band is chosen by PhantoonPresentation from the body place's health.
        state.Colours.Show(
            PhantoonBodyLook.Health(
                PhantoonPresentation.HealthBand(state.Body)));
    }

    internal void AdvancePhantoonPartAnimation(PhantoonPart part)
    {
        var place = part.Place;
        // The animation advances only when the part's clock expires. Calls between expiries leave
        // the frame as it is.
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        // Playback is copied to a local because a property cannot be passed by ref. It is written
        // back after Play, so the progress is kept.
        var playback = part.Playback;
        EnemyAnimationPlayback.Play(
            place,
            PhantoonAnimations.Segments,
            ref playback,
            cue =>
            {
                // Cues from any part act on the shared state. Returning null gives Play no result
                // from the cue.
                ApplyPhantoonPartCue(part.Phantoon, cue);
                return null;
            });
        part.Playback = playback;
        // Only the body part reports that its picture was shown.
        if (ReferenceEquals(part, part.Phantoon.BodyPart))
        {
            part.Phantoon.BodyPictureShown();
        }
    }

    /// <summary>
    /// The table is built on first use and then reused. Its actions close over this instance's
    /// audio and patterns.
    /// </summary>
    private IdentityTable<PhantoonPartCue, Action<PhantoonEnemyState>> ApplyPhantoonPartCueForPhantoonPartCue => field ??= new IdentityTable<PhantoonPartCue, Action<PhantoonEnemyState>>(new Dictionary<PhantoonPartCue, Action<PhantoonEnemyState>>
    {
        [PhantoonPartCue.PlayMaterializationSound] = state =>
        {
            PhantoonAudioRequests.RequestPhantoonMaterializationSound(
                _audio,
                state.NextMaterializationSound.Entry);
            // Steps to the next sound in the cycle, so each materialization plays the next entry
            // in turn.
            state.NextMaterializationSound =
                state.NextMaterializationSound.NextInCycle;
        },
        [PhantoonPartCue.BeginEyeTracking] = BeginPhantoonEyeTracking,
        [PhantoonPartCue.PickNewPattern] = state => Patterns.PickPhantoonSecondRoundPattern(state),
        [PhantoonPartCue.SpawnCasualFlame] = state =>
        {
            Patterns.SpawnPhantoonCasualFlame(state.BodyOccupant, state.Body);
            _audio.QueueEnemySound(PhantoonSoundDefinitions.CasualFlame,
                PhantoonSoundDefinitions.CasualFlamePriority);
        },
    });

    internal void ApplyPhantoonPartCue(
        PhantoonEnemyState state,
        PhantoonPartCue cue) =>
        ApplyPhantoonPartCueForPhantoonPartCue[cue](state);

    internal void BeginPhantoonEyeTracking(PhantoonEnemyState state)
    {
        // Opens the vulnerable window. It ends when the eye closes, only the eye hit area is
        // exposed, and contact with Samus is turned back on.
        state.WindowEnd = PhantoonWindowEnd.EyeCloses;
        var body = state.Body;
        state.ShowBody(PhantoonBodyHitArea.EyeOnly);
        body.Contact = body.Contact.Without(EnemyContact.IgnoresSamus);
        // The window length is chosen from a new random value from the room's generator.
        state.PhaseWait.LastFor(PhantoonRandomDefinitions.VulnerableWindow.Choose(
            _room.Random.Generate()));
        state.Phase = PhantoonPhase.EyeTracksSamus;
        state.EyePart.StartAnimation(PhantoonPartSegment.EyeballCentered);
    }

    /// <summary>
    /// Entry point for the body's main AI. It forwards only the Samus state from the frame.
    /// </summary>
    internal void RunPhantoonBodyMainAi(
        PhantoonEnemyState state,
        IEnemyAiFrame frame) =>
        RunPhantoonMain(state, frame.Samus);
    private sealed partial class PartJoining
    {
        /// <summary>
        /// The behavior that owns the artwork, and the single encounter state that all three part
        /// factories share.
        /// </summary>
        private readonly PhantoonBehavior species;
        private readonly PhantoonEnemyState encounter;

        public PartJoining(
            PhantoonBehavior species,
            PhantoonEnemyState encounter)
        {
            this.species = species;
            this.encounter = encounter;
        }

        /// <summary>
        /// Each factory wraps a running part entity that gets the same species, artwork and
        /// encounter. They differ only in the entity type.
        /// </summary>
        internal EnemyOccupant CreateEye(
            RoomEnemyOccupant occupant,
            EnemySpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common) =>
            EnemyOccupant.Running(new PhantoonEyeEntity(
                species,
                occupant,
                place,
                common,
                species._bossArtwork,
                encounter));

        internal EnemyOccupant CreateTentacles(
            RoomEnemyOccupant occupant,
            EnemySpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common) =>
            EnemyOccupant.Running(new PhantoonTentaclesEntity(
                species,
                occupant,
                place,
                common,
                species._bossArtwork,
                encounter));

        internal EnemyOccupant CreateMouth(
            RoomEnemyOccupant occupant,
            EnemySpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common) =>
            EnemyOccupant.Running(new PhantoonMouthEntity(
                species,
                occupant,
                place,
                common,
                species._bossArtwork,
                encounter));
    }

}
