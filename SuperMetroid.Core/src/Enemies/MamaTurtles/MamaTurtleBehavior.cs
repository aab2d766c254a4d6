/*
 * Drives a sleeping-shell enemy and the smaller crawlers that ride on it: each frame a state table
 * picks a handler from the current action, and animation cues fed back through the playback
 * helpers move the state into the next action. CreateMama builds the mama entity and a family of
 * member places, then offers a factory so each baby spawned afterwards is created with that
 * family. Babies read the mama's shared state to follow her shell outline and wake her when hit.
 * Touch, shot and bomb reactions enter through the internal React and Reaction members; the
 * handler and cue tables are built lazily and reused.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

// Reacts to touch and runs both species' per-frame behavior.
internal sealed partial class MamaTurtleBehavior : IEnemySpecies, IEnemyEntityFactory, IStateGraphNode
{
    /// <summary>
    /// Stores the factory offer so babies spawned later join the family built in CreateMama.
    /// </summary>
    private readonly EnemyPartOffers _partOffers;
    /// <summary>
    /// Terrain moves return true when the move is blocked; every handler below branches on that.
    /// </summary>
    private readonly EnemyTerrain _terrain;
    private readonly RoomEarthquake _earthquake;
    private readonly EnemyPlaces _places;
    private readonly EnemyCollision _collision;
    private readonly EnemyAudioQueue _audio;

    internal MamaTurtleBehavior(
        EnemyTerrain terrain,
        RoomEarthquake earthquake,
        EnemyPlaces places,
        EnemyCollision collision,
        EnemyAudioQueue audio,
        EnemyPartOffers partOffers
    )
    {
        _partOffers = partOffers;
        _audio = audio;
        _terrain = terrain;
        _earthquake = earthquake;
        _places = places;
        _collision = collision;
    }

    /// <summary>
    /// The two cases are static and cannot reach this instance, so ApplyMamaTurtleCueContext
    /// carries the owner along with the state. A rise cue starts the rise toward its direction and
    /// switches playback to the Spinning segment. A signal cue runs the handler in
    /// MamaTurtleSignals and returns null, so playback gets no new segment.
    /// </summary>
    private static MamaTurtleCueCases<ApplyMamaTurtleCueContext, MamaTurtleSegment?>
        ApplyMamaTurtleCueCases
    { get; } =
        new(
            (rise, context) =>
            {
                StartMamaTurtleRisingToHover(context.State, rise.Direction);
                return MamaTurtleSegment.Spinning;
            },
            (signal, context) =>
            {
                context.Owner.MamaTurtleSignals[signal.Kind](context.State);
                return null;
            }
        );

    /// <summary>
    /// Only the mama is spawned directly; the baby id is just joined here, and babies are built by
    /// the factory that CreateMama offers for each mama.
    /// </summary>
    public void OfferCreations(EnemySpeciesRegistrar registrar)
    {
        Ensure.NotNull(registrar).Spawns<EnemySpawnSettings>([EnemyDefinitionId.MamaTurtle], CreateMama);
        registrar.Joins([EnemyDefinitionId.BabyTurtle]);
    }

    /// <summary>
    /// The family has to exist before the offer, because every baby created through it holds this
    /// same family and mama state. The member listing is taken from the place list by the mama and
    /// baby definition ids.
    /// </summary>
    private EnemyOccupant CreateMama(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common
    )
    {
        var entity = new MamaTurtleEntity(this, occupant, place, common);
        var family = new MamaTurtleFamily(
            place,
            entity.State,
            EnemyCompositeListing.Members(
                _places,
                place,
                MamaTurtlePartListingDefinitions.Listing,
                EnemyDefinitionId.MamaTurtle,
                EnemyDefinitionId.BabyTurtle
            )
        );
        _partOffers.Offer<BabyTurtleSpawnSettings>(
            EnemyDefinitionId.BabyTurtle,
            new FamilyJoining(this, family).CreateBaby
        );
        return EnemyOccupant.Running(entity);
    }

    /// <summary>
    /// Returns the segment the animation should jump to, or null to give no continuation.
    /// </summary>
    private MamaTurtleSegment? ApplyMamaTurtleCue(
        MamaTurtleEnemyState mamaTurtleEnemyState,
        MamaTurtleCue cue
    )
    {
        return cue.Match(ApplyMamaTurtleCueCases, new(mamaTurtleEnemyState, this));
    }

    /// <summary>
    /// Built on first use by MamaTurtleSignals and then reused for this instance.
    /// </summary>
    private IdentityTable<MamaTurtleCueKind, Action<MamaTurtleEnemyState>> _mamaTurtleSignals;

    private IdentityTable<MamaTurtleCueKind, Action<MamaTurtleEnemyState>> MamaTurtleSignals
    {
        // An EnterShell signal only sets the action; RunMamaTurtleEnteringShell then picks the
        // segment on the next main update. A spin sound signal queues a sound and leaves the state
        // alone.
        get =>
            _mamaTurtleSignals ??= new IdentityTable<
                MamaTurtleCueKind,
                Action<MamaTurtleEnemyState>
            >(
                new Dictionary<MamaTurtleCueKind, Action<MamaTurtleEnemyState>>
                {
                    [MamaTurtleCueKind.EnterShell] = StartMamaTurtleEnteringShell,
                    [MamaTurtleCueKind.PlaySpinningSound] = _ =>
                        _audio.QueueEnemySound(
                            EnemySoundEffectDefinitions.MamaTurtleSpinSound,
                            SoundRequestPriority.Normal
                        ),
                }
            );
    }

    /// <summary>
    /// Dispatches on the cue kind; each handler returns a segment to switch to, or null to give no
    /// continuation.
    /// </summary>
    private BabyTurtleSegment? ApplyBabyTurtleCue(
        RoomEnemyPlace place,
        BabyTurtleEnemyState babyTurtleEnemyState,
        BabyTurtleCue cue,
        SamusState samus,
        RoomLevelData level
    )
    {
        return BabyTurtleCues[cue.Kind](place, babyTurtleEnemyState, samus, level);
    }

    /// <summary>
    /// Built on first use by BabyTurtleCues and then reused for this instance.
    /// </summary>
    private IdentityTable<
        BabyTurtleCueKind,
        Func<RoomEnemyPlace, BabyTurtleEnemyState, SamusState, RoomLevelData, BabyTurtleSegment?>
    > _babyTurtleCues;

    private IdentityTable<
        BabyTurtleCueKind,
        Func<RoomEnemyPlace, BabyTurtleEnemyState, SamusState, RoomLevelData, BabyTurtleSegment?>
    > BabyTurtleCues
    {
        // Crawl cues run the crawl step and keep the current segment; loop and shell cues return
        // the next segment.
        get =>
            _babyTurtleCues ??= new IdentityTable<
                BabyTurtleCueKind,
                Func<
                    RoomEnemyPlace,
                    BabyTurtleEnemyState,
                    SamusState,
                    RoomLevelData,
                    BabyTurtleSegment?
                >
            >(
                new Dictionary<
                    BabyTurtleCueKind,
                    Func<
                        RoomEnemyPlace,
                        BabyTurtleEnemyState,
                        SamusState,
                        RoomLevelData,
                        BabyTurtleSegment?
                    >
                >
                {
                    [BabyTurtleCueKind.Crawl] = (place, state, samus, level) =>
                    {
                        ProcessBabyTurtleCrawlAnimation(place, state, samus, level);
                        return null;
                    },
                    [BabyTurtleCueKind.LoopOrTurnAround] = (place, state, _, _) =>
                        SelectBabyTurtleCrawlLoop(place, state),
                    [BabyTurtleCueKind.LeaveShell] = (place, _, samus, _) =>
                        SelectBabyTurtleLeaveShell(place, samus),
                    [BabyTurtleCueKind.LeftShell] = (place, state, samus, _) =>
                        FinishBabyTurtleLeavingShell(place, state, samus),
                    [BabyTurtleCueKind.SetSpinningStoppable] = (_, state, _, _) =>
                    {
                        // SpinningStoppable lets the next main update stop the spin once Samus
                        // stands on the baby; until then the spin keeps moving.
                        state.Action = BabyTurtleAction.SpinningStoppable;
                        return null;
                    },
                    [BabyTurtleCueKind.PlaySpinningSound] = (_, _, _, _) =>
                    {
                        _audio.QueueEnemySound(
                            EnemySoundEffectDefinitions.MamaTurtleSpinSound,
                            SoundRequestPriority.Normal
                        );
                        return null;
                    },
                }
            );
    }

    /// <summary>
    /// The mama starts as Placed, so the first main update turns it into Asleep. Setting the Y
    /// radius to zero gives her no vertical extent until RunMamaTurtleAsleep works it out from
    /// Samus's distance.
    /// </summary>
    internal static MamaTurtleEnemyState InitializeMamaTurtle(RoomEnemyPlace place)
    {
        MamaTurtleEnemyState mamaTurtleEnemyState = new(MamaTurtleAction.Placed);
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        place.Frame = EnemyFrameId.PointAtOrigin;
        place.AnimationClock.Restart();
        place.Radius = place.Radius.WithY(0);
        mamaTurtleEnemyState.Playback = new AnimationPlayback<MamaTurtleSegment>(
            MamaTurtleAnimations.StartingWith(MamaTurtleSegment.Asleep),
            AnimationPlace.StartOfAnimation
        );
        return mamaTurtleEnemyState;
    }

    /// <summary>
    /// SpawnTopCenter stores the spawn X and the top edge (Y minus the Y radius). The crawl loop
    /// turns around at 48 pixels from that X, and each crawl step puts the baby back on that Y
    /// before it follows the shell.
    /// </summary>
    internal static BabyTurtleEnemyState InitializeBabyTurtle(
        BabyTurtleSpawnSettings babyTurtleSpawnSettings,
        RoomEnemyPlace place,
        MamaTurtleFamily family
    )
    {
        BabyTurtleEnemyState babyTurtleEnemyState = new(
            BabyTurtleAction.CrawlingNotCarryingSamus,
            family
        );
        Position16<RoomPixels> spawnTopCenter = new(
            place.Position.X.Whole,
            place.Position.Y.Whole - place.Radius.Y
        );
        babyTurtleEnemyState.SpawnTopCenter = spawnTopCenter;
        babyTurtleEnemyState.Heading = babyTurtleSpawnSettings.Heading;
        babyTurtleEnemyState.HorizontalSpeed = 1;
        babyTurtleEnemyState.Playback = EnemyAnimationPlayback.Start(
            place,
            BabyTurtleAnimations.StartingWith(BabyCrawl(babyTurtleEnemyState.Heading))
        );
        // Runs after the state is built so the last baby of the family can check the others.
        CheckMamaTurtleFamilyCompletedBy(place, family);
        return babyTurtleEnemyState;
    }

    /// <summary>
    /// Checks the family only when the given baby is the last entry in the babies list, so the
    /// whole listing is tested once. Every earlier member that has an occupant must already hold a
    /// BabyTurtleEntity, or loading stops with InvalidDataException. Places with no occupant are
    /// skipped.
    /// </summary>
    private static void CheckMamaTurtleFamilyCompletedBy(
        RoomEnemyPlace baby,
        MamaTurtleFamily family
    )
    {
        var mama = family.Mama;
        var babies = family.Babies;
        if (!ReferenceEquals(babies[^1], baby))
        {
            return;
        }
        foreach (RoomEnemyPlace member in babies)
        {
            if (
                !ReferenceEquals(member, baby)
                && member.Entity is not BabyTurtleEntity
                && member.Occupant is { } occupant
            )
            {
                throw new InvalidDataException(
                    $"Mama Turtle place {mama.Ordinal} expected Baby Turtle in following "
                        + $"place {member.Ordinal}, found {occupant.DefinitionId}."
                );
            }
        }
    }

    /// <summary>
    /// Built on first use by RunMamaTurtleMainForMamaTurtleAction and then reused; one handler per
    /// MamaTurtleAction.
    /// </summary>
    private IdentityTable<
        MamaTurtleAction,
        Action<
            RoomEnemyOccupant,
            RoomEnemyPlace,
            MamaTurtleEnemyState,
            SamusState,
            PseudoScrewCharge,
            RoomLevelData,
            int
        >
    > _runMamaTurtleMainForMamaTurtleAction;

    /// <summary>
    /// Placed and PlacedAndWoken each last a single update before becoming Asleep or Woken. Idle
    /// does nothing here: animation cues move the action on from it. The rising, hovering, peak and
    /// falling handlers each start by resolving the expanded damage box.
    /// </summary>
    private IdentityTable<
        MamaTurtleAction,
        Action<
            RoomEnemyOccupant,
            RoomEnemyPlace,
            MamaTurtleEnemyState,
            SamusState,
            PseudoScrewCharge,
            RoomLevelData,
            int
        >
    > RunMamaTurtleMainForMamaTurtleAction =>
        _runMamaTurtleMainForMamaTurtleAction ??= new IdentityTable<
            MamaTurtleAction,
            Action<
                RoomEnemyOccupant,
                RoomEnemyPlace,
                MamaTurtleEnemyState,
                SamusState,
                PseudoScrewCharge,
                RoomLevelData,
                int
            >
        >(
            new Dictionary<
                MamaTurtleAction,
                Action<
                    RoomEnemyOccupant,
                    RoomEnemyPlace,
                    MamaTurtleEnemyState,
                    SamusState,
                    PseudoScrewCharge,
                    RoomLevelData,
                    int
                >
            >
            {
                [MamaTurtleAction.Placed] = (
                    _,
                    place,
                    state,
                    samus,
                    pseudoScrew,
                    level,
                    frameCycle
                ) => state.Action = MamaTurtleAction.Asleep,
                [MamaTurtleAction.PlacedAndWoken] = (
                    _,
                    place,
                    state,
                    samus,
                    pseudoScrew,
                    level,
                    frameCycle
                ) => state.Action = MamaTurtleAction.Woken,
                [MamaTurtleAction.Idle] = (_, _, _, _, _, _, _) => { },
                [MamaTurtleAction.Asleep] = (_, place, _, samus, _, _, _) =>
                    RunMamaTurtleAsleep(place, samus),
                [MamaTurtleAction.Woken] = (_, place, state, samus, pseudoScrew, level, frameCycle) =>
                {
                    // Removing IgnoresSamus lets touches reach the mama again once she starts
                    // leaving the shell.
                    state.Action = MamaTurtleAction.LeavingShell;
                    place.Contact = place.Contact.Without(EnemyContact.IgnoresSamus);
                },
                [MamaTurtleAction.LeavingShell] = (
                    turtle,
                    _,
                    state,
                    samus,
                    pseudoScrew,
                    level,
                    frameCycle
                ) => RunMamaTurtleLeavingShell(turtle, state, samus, pseudoScrew, level, frameCycle),
                [MamaTurtleAction.EnteringShell] = (
                    _,
                    place,
                    state,
                    samus,
                    pseudoScrew,
                    level,
                    frameCycle
                ) => RunMamaTurtleEnteringShell(place, state, samus),
                [MamaTurtleAction.RisingToHover] = (
                    turtle,
                    _,
                    state,
                    samus,
                    pseudoScrew,
                    level,
                    frameCycle
                ) =>
                    RunMamaTurtleRisingToHover(turtle, state, samus, pseudoScrew, level),
                [MamaTurtleAction.Hovering] = (
                    turtle,
                    _,
                    state,
                    samus,
                    pseudoScrew,
                    level,
                    frameCycle
                ) =>
                    RunMamaTurtleHovering(turtle, state, samus, pseudoScrew, level),
                [MamaTurtleAction.RisingToPeak] = (
                    turtle,
                    _,
                    state,
                    samus,
                    pseudoScrew,
                    level,
                    frameCycle
                ) =>
                    RunMamaTurtleRisingToPeak(turtle, state, samus, pseudoScrew),
                [MamaTurtleAction.HoveringAtPeak] = (
                    turtle,
                    _,
                    state,
                    samus,
                    pseudoScrew,
                    level,
                    frameCycle
                ) =>
                    RunMamaTurtleHoveringAtPeak(turtle, state, samus, pseudoScrew),
                [MamaTurtleAction.Falling] = (
                    turtle,
                    _,
                    state,
                    samus,
                    pseudoScrew,
                    level,
                    frameCycle
                ) => RunMamaTurtleFalling(turtle, state, samus, pseudoScrew, level),
            }
        );

    /// <summary>
    /// Gets the place from the occupant and calls the handler for the current action, passing along
    /// the frame cycle used by the cadence check.
    /// </summary>
    private void RunMamaTurtleMain(
        RoomEnemyOccupant turtle,
        MamaTurtleEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew,
        RoomLevelData level,
        int frameCycle
    )
    {
        RoomEnemyPlace place = turtle.Place;
        RunMamaTurtleMainForMamaTurtleAction[state.Action](
            turtle,
            place,
            state,
            samus,
            pseudoScrew,
            level,
            frameCycle
        );
    }

    // This turtle's radius drops to zero until Samus gets within the distance her shell still
    // reaches, growing back out from there and making her solid to Samus, who then gets carried
    // with her shell's surface.
    internal static void RunMamaTurtleAsleep(RoomEnemyPlace mama, SamusState samus)
    {
        // Resetting the radius every update means the shell only has height while Samus is in
        // range.
        mama.Radius = mama.Radius.WithY(0);
        if (!MamaTurtleShell.TryGetSurface(mama.Position.X.Whole - samus.Position.X.Whole, out int surfaceYRadius))
        {
            return;
        }
        // The Y radius is the negated surface value, so top = Y minus Radius.Y works out to Y plus
        // the surface value. For example, with Y 300 and a surface value of 5 the top is 305.
        mama.Radius = mama.Radius.WithY(-surfaceYRadius);
        mama.Contact = mama.Contact.With(EnemyContact.SolidToSamus);
        if (!EnemyCollision.IsSamusStandingOn(mama, samus))
        {
            return;
        }
        int top = mama.Position.Y.Whole - mama.Radius.Y;
        // If Samus's bottom is 3 below the top, delta is 3 and she is shifted up 3 to sit on the
        // shell. A negative delta means she is above the top, so she is never pulled down.
        int delta = samus.Kinematics.BottomBoundary - top;
        if (delta < 0)
        {
            return;
        }
        samus.Kinematics.ExtraDisplacement -= new Offset16<RoomPixels>(0, delta);
    }

    /// <summary>
    /// Contact is resolved on every update, but the rise and sidestep only run when the cadence
    /// marks this frame cycle as due.
    /// </summary>
    private void RunMamaTurtleLeavingShell(
        RoomEnemyOccupant turtle,
        MamaTurtleEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew,
        RoomLevelData level,
        int frameCycle
    )
    {
        RoomEnemyPlace mama = turtle.Place;
        ResolveMamaTurtleExpandedContact(turtle, samus, pseudoScrew);
        if (!MamaTurtleCadenceDefinitions.LeavingShellStep.IsDue(frameCycle))
        {
            return;
        }
        // Samus is shifted before the mama moves, so a rider keeps pace with the rise.
        if (EnemyCollision.IsSamusStandingOn(mama, samus))
        {
            samus.Kinematics.ExtraDisplacement -= MamaTurtleMotionDefinitions.LeavingShellRiderShift;
        }
        // Each due step raises the mama 1 pixel, sets a fixed 16-pixel Y radius and nudges X 1
        // pixel left or right, by the cadence rule for the current Y.
        mama.Position = mama.Position.WithWholeY(mama.Position.Y.Whole - 1);
        mama.Radius = mama.Radius.WithY(16);
        mama.Position = mama.Position.WithWholeX(
            MamaTurtleCadenceDefinitions.LeavingShellSidestepsLeftAt(mama.Position.Y.Whole)
                ? mama.Position.X.Whole - 1
                : mama.Position.X.Whole + 1
        );
        // A blocked 1-pixel terrain move returns and leaves the action unchanged, so the next due
        // step tries again. An unblocked move starts the leave-shell-left segment and idles until
        // its cues arrive.
        if (
            _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(
                level,
                mama,
                SignedSixteenSixteen.FromWholePixels(1)
            )
        )
        {
            return;
        }
        StartTurtleAnimation(mama, state, MamaTurtleSegment.LeaveShellLeft);
        state.Action = MamaTurtleAction.Idle;
    }

    /// <summary>
    /// Picks the right-hand segment when the mama is at or right of Samus, then idles so cues drive
    /// what follows.
    /// </summary>
    private static void RunMamaTurtleEnteringShell(
        RoomEnemyPlace mama,
        MamaTurtleEnemyState state,
        SamusState samus
    )
    {
        StartTurtleAnimation(
            mama,
            state,
            mama.Position.X.Whole >= samus.Position.X.Whole
                ? MamaTurtleSegment.EnterShellRight
                : MamaTurtleSegment.EnterShellLeft
        );
        state.Action = MamaTurtleAction.Idle;
    }

    private void RunMamaTurtleRisingToHover(
        RoomEnemyOccupant turtle,
        MamaTurtleEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew,
        RoomLevelData level
    )
    {
        RoomEnemyPlace mama = turtle.Place;
        ResolveMamaTurtleExpandedContact(turtle, samus, pseudoScrew);
        // A blocked 1-pixel upward move ends this update early: the rider is not lifted and the
        // timer does not count.
        if (_terrain.MoveEnemyVertically(level, mama, SignedSixteenSixteen.FromWholePixels(-1)))
        {
            return;
        }
        if (EnemyCollision.IsSamusStandingOn(mama, samus))
        {
            samus.Kinematics.ExtraDisplacement -= new Offset16<RoomPixels>(0, 1);
        }
        // The hover starts once the 16-step timer set by StartMamaTurtleRisingToHover runs out.
        // The acceleration then points toward Samus's side, and X velocity restarts from zero.
        if (!state.ActionTimer.StepEnds())
        {
            return;
        }
        state.XAcceleration = TowardDirection.Toward(
            MamaTurtleMotionDefinitions.HoverAcceleration,
            mama.Position.X.Whole < samus.Position.X.Whole
                ? HorizontalDirection.Right
                : HorizontalDirection.Left
        );
        state.Velocity = state.Velocity.WithX(SignedSixteenSixteen.Zero);
        state.Action = MamaTurtleAction.Hovering;
    }

    /// <summary>
    /// A blocked horizontal move counts as hitting a wall: the mama reverses, starts an earthquake
    /// and plays the wall sound, and skips the landing check and acceleration for that update.
    /// </summary>
    private void RunMamaTurtleHovering(
        RoomEnemyOccupant turtle,
        MamaTurtleEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew,
        RoomLevelData level
    )
    {
        RoomEnemyPlace mama = turtle.Place;
        ResolveMamaTurtleExpandedContact(turtle, samus, pseudoScrew);
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, mama, state.Velocity.X))
        {
            ReverseMamaTurtleAtWall(state);
            _earthquake.Start(MamaTurtleMotionDefinitions.WallQuake, MamaTurtleMotionDefinitions.WallQuakeDuration);
            _audio.QueueEnemySound(
                EnemySoundEffectDefinitions.MamaTurtleWallSound,
                SoundRequestPriority.Normal
            );
            return;
        }
        HandleSamusLandingOnMamaTurtle(mama, state, samus);
        AddAndClampMamaTurtleHorizontalAcceleration(state);
    }

    /// <summary>
    /// A rider switches the mama into RisingToPeak. Samus's extra X displacement minus the mama's X
    /// velocity becomes her new carry, and WithWholePixelsAtLeast holds its whole pixels at or
    /// above the negated LargestLeftwardCarry.
    /// </summary>
    private static void HandleSamusLandingOnMamaTurtle(
        RoomEnemyPlace mama,
        MamaTurtleEnemyState state,
        SamusState samus
    )
    {
        if (!EnemyCollision.IsSamusStandingOn(mama, samus))
        {
            return;
        }
        state.Action = MamaTurtleAction.RisingToPeak;
        SignedSixteenSixteen horizontalCarry =
            samus.Kinematics.ExtraDisplacement.X - state.Velocity.X;
        samus.Kinematics.ExtraDisplacement = samus.Kinematics.ExtraDisplacement.WithX(
            horizontalCarry.WithWholePixelsAtLeast(
                -MamaTurtleMotionDefinitions.LargestLeftwardCarry
            )
        );
    }

    /// <summary>
    /// Adds the acceleration to the velocity. Once the sum's whole pixels reach FastestHover in
    /// either direction, they are replaced by FastestHover signed like the velocity before the add.
    /// Otherwise the sum is kept as it is.
    /// </summary>
    internal static void AddAndClampMamaTurtleHorizontalAcceleration(
        MamaTurtleEnemyState state
    )
    {
        SignedSixteenSixteen horizontalVelocity = state.Velocity.X;
        SignedSixteenSixteen foldedVelocity =
            horizontalVelocity + state.XAcceleration;
        state.Velocity = state.Velocity.WithX(
            foldedVelocity.WholePixelsReachEitherWay(
                MamaTurtleMotionDefinitions.FastestHover
            )
                ? foldedVelocity.WithWholePixelsOf(
                    horizontalVelocity.Along(
                        MamaTurtleMotionDefinitions.FastestHover
                    )
                )
                : foldedVelocity
        );
    }

    /// <summary>
    /// Only the whole-pixel part is passed to the terrain move; the fraction stays in the stored
    /// velocity and keeps building up.
    /// </summary>
    private static SignedSixteenSixteen WholePixelFall(SignedSixteenSixteen fall)
    {
        return fall.WithoutFraction();
    }

    /// <summary>
    /// The velocity from before the reversal is saved first, because the acceleration reversal
    /// needs it after the velocity has been overwritten.
    /// </summary>
    internal static void ReverseMamaTurtleAtWall(MamaTurtleEnemyState state)
    {
        SignedSixteenSixteen signedVelocity = state.Velocity.X;
        state.Velocity = state.Velocity.WithX(
            MamaTurtleWallReversal.ReversedVelocity(signedVelocity)
        );
        state.XAcceleration = MamaTurtleWallReversal.ReversedAcceleration(
            state.XAcceleration,
            signedVelocity
        );
    }

    private void RunMamaTurtleRisingToPeak(
        RoomEnemyOccupant turtle,
        MamaTurtleEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew
    )
    {
        RoomEnemyPlace mama = turtle.Place;
        ResolveMamaTurtleExpandedContact(turtle, samus, pseudoScrew);
        // Above Y 488 the rise stops: a 30-step hover at the peak starts with vertical velocity
        // cleared.
        if (mama.Position.Y.Whole < 488)
        {
            state.ActionTimer = UpdateCountdown.For(30);
            state.Action = MamaTurtleAction.HoveringAtPeak;
            state.Velocity = state.Velocity.WithY(SignedSixteenSixteen.Zero);
            return;
        }
        // With a rider, the mama and Samus both go up 7 pixels directly, without a terrain check.
        // Without one, the mama drops from rest.
        if (EnemyCollision.IsSamusStandingOn(mama, samus))
        {
            mama.Position = mama.Position.WithWholeY(mama.Position.Y.Whole - 7);
            samus.Kinematics.ExtraDisplacement -= new Offset16<RoomPixels>(0, 7);
            return;
        }
        state.Action = MamaTurtleAction.Falling;
        state.Velocity = state.Velocity.WithY(SignedSixteenSixteen.Zero);
    }

    private void RunMamaTurtleHoveringAtPeak(
        RoomEnemyOccupant turtle,
        MamaTurtleEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew
    )
    {
        // The place is read and discarded; only contact and the timer matter while hovering at the
        // peak.
        _ = turtle.Place;
        ResolveMamaTurtleExpandedContact(turtle, samus, pseudoScrew);
        if (state.ActionTimer.StepEnds())
        {
            state.Action = MamaTurtleAction.Falling;
        }
    }

    private void RunMamaTurtleFalling(
        RoomEnemyOccupant turtle,
        MamaTurtleEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew,
        RoomLevelData level
    )
    {
        RoomEnemyPlace mama = turtle.Place;
        ResolveMamaTurtleExpandedContact(turtle, samus, pseudoScrew);
        // The check comes before the add, so the last acceleration can take the speed past
        // FastestFall; after that it stops growing.
        if (state.Velocity.Y < MamaTurtleMotionDefinitions.FastestFall)
        {
            state.Velocity = state.Velocity.WithY(
                state.Velocity.Y + MamaTurtleMotionDefinitions.FallAcceleration
            );
        }
        // A blocked vertical move is the landing. The leave-shell animation picks its side from the
        // sign of the horizontal velocity.
        if (!_terrain.MoveEnemyVertically(level, mama, WholePixelFall(state.Velocity.Y)))
        {
            return;
        }
        StartTurtleAnimation(
            mama,
            state,
            state.Velocity.X.IsNegative
                ? MamaTurtleSegment.LeaveShellRight
                : MamaTurtleSegment.LeaveShellLeft
        );
        state.Action = MamaTurtleAction.Idle;
    }

    private IdentityTable<
        BabyTurtleAction,
        Action<RoomEnemyPlace, BabyTurtleEnemyState, SamusState, RoomLevelData>
    > _runBabyTurtleMainForBabyTurtleAction;

    private IdentityTable<
        BabyTurtleAction,
        Action<RoomEnemyPlace, BabyTurtleEnemyState, SamusState, RoomLevelData>
    > RunBabyTurtleMainForBabyTurtleAction =>
        _runBabyTurtleMainForBabyTurtleAction ??= new IdentityTable<
            BabyTurtleAction,
            Action<RoomEnemyPlace, BabyTurtleEnemyState, SamusState, RoomLevelData>
        >(
            new Dictionary<
                BabyTurtleAction,
                Action<RoomEnemyPlace, BabyTurtleEnemyState, SamusState, RoomLevelData>
            >
            {
                [BabyTurtleAction.CrawlingNotCarryingSamus] = (baby, state, samus, level) =>
                {
                    // A rider makes the baby hide facing its heading. The 4-step timer starts the
                    // grace period used by the next action.
                    if (EnemyCollision.IsSamusStandingOn(baby, samus))
                    {
                        state.Action = BabyTurtleAction.HidingCarryingSamus;
                        state.NotCarryingSamusReactionTimer = UpdateCountdown.For(4);
                        StartTurtleAnimation(
                            baby,
                            state,
                            state.Heading == HorizontalDirection.Left
                                ? BabyTurtleSegment.HidingLeft
                                : BabyTurtleSegment.HidingRight
                        );
                    }
                },
                [BabyTurtleAction.HidingCarryingSamus] = (baby, state, samus, level) =>
                {
                    // While Samus stays on, the 4-step timer keeps restarting; it counts down only
                    // once she is off, and then a 60-step hiding wait begins.
                    if (EnemyCollision.IsSamusStandingOn(baby, samus))
                    {
                        state.NotCarryingSamusReactionTimer = UpdateCountdown.For(4);
                    }
                    else if (state.NotCarryingSamusReactionTimer.StepEnds())
                    {
                        state.Action = BabyTurtleAction.HidingNotCarryingSamus;
                        state.ActionTimer = UpdateCountdown.For(60);
                    }
                },
                [BabyTurtleAction.HidingNotCarryingSamus] = (baby, state, samus, level) =>
                {
                    // Stepping back on during the wait sets off an unstoppable spin. Its heading
                    // follows Samus's facing, and both speeds come from BabySpinVelocity.
                    if (EnemyCollision.IsSamusStandingOn(baby, samus))
                    {
                        state.Action = BabyTurtleAction.SpinningUnstoppable;
                        StartTurtleAnimation(baby, state, BabyTurtleSegment.Spinning);
                        state.Heading =
                            SamusPoseMetadata.ReadFacingDirection(samus)
                            == SamusFacingDirection.Right
                                ? HorizontalDirection.Right
                                : HorizontalDirection.Left;
                        state.HorizontalSpeed =
                            MamaTurtleMotionDefinitions.BabySpinVelocity.X;
                        state.SpinFallSpeed =
                            MamaTurtleMotionDefinitions.BabySpinVelocity.Y;
                    }
                    else if (state.ActionTimer.StepEnds())
                    {
                        StartBabyTurtleCrawlingAnimation(baby, state);
                        state.Action = BabyTurtleAction.CrawlingNotCarryingSamus;
                    }
                },
                [BabyTurtleAction.SpinningUnstoppable] = (baby, state, samus, level) =>
                    MoveSpinningBabyTurtle(baby, state, level),
                [BabyTurtleAction.SpinningStoppable] = (baby, state, samus, level) =>
                {
                    // Once the spin is stoppable, a rider ends it and the baby crawls again.
                    if (EnemyCollision.IsSamusStandingOn(baby, samus))
                    {
                        StartBabyTurtleCrawlingAnimation(baby, state);
                        state.Action = BabyTurtleAction.CrawlingNotCarryingSamus;
                    }
                    else
                    {
                        MoveSpinningBabyTurtle(baby, state, level);
                    }
                },
                [BabyTurtleAction.CrawlingCarryingSamus] = (baby, state, samus, level) =>
                {
                    // This action is set when the baby finishes leaving its shell with Samus on
                    // it. It lasts only while she stays.
                    if (!EnemyCollision.IsSamusStandingOn(baby, samus))
                    {
                        state.Action = BabyTurtleAction.CrawlingNotCarryingSamus;
                    }
                },
            }
        );

    /// <summary>
    /// Dispatches on the baby's action; the cue handlers above drive the crawl movement, and these
    /// handlers decide the action changes.
    /// </summary>
    private void RunBabyTurtleMain(
        RoomEnemyPlace baby,
        BabyTurtleEnemyState state,
        SamusState samus,
        RoomLevelData level
    )
    {
        RunBabyTurtleMainForBabyTurtleAction[state.Action](baby, state, samus, level);
    }

    /// <summary>
    /// Moves in whole pixels. A blocked horizontal move reverses the heading and skips the vertical
    /// move for that update.
    /// </summary>
    private void MoveSpinningBabyTurtle(
        RoomEnemyPlace baby,
        BabyTurtleEnemyState state,
        RoomLevelData level
    )
    {
        if (
            _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(
                level,
                baby,
                SignedSixteenSixteen.FromWholePixels(state.Velocity.X)
            )
        )
        {
            state.Heading = state.Heading.Reversed();
            return;
        }
        _terrain.MoveEnemyVertically(
            level,
            baby,
            SignedSixteenSixteen.FromWholePixels(state.Velocity.Y)
        );
    }

    /// <summary>
    /// Samus is carried by the baby's X velocity before the move. The baby is then put back at its
    /// spawn top Y, moved horizontally and, while the mama lies in her shell, moved down by the
    /// shell surface value at its new offset from her, or by 1 where there is no surface. For
    /// example, with a surface value of 6 it ends 6 below the spawn top if the move isn't blocked.
    /// </summary>
    private void ProcessBabyTurtleCrawlAnimation(
        RoomEnemyPlace baby,
        BabyTurtleEnemyState state,
        SamusState samus,
        RoomLevelData level
    )
    {
        bool samusStandingOnBaby = EnemyCollision.IsSamusStandingOn(baby, samus);
        if (samusStandingOnBaby)
        {
            samus.Kinematics.ExtraDisplacement +=
                new Offset16<RoomPixels>(
                    state.Velocity.X,
                    0
                );
        }
        int previousY = baby.Position.Y.Whole;
        baby.Position = baby.Position.WithWholeY(state.SpawnTopCenter.Y);
        _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(
            level,
            baby,
            SignedSixteenSixteen.FromWholePixels(state.Velocity.X)
        );
        RoomEnemyPlace mama = state.Family.Mama;
        // When the mama is not in her shell, the baby stays at spawn-top height and the rider gets
        // no vertical carry.
        if (!state.Family.State.LiesInShell)
        {
            return;
        }
        int extraVerticalMovement = MamaTurtleShell.TryGetSurface(
            mama.Position.X.Whole - baby.Position.X.Whole,
            out int surfaceYRadius
        )
            ? surfaceYRadius
            : 1;
        _terrain.MoveEnemyVertically(
            level,
            baby,
            SignedSixteenSixteen.FromWholePixels(extraVerticalMovement)
        );
        // The rider is moved by the same net change in Y, measured from the height before the
        // reset, so she stays on the baby.
        if (samusStandingOnBaby)
        {
            samus.Kinematics.ExtraDisplacement +=
                new Offset16<RoomPixels>(0, baby.Position.Y.Whole - previousY);
        }
    }

    /// <summary>
    /// Turns the baby back toward its spawn X once it is 48 or more pixels away. For example, with
    /// spawn X 200 and baby X 250, delta is -50, so it heads Left. The crawl segment returned for
    /// the heading restarts the loop.
    /// </summary>
    private static BabyTurtleSegment SelectBabyTurtleCrawlLoop(
        RoomEnemyPlace baby,
        BabyTurtleEnemyState state
    )
    {
        int delta = state.SpawnTopCenter.X - baby.Position.X.Whole;
        if (Math.Abs(delta) >= 48)
        {
            state.Heading = delta < 0 ? HorizontalDirection.Left : HorizontalDirection.Right;
            state.HorizontalSpeed = 1;
        }
        return BabyCrawl(state.Heading);
    }

    /// <summary>
    /// The segment is chosen later by RunMamaTurtleEnteringShell, which needs Samus's position.
    /// </summary>
    private static void StartMamaTurtleEnteringShell(MamaTurtleEnemyState state)
    {
        state.Action = MamaTurtleAction.EnteringShell;
    }

    /// <summary>
    /// Only the whole pixels of the X velocity are set to the drift toward the given direction. The
    /// 16-step timer then counts inside RunMamaTurtleRisingToHover.
    /// </summary>
    private static void StartMamaTurtleRisingToHover(
        MamaTurtleEnemyState state,
        HorizontalDirection direction
    )
    {
        state.Action = MamaTurtleAction.RisingToHover;
        state.Velocity = state.Velocity.WithX(
            state.Velocity.X.WithWholePixelsOf(
                TowardDirection.Toward(
                    MamaTurtleMotionDefinitions.RiseToHoverDrift,
                    direction
                )
            )
        );
        state.ActionTimer = UpdateCountdown.For(16);
    }

    /// <summary>
    /// Without a rider it returns null, so no continuation is given to playback.
    /// </summary>
    private static BabyTurtleSegment? SelectBabyTurtleLeaveShell(
        RoomEnemyPlace baby,
        SamusState samus
    )
    {
        if (!EnemyCollision.IsSamusStandingOn(baby, samus))
        {
            return null;
        }
        return BabyTurtleSegment.LeaveShell;
    }

    /// <summary>
    /// Whether Samus stands on the baby decides whether the crawl counts as carrying her. The crawl
    /// segment follows the current heading.
    /// </summary>
    private static BabyTurtleSegment FinishBabyTurtleLeavingShell(
        RoomEnemyPlace baby,
        BabyTurtleEnemyState state,
        SamusState samus
    )
    {
        state.Action = EnemyCollision.IsSamusStandingOn(baby, samus)
            ? BabyTurtleAction.CrawlingCarryingSamus
            : BabyTurtleAction.CrawlingNotCarryingSamus;
        return BabyCrawl(state.Heading);
    }

    /// <summary>
    /// A mama that is SolidToSamus ignores touches here. Otherwise the touch is resolved normally
    /// and she is knocked into Falling with a set whole-pixel fall speed.
    /// </summary>
    private void ResolveMamaTurtleTouch(
        RoomEnemyOccupant turtle,
        MamaTurtleEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew
    )
    {
        if (turtle.Place.Contact.HasAny(EnemyContact.SolidToSamus))
        {
            return;
        }
        _collision.ResolveOrdinaryTouch(turtle, samus, pseudoScrew, TouchDeathAnimation.Play);
        state.Action = MamaTurtleAction.Falling;
        state.Velocity = state.Velocity.WithY(
            state.Velocity.Y.WithWholePixelsOf(
                MamaTurtleMotionDefinitions.KnockedDownFallSpeed
            )
        );
    }

    /// <summary>
    /// A baby carrying Samus ignores touches. Otherwise it turns around at speed 1, is placed just
    /// outside Samus on its own side and takes one move, then wakes the mama. For example, with
    /// Samus at X 100 and radius 8, and a baby of radius 8 at X 105, the baby is placed at 116.
    /// </summary>
    private void ResolveBabyTurtleTouch(
        RoomEnemyPlace baby,
        BabyTurtleEnemyState state,
        SamusState samus,
        RoomLevelData level
    )
    {
        if (state.Action == BabyTurtleAction.CrawlingCarryingSamus)
        {
            return;
        }
        state.Heading = state.Heading.Reversed();
        state.HorizontalSpeed = 1;
        StartTurtleAnimation(baby, state, BabyCrawl(state.Heading));
        baby.Position = baby.Position.WithWholeX(
            baby.Position.X.Whole >= samus.Position.X.Whole
                ? samus.Position.X.Whole + samus.Kinematics.Radius.X + baby.Radius.X
                : samus.Position.X.Whole - samus.Kinematics.Radius.X - baby.Radius.X
        );
        state.Action = BabyTurtleAction.CrawlingNotCarryingSamus;
        _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(
            level,
            baby,
            SignedSixteenSixteen.FromWholePixels(state.Velocity.X)
        );
        state.Family.State.Wake();
    }

    /// <summary>
    /// Uses the separate damage box and does nothing while Samus's invincibility timer is still
    /// running.
    /// </summary>
    private void ResolveMamaTurtleExpandedContact(
        RoomEnemyOccupant turtle,
        SamusState samus,
        PseudoScrewCharge pseudoScrew
    )
    {
        if (
            !MamaTurtleDamageBox.Touches(turtle.Place, samus)
            || !samus.InvincibilityTimer.IsZero
        )
        {
            return;
        }
        _collision.ResolveOrdinaryTouch(turtle, samus, pseudoScrew, TouchDeathAnimation.Play);
    }

    private static void StartBabyTurtleCrawlingAnimation(
        RoomEnemyPlace baby,
        BabyTurtleEnemyState state
    )
    {
        StartTurtleAnimation(baby, state, BabyCrawl(state.Heading));
    }

    private static BabyTurtleSegment BabyCrawl(HorizontalDirection heading)
    {
        return heading == HorizontalDirection.Right
            ? BabyTurtleSegment.CrawlingRight
            : BabyTurtleSegment.CrawlingLeft;
    }

    /// <summary>
    /// Replaces the playback with the segment from its start and asks the clock to step on the next
    /// update.
    /// </summary>
    private static void StartTurtleAnimation(
        RoomEnemyPlace place,
        MamaTurtleEnemyState state,
        MamaTurtleSegment segment
    )
    {
        state.Playback = new AnimationPlayback<MamaTurtleSegment>(
            MamaTurtleAnimations.StartingWith(segment),
            AnimationPlace.StartOfAnimation
        );
        place.AnimationClock.StepOnNextUpdate();
    }

    private static void StartTurtleAnimation(
        RoomEnemyPlace place,
        BabyTurtleEnemyState state,
        BabyTurtleSegment segment
    )
    {
        state.Playback = new AnimationPlayback<BabyTurtleSegment>(
            BabyTurtleAnimations.StartingWith(segment),
            AnimationPlace.StartOfAnimation
        );
        place.AnimationClock.StepOnNextUpdate();
    }

    /// <summary>
    /// Shots and bombs on a baby run the common reaction first and then wake the mama through the
    /// baby entity.
    /// </summary>
    internal static EnemyBombReaction BabyTurtleBombReaction(BabyTurtleEntity baby)
    {
        return new EnemyBombReaction
        {
            AfterCommon = Ensure.NotNull(baby).WakeMama,
        };
    }

    /// <summary>
    /// The short counter, cast to int, is the frame cycle the leaving-shell cadence checks.
    /// </summary>
    internal void RunMamaTurtleMainAi(
        RoomEnemyOccupant turtle,
        MamaTurtleEnemyState mamaTurtleEnemyState,
        IEnemyAiFrame frame
    )
    {
        _ = turtle.Place;
        RunMamaTurtleMain(
            turtle,
            mamaTurtleEnemyState,
            frame.Samus,
            frame.PseudoScrew,
            frame.Level,
            (int)frame.Clock.ShortCounter
        );
    }

    internal void RunBabyTurtleMainAi(
        RoomEnemyPlace place,
        BabyTurtleEnemyState babyTurtleEnemyState,
        IEnemyAiFrame frame
    )
    {
        RunBabyTurtleMain(place, babyTurtleEnemyState, frame.Samus, frame.Level);
    }

    /// <summary>
    /// Nothing happens until the animation clock expires. The playback is copied into a local
    /// because it is passed by ref, and it is written back afterwards.
    /// </summary>
    internal void AdvanceMamaTurtleTypedAnimation(
        RoomEnemyPlace place,
        MamaTurtleEnemyState state
    )
    {
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        AnimationPlayback<MamaTurtleSegment> playback = state.Playback;
        EnemyAnimationPlayback.Play<MamaTurtleSegment, MamaTurtleCue>(
            place,
            MamaTurtleAnimations.Segments,
            ref playback,
            cue =>
                ApplyMamaTurtleCue(state, cue) is { } segment
                    ? new AnimationContinuation<MamaTurtleSegment>(
                        MamaTurtleAnimations.StartingWith(segment),
                        AnimationPlace.StartOfAnimation
                    )
                    : null
        );
        state.Playback = playback;
    }

    /// <summary>
    /// Works like the mama's version, but passes Samus and the level from the cue context so the
    /// crawl cues can move the baby and carry her.
    /// </summary>
    internal void AdvanceBabyTurtleTypedAnimation(
        RoomEnemyPlace place,
        BabyTurtleEnemyState state,
        EnemyAnimationCueContext context
    )
    {
        if (!place.AnimationClock.Expire())
        {
            return;
        }

        AnimationPlayback<BabyTurtleSegment> playback = state.Playback;
        EnemyAnimationPlayback.Play<BabyTurtleSegment, BabyTurtleCue>(
            place,
            BabyTurtleAnimations.Segments,
            ref playback,
            cue =>
                ApplyBabyTurtleCue(place, state, cue, context.Samus, context.Level) is
                { } segment
                    ? new AnimationContinuation<BabyTurtleSegment>(
                        BabyTurtleAnimations.StartingWith(segment),
                        AnimationPlace.StartOfAnimation
                    )
                    : null
        );
        state.Playback = playback;
    }

    internal static EnemyShotReaction BabyTurtleShotReaction(BabyTurtleEntity baby)
    {
        return new EnemyShotReaction
        {
            AfterCommon = Ensure.NotNull(baby).WakeMama,
        };
    }

    internal void ReactToMamaTurtleTouch(
        EnemyTouchContext context,
        MamaTurtleEnemyState mamaTurtleEnemyState
    )
    {
        ResolveMamaTurtleTouch(
            context.Occupant,
            mamaTurtleEnemyState,
            context.Samus,
            context.PseudoScrew
        );
    }

    internal void ReactToBabyTurtleTouch(
        EnemyTouchContext context,
        BabyTurtleEnemyState babyTurtleEnemyState
    )
    {
        ResolveBabyTurtleTouch(
            context.Place,
            babyTurtleEnemyState,
            context.Samus,
            context.Level
        );
    }

    /// <summary>
    /// Captures the family so every baby created by the offered factory shares this mama's state
    /// and member list.
    /// </summary>
    private sealed class FamilyJoining(MamaTurtleBehavior species, MamaTurtleFamily family)
    {
        internal EnemyOccupant CreateBaby(
            RoomEnemyOccupant occupant,
            BabyTurtleSpawnSettings settings,
            RoomEnemyPlace place,
            EnemyCommonParticipation common
        )
        {
            return EnemyOccupant.Running(
                new BabyTurtleEntity(species, occupant, place, common, settings, family)
            );
        }
    }

    /// <summary>
    /// Lets the static cue cases call instance members through Owner.
    /// </summary>
    private readonly record struct ApplyMamaTurtleCueContext(
        MamaTurtleEnemyState State,
        MamaTurtleBehavior Owner
    );
}
