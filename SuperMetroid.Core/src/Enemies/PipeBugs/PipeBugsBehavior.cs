/*
 * Runs every Pipe Bug species as a per-frame state machine. The registrar maps each definition ID
 * to a factory, and each Initialize method builds that species' starting state. The MainAi entry
 * points then run one step for the current action: Brinstar and yellow bugs look it up in a lazily
 * built table, and Norfair bugs go through switches. Norfair bugs move as formations that are
 * stored in `_formations` by leader place. `LeadFormation` has to run before a formation's last
 * member initializes, or that member's formation check finds nothing to check. Every step changes
 * the shared `RoomEnemyPlace` (position, presence, animation clock) together with the species'
 * state object.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.PipeBugs;

// One behaviour for every species that lives inside a Pipe Bug pipe — Brinstar's zeb and zebbo,
// Norfair's gamet and the yellow geega.  They share movement maths, but they are separate species
// (EnemyDefinitionId zeb/zebbo/gamet/geega) because each needs its own state.
internal sealed partial class PipeBugsBehavior(EnemyPlaces places) : IEnemySpecies, IEnemyEntityFactory
{
    /// <summary>
    /// Enemy places in the room, handed to `NorfairPipeBugFormation.LedBy` so a formation can reach
    /// its members' places.
    /// </summary>
    private readonly EnemyPlaces _places = places;
    /// <summary>
    /// Norfair formations keyed by the leader's place. `LeadFormation` replaces any earlier entry
    /// for the same leader, so each leader has at most one formation.
    /// </summary>
    private readonly Dictionary<RoomEnemyPlace, NorfairPipeBugFormation> _formations = [];
    /// <summary>
    /// Maps definition IDs to creators. Zeb and zebbo share one Brinstar creator and tell the two
    /// apart through the settings' `Kind`.
    /// </summary>
    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        registrar.NotNull(nameof(registrar))
            .Spawns<BrinstarPipeBugSpawnSettings>([EnemyDefinitionId.Zeb, EnemyDefinitionId.Zebbo], CreateBrinstarPipeBug);
        registrar.Spawns<NorfairPipeBugSpawnSettings>([EnemyDefinitionId.Gamet], CreateNorfairPipeBug);
        registrar.Spawns<YellowPipeBugSpawnSettings>([EnemyDefinitionId.Geega], CreateYellowPipeBug);
    }

    private static EnemyOccupant CreateBrinstarPipeBug(
        RoomEnemyOccupant occupant,
        BrinstarPipeBugSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        => EnemyOccupant.Running(new BrinstarPipeBugEntity(occupant, place, common, settings));

    /// <summary>
    /// The runtime type of the settings picks leader or follower, so leader settings must be the
    /// derived type. Both entity kinds get this instance so they can reach the shared formation
    /// dictionary.
    /// </summary>
    private EnemyOccupant CreateNorfairPipeBug(
        RoomEnemyOccupant occupant,
        NorfairPipeBugSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        => settings is NorfairPipeBugLeaderSpawnSettings leaderSettings
            ? EnemyOccupant.Running(new NorfairPipeBugLeaderEntity(this, occupant, place, common, leaderSettings))
            : EnemyOccupant.Running(new NorfairPipeBugFollowerEntity(this, occupant, place, common, settings));

    private static EnemyOccupant CreateYellowPipeBug(
        RoomEnemyOccupant occupant,
        YellowPipeBugSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        => EnemyOccupant.Running(new YellowPipeBugEntity(occupant, place, common, settings));

        /// <summary>
        /// Starts hidden-waiting in WaitUntilOnScreen. The action table then moves the bug to
        /// WaitForSamus once it is in the processing window.
        /// </summary>
        internal static BrinstarPipeBugState InitializeBrinstarPipeBug(
            BrinstarPipeBugSpawnSettings brinstarPipeBugSpawnSettings,
            RoomEnemyPlace place)
        {
            BrinstarPipeBugState brinstarPipeBugState = new(BrinstarPipeBugAction.WaitUntilOnScreen)
            {
                SpawnPosition = place.Position.Whole,
            };
            // The Y a rising bug must reach before it may turn to fly. For example, with spawn Y
            // 200 it is the whole Y 200 minus the emergence height, and the emergence check
            // compares against that.
            brinstarPipeBugState.EmergenceTopY = brinstarPipeBugState.SpawnPosition.Y - PipeBugDefinitions.BrinstarEmergenceHeight;
            // The first respawn wait comes from the definitions. After a flight leaves the screen,
            // the wait is reset to 48 instead.
            brinstarPipeBugState.RespawnDelay = UpdateCountdown.For(PipeBugDefinitions.BrinstarRespawnWait);
            // The rising animation starts facing left whatever the later flight direction is. The
            // waiting step picks the facing-correct rising animation when the bug emerges.
            brinstarPipeBugState.Playback = new AnimationPlayback<PipeBugSegment>(
                PipeBugAnimations.StartingWith(
                    PipeBugAnimationChoices.Rising(KindOf(brinstarPipeBugSpawnSettings), HorizontalDirection.Left)),
                AnimationPlace.StartOfAnimation);
            return brinstarPipeBugState;
        }

        private static BrinstarPipeBugKind KindOf(BrinstarPipeBugSpawnSettings brinstarPipeBugSpawnSettings)
        {
            return brinstarPipeBugSpawnSettings.Kind;
        }

        /// <summary>
        /// The formation check runs before any state is built, so a formation holding a different
        /// species throws while its last member spawns. Every Gamet starts hidden in
        /// WaitForFormation.
        /// </summary>
        internal NorfairPipeBugState InitializeNorfairPipeBug(RoomEnemyPlace place)
        {
            CheckNorfairPipeBugFormationCompletedBy(place);
            var norfairPipeBugState = new NorfairPipeBugState(NorfairPipeBugAction.WaitForFormation)
            {
                SpawnPosition = place.Position.Whole,
            };
            place.Presence = place.Presence.With(EnemyPresence.Hidden);
            norfairPipeBugState.Playback = EnemyAnimationPlayback.Start(place, PipeBugAnimations.StartingWith(PipeBugSegment.GametRisingLeft));
            return norfairPipeBugState;
        }

        /// <summary>
        /// Builds the formation led by this place and records it.
        /// `CheckNorfairPipeBugFormationCompletedBy` can only inspect formations recorded here.
        /// </summary>
        internal NorfairPipeBugFormation LeadFormation(RoomEnemyPlace leader)
        {
            var formation = NorfairPipeBugFormation.LedBy(_places, leader);
            _formations[leader] = formation;
            return formation;
        }

        /// <summary>
        /// Geega starts in WaitForSamus, facing the way its settings say.
        /// </summary>
        internal static YellowPipeBugState InitializeYellowPipeBug(
            YellowPipeBugSpawnSettings yellowPipeBugSpawnSettings,
            RoomEnemyPlace place)
        {
            var yellowPipeBugState = new YellowPipeBugState(YellowPipeBugAction.WaitForSamus)
            {
                SpawnPosition = place.Position.Whole,
            };
            // Drops the sub-pixel part so the speed sums of the first flight start from a whole
            // pixel.
            place.Position = place.Position.WithoutFractions();
            yellowPipeBugState.Playback = EnemyAnimationPlayback.Start(place, PipeBugAnimations.StartingWith(yellowPipeBugSpawnSettings.Facing == HorizontalDirection.Left ? PipeBugSegment.GeegaFlyingLeft : PipeBugSegment.GeegaFlyingRight));
            return yellowPipeBugState;
        }

        private static void RunBrinstarPipeBug(
            BrinstarPipeBugSpawnSettings brinstarPipeBugSpawnSettings,
            RoomEnemyPlace place,
            BrinstarPipeBugState state,
            SamusState samus,
            Position16<RoomPixels> camera)
        {
            // Runs the handler registered for the current action in `BrinstarPipeBugActions`.
            BrinstarPipeBugActions[state.Action](
                brinstarPipeBugSpawnSettings,
                place,
                state,
                samus,
                camera);
        }

        // Each formation member owns its own action sequence; the leader also watches for Samus.
        private static void RunNorfairPipeBugLeader(
            NorfairPipeBugLeaderSpawnSettings settings,
            NorfairPipeBugFormation formation,
            RoomEnemyPlace place,
            NorfairPipeBugState state,
            SamusState samus,
            Position16<RoomPixels> camera)
        {
            // Only the leader handles the two waiting actions: it checks whether the formation is
            // complete and watches for Samus. Every moving action goes to the shared member
            // routine, with the leader settings supplying the flight speed.
            switch (state.Action)
            {
                case NorfairPipeBugAction.WaitForFormation:
                    RunNorfairPipeBugFormationWait(formation, state);
                    ResetNorfairPipeBugIfOffScreen(place, state, camera);
                    break;
                case NorfairPipeBugAction.WaitForSamus:
                    RunNorfairPipeBugSamusWait(settings, formation, place, state, samus);
                    ResetNorfairPipeBugIfOffScreen(place, state, camera);
                    break;
                case NorfairPipeBugAction.Rise:
                case NorfairPipeBugAction.LeaderStagger:
                case NorfairPipeBugAction.Stagger:
                case NorfairPipeBugAction.Fly:
                case NorfairPipeBugAction.WaitForStagger:
                    RunNorfairPipeBug(settings, place, state, samus, camera);
                    break;
                default:
                    // An action outside the enum cases listed above is treated as corrupt data and
                    // stops the frame with an exception.
                    throw new InvalidDataException($"Norfair Pipe Bug leader has no behaviour for action {state.Action}.");
            }
        }

        private static void RunNorfairPipeBug(
            NorfairPipeBugSpawnSettings norfairPipeBugSpawnSettings,
            RoomEnemyPlace place,
            NorfairPipeBugState state,
            SamusState samus,
            Position16<RoomPixels> camera)
        {
            // Used by followers and, for moving actions, by the leader. WaitForSamus has no case
            // here, so a follower only leaves WaitForFormation when the leader sets its action to
            // Rise.
            switch (state.Action)
            {
                case NorfairPipeBugAction.WaitForFormation:
                    ResetNorfairPipeBugIfOffScreen(place, state, camera);
                    break;
                case NorfairPipeBugAction.Rise:
                    RunNorfairPipeBugRise(place, state, samus);
                    ResetNorfairPipeBugIfOffScreen(place, state, camera);
                    break;
                case NorfairPipeBugAction.LeaderStagger:
                case NorfairPipeBugAction.Stagger:
                    // The member's role decides how it staggers, for example pausing in place as
                    // the leader or shifting vertically. The role was copied from the formation
                    // when the bug began to rise.
                    state.Role.RunStagger(place, state);
                    ResetNorfairPipeBugIfOffScreen(place, state, camera);
                    break;
                case NorfairPipeBugAction.WaitForStagger:
                    RunNorfairPipeBugStaggerWait(place, state, samus);
                    ResetNorfairPipeBugIfOffScreen(place, state, camera);
                    break;
                case NorfairPipeBugAction.Fly:
                    // Flight is purely horizontal at the settings speed. The direction was fixed
                    // at launch and does not follow Samus afterwards.
                    SignedSixteenSixteen flightSpeed = norfairPipeBugSpawnSettings.Speed;
                    AddPipeBugLinearVelocity(place, Axis.Horizontal, flightSpeed.Toward(state.FlightDirection));
                    ResetNorfairPipeBugIfOffScreen(place, state, camera);
                    break;
                default:
                    throw new InvalidDataException($"Norfair Pipe Bug has no behaviour for action {state.Action}.");
            }
        }

        private static void RunYellowPipeBug(
            YellowPipeBugSpawnSettings yellowPipeBugSpawnSettings,
            RoomEnemyPlace place,
            YellowPipeBugState state,
            SamusState samus,
            Position16<RoomPixels> camera)
        {
            // Runs the handler registered for the current action in `YellowPipeBugActions`.
            YellowPipeBugActions[state.Action](
                yellowPipeBugSpawnSettings,
                place,
                state,
                samus,
                camera);
        }

        private static void RunBrinstarPipeBugWaiting(
            BrinstarPipeBugSpawnSettings brinstarPipeBugSpawnSettings,
            RoomEnemyPlace place,
            BrinstarPipeBugState state,
            SamusState samus)
        {
            // Positive when Samus is below the bug, since room Y grows downward.
            int roomVerticalOffset = samus.Position.Y.Whole - place.Position.Y.Whole;
            // The bug only reacts while Samus is 1 to 96 pixels above it. For example, bug Y 200
            // and Samus Y 150 gives -50 and passes, while Samus Y 210 gives 10 and returns.
            if (roomVerticalOffset is >= 0 or < -96)
            {
                return;
            }
            // The flight direction is set before the horizontal test, so it keeps tracking Samus's
            // side on every vertical match, even frames that do not trigger.
            state.Flight = (samus.Position.Whole - place.Position.Whole).X < 0
                ? HorizontalDirection.Left
                : HorizontalDirection.Right;
            // Emerges only when Samus is within 64 pixels horizontally. At 64 or more the bug
            // stays hidden.
            if (Math.Abs(place.Position.X.Whole - samus.Position.X.Whole) >= 64)
            {
                return;
            }
            state.Action = BrinstarPipeBugAction.Emerge;
            place.Presence = place.Presence.Without(EnemyPresence.Hidden);
            SelectBrinstarPipeBugAnimation(
                place,
                state,
                PipeBugAnimationChoices.Rising(KindOf(brinstarPipeBugSpawnSettings), state.Flight));
        }

        private static void RunBrinstarPipeBugEmergence(
            BrinstarPipeBugSpawnSettings brinstarPipeBugSpawnSettings,
            RoomEnemyPlace place,
            BrinstarPipeBugState state,
            SamusState samus)
        {
            // Moves the bug up by the emergence rise step each frame until the condition below
            // holds.
            place.Position = place.Position.WithY(PipeBugEmergenceRise.Risen(place.Position.Y));
            // Both conditions must hold: the bug has reached the top Y and it is above Samus. If
            // Samus stands higher than the top Y, the bug keeps rising past the top until it is
            // above her.
            if (state.EmergenceTopY >= place.Position.Y.Whole && place.Position.Y.Whole < samus.Position.Y.Whole)
            {
                SelectBrinstarPipeBugAnimation(
                    place,
                    state,
                    PipeBugAnimationChoices.Shooting(KindOf(brinstarPipeBugSpawnSettings), state.Flight));
                state.Action = BrinstarPipeBugAction.FlyHorizontally;
            }
        }

        private static void RunBrinstarPipeBugFlight(
            BrinstarPipeBugSpawnSettings brinstarPipeBugSpawnSettings,
            RoomEnemyPlace place,
            BrinstarPipeBugState state,
            int cameraX)
        {
            // Moves 2 whole pixels per frame toward the chosen side and keeps the X fraction.
            place.Position = place.Position.WithWholeX(place.Position.X.Whole + 2.Toward(state.Flight));
            if (!EnemyProcessingWindow.EnemyIsHorizontallyOffScreen(place, cameraX))
            {
                return;
            }
            // Puts the bug back at the spawn pixel with no X fraction and the respawn Y, then
            // hides it. It waits 48 countdown steps before RespawnDelay hands back to
            // WaitForSamus.
            place.Position = place.Position.WithWhole(state.SpawnPosition).WithFractionX(PixelFraction.None).WithY(PipeBugEmergenceRise.Respawned(state.SpawnPosition.Y));
            SelectBrinstarPipeBugAnimation(
                place,
                state,
                PipeBugAnimationChoices.Rising(KindOf(brinstarPipeBugSpawnSettings), HorizontalDirection.Left));
            place.Presence = place.Presence.With(EnemyPresence.Hidden);
            state.RespawnDelay = UpdateCountdown.For(48);
            state.Action = BrinstarPipeBugAction.RespawnDelay;
        }

        internal static void SelectBrinstarPipeBugAnimation(
            RoomEnemyPlace place,
            BrinstarPipeBugState state,
            PipeBugSegment animation)
        {
            // Passes the current playback to `StartUnlessPlaying`, which decides whether to keep
            // it or start the requested segment.
            state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(place, state.Playback, PipeBugAnimations.StartingWith(animation));
        }

        // The formation waits until every member is in place; the leader then watches for horizontal
        // proximity and an at-or-above Samus vertical position.  Distances are whole current-room pixels.
        private static void RunNorfairPipeBugFormationWait(NorfairPipeBugFormation formation, NorfairPipeBugState state)
        {
            // Every member, the leader included, must be found as a Norfair entity still in
            // WaitForFormation. A member that is still rising, or has no entity, holds the
            // formation back.
            if (formation.Members.All(member =>
                member.Place.FoundEntity is NorfairPipeBugEntity { State: { Action: NorfairPipeBugAction.WaitForFormation } }))
            {
                state.Action = NorfairPipeBugAction.WaitForSamus;
            }
        }

        internal static void RunNorfairPipeBugSamusWait(
            NorfairPipeBugLeaderSpawnSettings norfairPipeBugLeaderSpawnSettings,
            NorfairPipeBugFormation formation,
            RoomEnemyPlace leader,
            NorfairPipeBugState leaderState,
            SamusState samus)
        {
            // Triggers when Samus is less than the trigger width away horizontally and at or above
            // the leader. For example, width 80, leader X 300 and Samus X 250 gives 50 and passes,
            // as long as Samus's Y is not greater than the leader's.
            int triggerWidth = norfairPipeBugLeaderSpawnSettings.TriggerWidth;
            if (Math.Abs(leader.Position.X.Whole - samus.Position.X.Whole) >= triggerWidth
                || leader.Position.Y.Whole < samus.Position.Y.Whole)
            {
                return;
            }

            // The whole formation faces the side Samus is on at the moment of the trigger. Members
            // whose place holds no Norfair entity are skipped, not failed.
            leader.AnimationClock.Restart();
            bool facingRight = samus.Position.X.Whole >= leader.Position.X.Whole;
            foreach (NorfairPipeBugMember member in formation.Members)
            {
                if (member.Place.Entity is not NorfairPipeBugEntity { State: var memberState })
                {
                    continue;
                }

                memberState.Playback = new AnimationPlayback<PipeBugSegment>(
                    PipeBugAnimations.StartingWith(facingRight ? PipeBugSegment.GametFlyingRight : PipeBugSegment.GametFlyingLeft),
                    AnimationPlace.StartOfAnimation);
                // Each member rises with its formation role set now, so its post-rise action and
                // stagger come from the formation and not from spawn.
                memberState.Action = NorfairPipeBugAction.Rise;
                memberState.Role = member.Role;
            }
            // The leader's first formation tick happens on the trigger frame itself.
            leaderState.CountFormationTick();
        }

        /// <summary>
        /// Unhides every frame and moves up at the Norfair rise speed. The move comes first, so the
        /// member rises at least once before the test.
        /// </summary>
        private static void RunNorfairPipeBugRise(RoomEnemyPlace place, NorfairPipeBugState state, SamusState samus)
        {
            place.Presence = place.Presence.Without(EnemyPresence.Hidden);
            AddPipeBugLinearVelocity(place, Axis.Vertical, -PipeBugDefinitions.NorfairRiseSpeed);
            if (place.Position.Y.Whole >= samus.Position.Y.Whole)
            {
                return;
            }
            // Once above Samus, the role picks the next action. `RiseEndY` becomes the base that
            // vertical stagger targets are measured from.
            state.Action = state.Role.PostRiseAction;
            state.RiseEndY = place.Position.Y.Whole;
            state.Playback = StartPipeBugAnimation(
                place,
                samus.Position.X.Whole >= place.Position.X.Whole
                    ? PipeBugSegment.GametFlyingRight
                    : PipeBugSegment.GametFlyingLeft);
        }

        /// <summary>
        /// The leader does not move while staggering. It counts one tick and goes straight to
        /// waiting.
        /// </summary>
        internal static void RunNorfairPipeBugLeaderStagger(NorfairPipeBugState state)
        {
            state.CountFormationTick();
            state.Action = NorfairPipeBugAction.WaitForStagger;
        }

        /// <summary>
        /// Moves toward a target offset from `RiseEndY`. For example, `RiseEndY` 100 with Up and
        /// distance 16 gives target 84: at Y 90 the distance is 6 and movement continues, and at Y
        /// 83 it is -1, so Y snaps to 84 and the member waits. Downward, the target is 116 and
        /// movement continues while Y is below it.
        /// </summary>
        internal static void RunNorfairPipeBugVerticalStagger(RoomEnemyPlace place, NorfairPipeBugState state, NorfairPipeBugStagger stagger)
        {
            state.CountFormationTick();
            bool upward = stagger.Direction == VerticalDirection.Up;
            AddPipeBugLinearVelocity(place, Axis.Vertical, PipeBugDefinitions.NorfairRiseSpeed.Toward(stagger.Direction));
            int targetY = upward ? state.RiseEndY - stagger.Distance : state.RiseEndY + stagger.Distance;
            int distance = place.Position.Y.Whole - targetY;
            if (upward ? distance >= 0 : distance < 0)
            {
                return;
            }
            place.Position = place.Position.WithY(FixedCoordinate.FromWhole(targetY));
            state.Action = NorfairPipeBugAction.WaitForStagger;
        }

        private static void RunNorfairPipeBugStaggerWait(RoomEnemyPlace place, NorfairPipeBugState state, SamusState samus)
        {
            // Even the final arrival frame still counts a formation tick before the waiting member
            // is allowed to launch.
            state.CountFormationTick();
            if (!state.HasReachedStaggerTarget)
            {
                return;
            }
            // Launch resets the departure timing and the animation clock. It fixes the flight
            // direction from Samus's side at this frame, and a tie goes right.
            state.RestartDeparture();
            place.AnimationClock.Restart();
            state.Action = NorfairPipeBugAction.Fly;
            if (samus.Position.X.Whole >= place.Position.X.Whole)
            {
                state.FlightDirection = HorizontalDirection.Right;
                state.Playback = new AnimationPlayback<PipeBugSegment>(PipeBugAnimations.StartingWith(PipeBugSegment.GametFlyingRight), AnimationPlace.StartOfAnimation);
            }
            else
            {
                state.FlightDirection = HorizontalDirection.Left;
                state.Playback = new AnimationPlayback<PipeBugSegment>(PipeBugAnimations.StartingWith(PipeBugSegment.GametFlyingLeft), AnimationPlace.StartOfAnimation);
            }
        }

        private static void ResetNorfairPipeBugIfOffScreen(
            RoomEnemyPlace place,
            NorfairPipeBugState state,
            Position16<RoomPixels> camera)
        {
            // Only the enemy's centre is tested. While it stays on screen, nothing changes.
            if (EnemyProcessingWindow.EnemyCenterIsOnScreen(place, camera))
            {
                return;
            }
            // Sends the member back to the spawn pixel, hidden, in WaitForFormation. A reset
            // leader has to see the whole formation waiting again before it can trigger.
            place.Presence = place.Presence.With(EnemyPresence.Hidden);
            state.Action = NorfairPipeBugAction.WaitForFormation;
            place.Position = place.Position.WithWhole(state.SpawnPosition);
        }

        private void CheckNorfairPipeBugFormationCompletedBy(RoomEnemyPlace place)
        {
            // Only formations whose last member is the place now spawning are checked. Every other
            // member place must either already hold a Norfair entity or hold no room occupant, or
            // the spawn throws naming that place's ordinal.
            foreach (NorfairPipeBugFormation formation in _formations.Values)
            {
                if (ReferenceEquals(formation.Members[^1].Place, place))
                {
                    foreach (NorfairPipeBugMember member in formation.Members)
                    {
                        if (!ReferenceEquals(member.Place, place)
                            && member.Place.Entity is not NorfairPipeBugEntity
                            && member.Place.Occupant is RoomEnemyOccupant occupant)
                        {
                            throw new InvalidDataException(
                                $"Norfair Pipe Bug formation place {member.Place.Ordinal} holds {occupant.DefinitionId}, " +
                                $"not a {EnemyDefinitionId.Gamet}.");
                        }
                    }
                }
            }
        }

        private static void RunYellowPipeBugWaiting(
            YellowPipeBugSpawnSettings yellowPipeBugSpawnSettings,
            RoomEnemyPlace place,
            YellowPipeBugState state,
            SamusState samus)
        {
            // Samus's horizontal offset from the bug, negative when she is to its left.
            int horizontalSeparation = samus.Position.X.Whole - place.Position.X.Whole;
            // Samus must be on the side the bug faces. Facing left that means 1 to
            // `YellowTriggerDistance` pixels to the left; facing right, 0 to one less than that
            // distance to the right. For example, facing left at X 400 with Samus at 350 gives
            // -50.
            bool yOffsetIsInRange = yellowPipeBugSpawnSettings.Facing == HorizontalDirection.Left
                ? horizontalSeparation < 0 && horizontalSeparation >= -PipeBugDefinitions.YellowTriggerDistance
                : horizontalSeparation >= 0 && horizontalSeparation < PipeBugDefinitions.YellowTriggerDistance;
            // Samus must also be within 48 pixels vertically, above or below.
            if (!yOffsetIsInRange || Math.Abs(place.Position.Y.Whole - samus.Position.Y.Whole) >= 48)
            {
                return;
            }
            // The bug becomes visible at once, but it only starts moving after the emergence
            // countdown.
            place.Presence = place.Presence.Without(EnemyPresence.Hidden);
            state.EmergenceDelay = UpdateCountdown.For(PipeBugDefinitions.YellowEmergenceDelay);
            state.Action = YellowPipeBugAction.EmergenceDelay;
        }

        private static void RunYellowPipeBugDelay(
            YellowPipeBugSpawnSettings yellowPipeBugSpawnSettings,
            RoomEnemyPlace place,
            YellowPipeBugState state)
        {
            // Steps the countdown by one. It stays in EmergenceDelay until the step that ends the
            // countdown.
            if (!state.EmergenceDelay.StepEnds())
            {
                return;
            }
            place.AnimationClock.Restart();
            state.Playback = new AnimationPlayback<PipeBugSegment>(
                PipeBugAnimations.StartingWith(
                    YellowPipeBugFacing(yellowPipeBugSpawnSettings) == HorizontalDirection.Left
                        ? PipeBugSegment.GeegaFlyingLeft
                        : PipeBugSegment.GeegaFlyingRight),
                AnimationPlace.StartOfAnimation);
            state.Action = YellowPipeBugAction.Fly;
        }

        /// <summary>
        /// Moves first and checks for off-screen afterwards, so a reset frame still applies one
        /// step of motion before the bug snaps back to spawn.
        /// </summary>
        private static void RunYellowPipeBugStraightFlight(
            YellowPipeBugSpawnSettings yellowPipeBugSpawnSettings,
            RoomEnemyPlace place,
            YellowPipeBugState state,
            SamusState samus,
            Position16<RoomPixels> camera,
            HorizontalDirection direction)
        {
            AddYellowPipeBugHorizontalVelocity(yellowPipeBugSpawnSettings, place, direction);
            if (ResetYellowPipeBugIfOffScreen(yellowPipeBugSpawnSettings, place, state, camera))
            {
                return;
            }
            // After an arc, the bug flies straight with no further arcs until it leaves the
            // screen.
            if (state.Action == YellowPipeBugAction.FlyAfterArc)
            {
                return;
            }
            // The distance to Samus measured ahead of the bug. It is negative once she is behind,
            // which is also below 48.
            int horizontalDistance = direction == HorizontalDirection.Left
                ? place.Position.X.Whole - samus.Position.X.Whole
                : samus.Position.X.Whole - place.Position.X.Whole;
            if (horizontalDistance >= 48)
            {
                return;
            }
            // An arc starts when Samus is less than 48 pixels ahead. The curve place begins at
            // `YellowArcStart` and is counted down while dipping.
            state.Action = YellowPipeBugAction.ArcDipping;
            state.ArcCurvePlace = PipeBugDefinitions.YellowArcStart;
            state.Playback = StartPipeBugAnimation(
                place,
                direction == HorizontalDirection.Left ? PipeBugSegment.GeegaArcingLeft : PipeBugSegment.GeegaArcingRight);
        }

        private static void RunYellowPipeBugArcDip(
            YellowPipeBugSpawnSettings yellowPipeBugSpawnSettings,
            RoomEnemyPlace place,
            YellowPipeBugState state,
            Position16<RoomPixels> camera,
            HorizontalDirection direction)
        {
            // Unlike straight flight, the arc steps check for off-screen before moving. On a reset
            // frame the bug stays exactly at spawn.
            if (ResetYellowPipeBugIfOffScreen(yellowPipeBugSpawnSettings, place, state, camera))
            {
                return;
            }
            AddYellowPipeBugHorizontalVelocity(yellowPipeBugSpawnSettings, place, direction);
            // Reaching the curve's start switches to climbing, with no vertical move on that
            // frame.
            if (state.ArcCurvePlace == QuadraticSpeedCurvePlace.Start)
            {
                state.Action = YellowPipeBugAction.ArcClimbing;
                return;
            }
            // Steps the curve place down one mark, then moves down by that place's speed.
            state.ArcCurvePlace -= QuadraticSpeedCurvePlace.OneMark;
            AddPipeBugDisplacement(place, Axis.Vertical, state.ArcCurvePlace.Speed.Toward(VerticalDirection.Down));
        }

        private static void RunYellowPipeBugArcClimb(
            YellowPipeBugSpawnSettings yellowPipeBugSpawnSettings,
            RoomEnemyPlace place,
            YellowPipeBugState state,
            Position16<RoomPixels> camera,
            HorizontalDirection direction)
        {
            if (ResetYellowPipeBugIfOffScreen(yellowPipeBugSpawnSettings, place, state, camera))
            {
                return;
            }
            AddYellowPipeBugHorizontalVelocity(yellowPipeBugSpawnSettings, place, direction);
            // The climb walks the curve back up one mark per frame, moving up by each place's
            // speed.
            state.ArcCurvePlace += QuadraticSpeedCurvePlace.OneMark;
            AddPipeBugDisplacement(place, Axis.Vertical, state.ArcCurvePlace.Speed.Toward(VerticalDirection.Up));
            // Facing left, the bug must be strictly above spawn Y; facing right, being level with
            // spawn Y is enough. Either way the bug then flies straight on.
            bool returnedToSpawnHeight = direction == HorizontalDirection.Left
                ? place.Position.Y.Whole < state.SpawnPosition.Y
                : state.SpawnPosition.Y >= place.Position.Y.Whole;
            if (returnedToSpawnHeight)
            {
                state.Action = YellowPipeBugAction.FlyAfterArc;
                state.Playback = StartPipeBugAnimation(
                    place,
                    direction == HorizontalDirection.Left ? PipeBugSegment.GeegaFlyingLeft : PipeBugSegment.GeegaFlyingRight);
            }
        }

        // Once its centre leaves the screen, the yellow bug returns to its spawn position, hides and
        // waits for Samus again, including during the outbound and arc paths.
        private static bool ResetYellowPipeBugIfOffScreen(
            YellowPipeBugSpawnSettings yellowPipeBugSpawnSettings,
            RoomEnemyPlace place,
            YellowPipeBugState state,
            Position16<RoomPixels> camera)
        {
            if (EnemyProcessingWindow.EnemyCenterIsOnScreen(place, camera))
            {
                return false;
            }
            // Rebuilds the position from whole spawn pixels, so any fractions gathered in flight
            // are dropped.
            place.Position = FixedPosition<RoomPixels>.FromWhole(state.SpawnPosition);
            state.Action = YellowPipeBugAction.WaitForSamus;
            state.Playback = EnemyAnimationPlayback.Start(place, PipeBugAnimations.StartingWith(yellowPipeBugSpawnSettings.Facing == HorizontalDirection.Left ? PipeBugSegment.GeegaFlyingLeft : PipeBugSegment.GeegaFlyingRight));
            place.Presence = place.Presence.With(EnemyPresence.Hidden);
            // True tells the caller a reset happened, so it skips the rest of that frame's flight
            // logic.
            return true;
        }

        private static HorizontalDirection YellowPipeBugFacing(YellowPipeBugSpawnSettings yellowPipeBugSpawnSettings)
        {
            return yellowPipeBugSpawnSettings.Facing;
        }

        /// <summary>
        /// Steps X by the settings speed toward the given side. The arc steps call this every
        /// frame, so the arc keeps its forward motion.
        /// </summary>
        private static void AddYellowPipeBugHorizontalVelocity(
            YellowPipeBugSpawnSettings yellowPipeBugSpawnSettings,
            RoomEnemyPlace place,
            HorizontalDirection direction)
        {
            var velocity = yellowPipeBugSpawnSettings.Speed;
            place.Position = place.Position.AdvanceX(velocity.Toward(direction));
        }

        /// <summary>
        /// Used for constant per-frame speeds on either axis: rising, staggering and Norfair
        /// flight.
        /// </summary>
        private static void AddPipeBugLinearVelocity(
            RoomEnemyPlace place,
            Axis axis,
            SignedSixteenSixteen velocity)
        {
            place.Position = axis == Axis.Horizontal
                ? place.Position.AdvanceX(velocity)
                : place.Position.AdvanceY(velocity);
        }

        /// <summary>
        /// Used for the arc's curve-driven vertical steps, applied through the coordinate's own
        /// `MovedBy`.
        /// </summary>
        private static void AddPipeBugDisplacement(
            RoomEnemyPlace place,
            Axis axis,
            SignedSixteenSixteen displacement)
        {
            if (axis == Axis.Horizontal)
            {
                place.Position = place.Position.WithX(place.Position.X.MovedBy(displacement));
            }
            else
            {
                place.Position = place.Position.WithY(place.Position.Y.MovedBy(displacement));
            }
        }

        internal static AnimationPlayback<PipeBugSegment> StartPipeBugAnimation(RoomEnemyPlace place, PipeBugSegment segment)
        {
            return EnemyAnimationPlayback.Start(place, PipeBugAnimations.StartingWith(segment));
        }

        internal static void AdvanceBrinstarPipeBugTypedAnimation(
            RoomEnemyPlace place,
            BrinstarPipeBugState brinstarPipeBugState)
        {
            // The getter and setter let the shared helper read and write `Playback` on this
            // species' state type.
            EnemyAnimationPlayback.AdvanceSilently(
                place,
                brinstarPipeBugState,
                PipeBugAnimations.Segments,
                state => state.Playback,
                (state, playback) => state.Playback = playback);
        }

        internal static void AdvanceNorfairPipeBugTypedAnimation(
            RoomEnemyPlace place,
            NorfairPipeBugState norfairPipeBugState)
        {
            EnemyAnimationPlayback.AdvanceSilently(
                place,
                norfairPipeBugState,
                PipeBugAnimations.Segments,
                state => state.Playback,
                (state, playback) => state.Playback = playback);
        }

        internal static void AdvanceYellowPipeBugTypedAnimation(
            RoomEnemyPlace place,
            YellowPipeBugState yellowPipeBugState)
        {
            EnemyAnimationPlayback.AdvanceSilently(
                place,
                yellowPipeBugState,
                PipeBugAnimations.Segments,
                state => state.Playback,
                (state, playback) => state.Playback = playback);
        }

        internal static void RunBrinstarPipeBugMainAi(
            BrinstarPipeBugSpawnSettings brinstarPipeBugSpawnSettings,
            RoomEnemyPlace place,
            BrinstarPipeBugState brinstarPipeBugState,
            IEnemyAiFrame frame)
        {
            // Takes Samus and the camera out of the frame and runs one Brinstar step.
            RunBrinstarPipeBug(brinstarPipeBugSpawnSettings, place, brinstarPipeBugState, frame.Samus, frame.Camera);
        }

        internal static void RunNorfairPipeBugMainAi(
            NorfairPipeBugSpawnSettings norfairPipeBugSpawnSettings,
            RoomEnemyPlace place,
            NorfairPipeBugState norfairPipeBugState,
            IEnemyAiFrame frame)
        {
            RunNorfairPipeBug(norfairPipeBugSpawnSettings, place, norfairPipeBugState, frame.Samus, frame.Camera);
        }

        /// <summary>
        /// The leader entry point also receives the formation, which only the leader's waiting
        /// steps use.
        /// </summary>
        internal static void RunNorfairPipeBugLeaderMainAi(
            NorfairPipeBugLeaderSpawnSettings settings,
            NorfairPipeBugFormation formation,
            RoomEnemyPlace place,
            NorfairPipeBugState state,
            IEnemyAiFrame frame)
        {
            RunNorfairPipeBugLeader(settings, formation, place, state, frame.Samus, frame.Camera);
        }

        internal static void RunYellowPipeBugMainAi(
            YellowPipeBugSpawnSettings yellowPipeBugSpawnSettings,
            RoomEnemyPlace place,
            YellowPipeBugState yellowPipeBugState,
            IEnemyAiFrame frame)
        {
            RunYellowPipeBug(yellowPipeBugSpawnSettings, place, yellowPipeBugState, frame.Samus, frame.Camera);
        }

    /// <summary>
    /// Built once on first access. WaitUntilOnScreen only checks the processing window.
    /// RespawnDelay steps its countdown and then returns to WaitForSamus while the bug is still
    /// hidden, so it stays hidden until the next emergence.
    /// </summary>
    private static IdentityTable<BrinstarPipeBugAction, Action<BrinstarPipeBugSpawnSettings, RoomEnemyPlace, BrinstarPipeBugState, SamusState, Position16<RoomPixels>>> BrinstarPipeBugActions => field ??= new(new Dictionary<BrinstarPipeBugAction, Action<BrinstarPipeBugSpawnSettings, RoomEnemyPlace, BrinstarPipeBugState, SamusState, Position16<RoomPixels>>>
    {
        [BrinstarPipeBugAction.WaitUntilOnScreen] = (_, place, state, _, camera) =>
        {
            if (EnemyProcessingWindow.IsWithinProcessingWindow(place, camera))
            {
                state.Action = BrinstarPipeBugAction.WaitForSamus;
            }
        },
        [BrinstarPipeBugAction.WaitForSamus] = (settings, place, state, samus,
            _) => RunBrinstarPipeBugWaiting(settings, place, state, samus),
        [BrinstarPipeBugAction.Emerge] = (settings, place, state, samus, _) =>
            RunBrinstarPipeBugEmergence(settings, place, state, samus),
        [BrinstarPipeBugAction.FlyHorizontally] = (settings, place, state, _, camera) =>
            RunBrinstarPipeBugFlight(settings, place, state, camera.X),
        [BrinstarPipeBugAction.RespawnDelay] = (_, place, state, _, _) =>
            { if (state.RespawnDelay.StepEnds()) state.Action = BrinstarPipeBugAction.WaitForSamus; },
    });
    /// <summary>
    /// Fly and FlyAfterArc share one handler, which tells them apart by reading `state.Action`.
    /// Every handler moves the bug toward the facing given in its settings.
    /// </summary>
    private static IdentityTable<YellowPipeBugAction, Action<YellowPipeBugSpawnSettings, RoomEnemyPlace, YellowPipeBugState, SamusState, Position16<RoomPixels>>> YellowPipeBugActions => field ??= new(new Dictionary<YellowPipeBugAction, Action<YellowPipeBugSpawnSettings, RoomEnemyPlace, YellowPipeBugState, SamusState, Position16<RoomPixels>>>
    {
        [YellowPipeBugAction.WaitForSamus] = (settings, place, state, samus,
            _) => RunYellowPipeBugWaiting(settings, place, state, samus),
        [YellowPipeBugAction.EmergenceDelay] = (settings, place, state, _, _) =>
            RunYellowPipeBugDelay(settings, place, state),
        [YellowPipeBugAction.Fly] = (settings, place, state, samus, camera) =>
            RunYellowPipeBugStraightFlight(settings, place, state, samus, camera, YellowPipeBugFacing(settings)),
        [YellowPipeBugAction.FlyAfterArc] = (settings, place, state, samus, camera) =>
            RunYellowPipeBugStraightFlight(settings, place, state, samus, camera, YellowPipeBugFacing(settings)),
        [YellowPipeBugAction.ArcDipping] = (settings, place, state, _,
                camera) => RunYellowPipeBugArcDip(settings, place, state, camera, YellowPipeBugFacing(settings)),
        [YellowPipeBugAction.ArcClimbing] = (settings, place, state, _,
                camera) => RunYellowPipeBugArcClimb(settings, place, state, camera, YellowPipeBugFacing(settings)),
    });
}
