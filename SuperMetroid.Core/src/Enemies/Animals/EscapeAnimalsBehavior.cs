/*
 * Drives two escape-sequence animals, an Etecoon and a Dachora. It registers a factory for each
 * one's definition id, sets up its state when it spawns, and advances its per-frame AI and
 * animation. The CrittersEscaped story event is checked throughout: at spawn it deletes the
 * animal, and during play it moves the Etecoon into its gratitude-then-escape segment and hands
 * the Dachora over to its escape at the end of a lap. The lava/acid surface height in Samus's
 * liquid physics chooses between low-tide and high-tide running segments. Cues from the animation
 * segments move the animal by whole pixels, change its action or name the next segment.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Animals in the Escape sequence:
/// **Etecoon** — it walks
/// (<c>RunEscapeEtecoonMain</c>) and turns around at walls;
/// once the critters have escaped, it expresses
/// gratitude to Samus and then escapes.
///
/// **Dachora** — it runs laps around the room;
/// when the acid rises it switches to the high-tide
/// laps, and once the critters have escaped it takes
/// its escape at the end of a lap.
/// </summary>
internal sealed partial class EscapeAnimalsBehavior
    : IEnemySpecies, IEnemyEntityFactory
{
    /// <summary>
    /// Source of the story events that HasCrittersEscaped queries through Services.Events.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    /// <summary>
    /// Moves the walking Etecoon horizontally and vertically against the room's terrain.
    /// </summary>
    private readonly EnemyTerrain _terrain;

    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        // The Etecoon factory takes EscapeEtecoonSpawnSettings because its Role picks the initial
        // action, position, animation, direction and speed; the Dachora needs only the plain
        // settings.
        Ensure.NotNull(registrar, nameof(registrar))
            .Spawns<EscapeEtecoonSpawnSettings>(
                new EnemyDefinitionId[] { EnemyDefinitionId.EtecoonEscape },
                CreateEtecoon);

        registrar.Spawns<EnemySpawnSettings>(
            new EnemyDefinitionId[] { EnemyDefinitionId.DachoraEscape },
            CreateDachora);
    }

    /// <summary>
    /// The Etecoon is wrapped with EnemyOccupant.Running, whereas the Dachora below uses
    /// EnemyOccupant.PlacedOnly.
    /// </summary>
    private EnemyOccupant CreateEtecoon(RoomEnemyOccupant occupant, EscapeEtecoonSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common ) =>
        EnemyOccupant.Running(new EscapeEtecoonEntity(
            this,
            occupant,
            place,
            common,
            settings));

    private EnemyOccupant CreateDachora(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) =>
        EnemyOccupant.PlacedOnly(new EscapeDachoraEntity(this, occupant, place, common));

    internal EscapeAnimalsBehavior(EnemyRoomBinding room, EnemyTerrain terrain)
    {
        _room = room;
        _terrain = terrain;
    }

    /// <summary>
    /// Looks up the role's initialization record first, so even a deleted Etecoon gets a state
    /// whose action matches its role.
    /// </summary>
    internal EscapeEtecoonEnemyState InitializeEscapeEtecoon(EscapeEtecoonSpawnSettings escapeEtecoonSpawnSettings, RoomEnemyPlace place)
    {
        EscapeEtecoonInitialization escapeEtecoonInitialization = EscapeEtecoons.Initialization(escapeEtecoonSpawnSettings.Role);
        EscapeEtecoonEnemyState escapeEtecoonEnemyState = new(escapeEtecoonInitialization.Action);
        if (HasCrittersEscaped())
        {
            // If the critters have already escaped, the place is marked deleted and returns early,
            // so no animation, contact, position or walking setup is done.
            place.Presence = place.Presence.With(EnemyPresence.Deleted);
            return escapeEtecoonEnemyState;
        }

        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        // Both contact flags are set together with a bitwise OR on top of the existing contact
        // value.
        place.Contact    = place.Contact.With(EnemyContact.IgnoresSamus | EnemyContact.SolidToSamus);
        place.AnimationClock.Restart();
        // WithWhole sets only the whole-pixel part of the position from the role's starting point.
        place.Position = place.Position.WithWhole(escapeEtecoonInitialization.Position);
        escapeEtecoonEnemyState.Playback = new(
            EscapeEtecoonAnimations.StartingWith(escapeEtecoonInitialization.Animation),
            AnimationPlace.StartOfAnimation);
        // The direction and speed given here set the velocity that RunEscapeEtecoonWalking turns
        // into a per-frame displacement.
        escapeEtecoonEnemyState.StartWalking(escapeEtecoonInitialization.Direction, escapeEtecoonInitialization.Speed);
        return escapeEtecoonEnemyState;
    }

    internal EscapeDachoraEnemyState InitializeEscapeDachora(RoomEnemyPlace place)
    {
        EscapeDachoraEnemyState escapeDachoraEnemyState = new();
        if (HasCrittersEscaped())
        {
            place.Presence = place.Presence.With(EnemyPresence.Deleted);
            return escapeDachoraEnemyState;
        }

        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        // The Dachora always starts on the low-tide laps; ApplyEscapeDachoraCue switches it to
        // high tide later once the acid has risen.
        place.Frame = EnemyFrameId.PointAtOrigin;
        place.AnimationClock.Restart();
        escapeDachoraEnemyState.Playback = new(
            EscapeDachoraAnimations.RunningAroundLowTide,
            AnimationPlace.StartOfAnimation);
        return escapeDachoraEnemyState;
    }

    /// <summary>
    /// Per-action handlers, built once per instance on first use through the field-backed property.
    /// ExpressingGratitude does nothing here because its animation cues drive it. Escaping slides X
    /// by the fixed exit speed with no terrain check. AwaitingEscape restarts playback on the
    /// gratitude-then-escape segment whenever the event is set.
    /// </summary>
    private IdentityTable<EscapeEtecoonAction, Action<RoomEnemyPlace, EscapeEtecoonEnemyState, RoomLevelData>>
        RunEscapeEtecoonMainForEscapeEtecoonAction =>
            field ??= new(new Dictionary<EscapeEtecoonAction, Action<RoomEnemyPlace, EscapeEtecoonEnemyState, RoomLevelData>>
                {
                    [EscapeEtecoonAction.ExpressingGratitude] =
                        (place, state, level) => { },

                    [EscapeEtecoonAction.Escaping] =
                        (place, state, level) =>
                            AddEscapeAnimalX(
                                place,
                                EscapeAnimalMotionDefinitions.EtecoonExitSpeed),

                    [EscapeEtecoonAction.AwaitingEscape] =
                        (place, state, level) =>
                        {
                            if (HasCrittersEscaped())
                            {
                                state.Playback = new(
                                    EscapeEtecoonAnimations.StartingWith(EscapeEtecoonSegment.ExpressGratitudeThenEscape),
                                    AnimationPlace.StartOfAnimation);
                            }
                        },

                    [EscapeEtecoonAction.Walking] =
                        (place, state, level) =>
                            RunEscapeEtecoonWalking(place, state, level),
                });

    /// <summary>
    /// Per-frame AI step that dispatches on the state's current action through the table above.
    /// </summary>
    private void RunEscapeEtecoonMain(RoomEnemyPlace place, EscapeEtecoonEnemyState state, RoomLevelData level) =>
        RunEscapeEtecoonMainForEscapeEtecoonAction[state.Action](place, state, level);

    private void RunEscapeEtecoonWalking(RoomEnemyPlace place, EscapeEtecoonEnemyState state, RoomLevelData level)
    {
        // Converts the stored velocity into the signed 16.16 displacement that the terrain move
        // expects.
        SignedSixteenSixteen displacement = state.Velocity.ToSixteenSixteenDelta();
        // A true result is treated as a blocked move, so the Etecoon turns around and restarts its
        // run animation.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, displacement))
        {
            // Makes the clock step on the next update so the newly installed segment starts
            // playing at once.
            place.AnimationClock.StepOnNextUpdate();
            state.TurnAround();
            // The direction is read after TurnAround, so it is the new heading. For example, an
            // Etecoon blocked while walking right turns left and gets RunningLeftLowTide, or
            // RunningForEscape if the critters have escaped.
            state.Playback = new(
                EscapeEtecoonAnimations.StartingWith( HasCrittersEscaped() ? EscapeEtecoonSegment.RunningForEscape : state.Direction == HorizontalDirection.Left
                ? EscapeEtecoonSegment.RunningLeftLowTide
                : EscapeEtecoonSegment.RunningRightLowTide),
            AnimationPlace.StartOfAnimation );
        }

        // Gravity is applied on every walking frame, whether or not the horizontal move was
        // blocked.
        _terrain.MoveEnemyVertically(level, place, EscapeAnimalMotionDefinitions.EtecoonGravity);
    }

    // When the clock expires, play the animation, apply
    // each cue and, if a cue names a follow-up segment,
    // install it.
    internal static void AdvanceEscapeEtecoonTypedAnimation(
        RoomEnemyPlace place,
        EscapeEtecoonEnemyState state,
        EnemyAnimationCueContext context)
    {
        // While the clock has not expired, the frame changes nothing.
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        AnimationPlayback<EscapeEtecoonSegment> playback = state.Playback;
        // A cue that returns a segment becomes a continuation from that segment's start, and a
        // null result leaves the current playback running.
        EnemyAnimationPlayback.Play(
            place,
            EscapeEtecoonAnimations.Segments,
            ref playback,
            cue => ApplyEscapeEtecoonCue(place, state, context.Samus, cue) is { } following
                ? new AnimationContinuation<EscapeEtecoonSegment>(
                    EscapeEtecoonAnimations.StartingWith(following),
                    AnimationPlace.StartOfAnimation)
                : null);
        state.Playback = playback;
    }

    // The same for the Dachora: clock -> apply cue ->
    // install the continuation the cue returns.
    internal void AdvanceEscapeDachoraTypedAnimation(
        RoomEnemyPlace place,
        EscapeDachoraEnemyState state,
        EnemyAnimationCueContext context)
    {
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        AnimationPlayback<EscapeDachoraSegment> playback = state.Playback;
        // The Dachora's cue handler already returns a continuation, so its result passes straight
        // to Play.
        EnemyAnimationPlayback.Play(
            place,
            EscapeDachoraAnimations.Segments,
            ref playback,
            cue => ApplyEscapeDachoraCue(place, context.Samus, cue));
        state.Playback = playback;
    }

    /// <summary>
    /// Shared by all instances. Both signal kinds only change the state's action and return null,
    /// so a signal never switches the segment.
    /// </summary>
    private static IdentityTable<EscapeEtecoonCueKind, Func<EscapeEtecoonEnemyState, EscapeEtecoonSegment?>>
        ApplyEscapeEtecoonCueForEscapeEtecoonCueKind =>
            field ??= new(new Dictionary<EscapeEtecoonCueKind, Func<EscapeEtecoonEnemyState, EscapeEtecoonSegment?>>
            {
                [EscapeEtecoonCueKind.Escapes]     = state => { state.Escape(); return null; },
                [EscapeEtecoonCueKind.ExpressesGratitude] = state => { state.ExpressGratitude(); return null; },
            });

    // The Etecoon cues. A low-tide run start switches to
    // the high-tide run once the acid has risen; a move
    // shifts the whole-pixel X; a signal makes the Etecoon
    // escape or express gratitude.
    private static EscapeEtecoonSegment? ApplyEscapeEtecoonCue(
        RoomEnemyPlace place,
        EscapeEtecoonEnemyState state,
        SamusState samus,
        EscapeEtecoonCue cue) =>
        cue.Match(
            lowTide => IsAcidLow(samus)
                ? null
                : HighTideRun(lowTide.Running),
            move =>
            {
                // Shifts only the whole-pixel X; for example, X.Whole 100 with offset -2 gives 98,
                // and the fractional part stays as it was.
                place.Position = place.Position.WithWholeX(place.Position.X.Whole + move.Offset);
                return null;
            },
            signal => ApplyEscapeEtecoonCueForEscapeEtecoonCueKind[signal.Kind](state));

    /// <summary>
    /// Left maps to the left high-tide run; any other direction maps to the right.
    /// </summary>
    internal static EscapeEtecoonSegment HighTideRun(HorizontalDirection running) =>
        running == HorizontalDirection.Left
            ? EscapeEtecoonSegment.RunningLeftHighTide
            : EscapeEtecoonSegment.RunningRightHighTide;

    // The Dachora cues. The end of a low-tide lap hands
    // over to the high-tide laps once the acid has risen;
    // the end of a lap hands over to the escape once the
    // critters have escaped; a move shifts the whole-pixel X.
    // Neither hand-over alters the horizontal motion.
    private AnimationContinuation<EscapeDachoraSegment>? ApplyEscapeDachoraCue(RoomEnemyPlace place, SamusState samus, EscapeDachoraCue cue) =>
        cue.Match<AnimationContinuation<EscapeDachoraSegment>?>(
            lowTide => IsAcidLow(samus)
                ? null
                : RisingTideTakesOver(lowTide.Lap),
            lap => HasCrittersEscaped()
                ? EscapeTakesOver(lap.Lap)
                : null,
            move =>
            {
                // Same whole-pixel shift as the Etecoon's move cue.
                place.Position = place.Position.WithWholeX(place.Position.X.Whole + move.Offset);
                return null;
            });

    /// <summary>
    /// Picks the high-tide laps that follow the lap just ended, keeping the Dachora's current side
    /// of the room.
    /// </summary>
    internal static AnimationContinuation<EscapeDachoraSegment> RisingTideTakesOver(HorizontalDirection lap) =>
        lap == HorizontalDirection.Left
            ? EscapeDachoraAnimations.HighTideLapsAfterLeftLap
            : EscapeDachoraAnimations.HighTideLapsAfterRightLap;

    /// <summary>
    /// Picks the escape segment that follows the lap just ended; any non-Left lap gets the
    /// right-lap escape.
    /// </summary>
    internal static AnimationContinuation<EscapeDachoraSegment> EscapeTakesOver(HorizontalDirection lap) =>
        lap == HorizontalDirection.Left
            ? EscapeDachoraAnimations.EscapeAfterLeftLap
            : EscapeDachoraAnimations.EscapeAfterRightLap;

    /// <summary>
    /// Queried on every call, so the animals react on the first frame after the event is set.
    /// </summary>
    private bool HasCrittersEscaped() =>
        _room.Services.Events.Has(StoryEvent.CrittersEscaped);

    // The acid counts as low when the room has no lava/acid
    // surface, or when its surface Y is 206 or more
    // (inclusive).
    private static bool IsAcidLow(SamusState samus) =>
        samus.LiquidPhysics.LavaAcidSurfaceY is not { } surfaceY || surfaceY >= EscapeAnimalMotionDefinitions.LowAcidSurfaceY;

    /// <summary>
    /// Adds a signed 16.16 displacement to the full X, fraction included, unlike the cue moves,
    /// which change only whole pixels.
    /// </summary>
    private static void AddEscapeAnimalX(RoomEnemyPlace place, SignedSixteenSixteen displacement) =>
        place.Position = place.Position.WithX(
            place.Position.X.MovedBy(displacement));

    /// <summary>
    /// AI entry point; of the frame, only its level data is used.
    /// </summary>
    internal void RunEscapeEtecoonMainAi(RoomEnemyPlace place, EscapeEtecoonEnemyState escapeEtecoonEnemyState, IEnemyAiFrame frame) =>
        RunEscapeEtecoonMain(place, escapeEtecoonEnemyState, frame.Level);
}
