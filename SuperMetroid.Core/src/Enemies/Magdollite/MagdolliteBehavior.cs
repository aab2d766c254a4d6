/*
 * Drives the Magdollite, an enemy built from three listed parts: a head, a body and an overlay,
 * which run as separate occupants over one shared MagdollitePartners record. CreateLoaded builds
 * the head, and the PartJoining callback it offers builds the body and overlay listed after it,
 * checking that each sits in the place the head expects. Each update, the head, body and overlay
 * action tables pass control between the parts through the shared states: the head submerges and
 * releases the body, the body rises and holds, the overlay throws lava, and the body falls back to
 * land. Animation cues move parts, hide or show them, and spawn lava. A single glow animation
 * owned by this species shades every placed part and every lava projectile.
 */
namespace SuperMetroid.Core.Enemies.Magdollite;

using SuperMetroid.Core;

internal sealed partial class MagdolliteBehavior(EnemyRoomBinding room, SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileEngine projectiles, EnemyPlaces places, EnemyCollision collision, EnemyDeathsAndDrops deathsAndDrops, EnemyAudioQueue audio, EnemyPartOffers partOffers) : IEnemySpecies, IEnemyLoadedFactory<MagdolliteSpawnSettings>, IRoomGlow {
    private readonly EnemyPartOffers _partOffers = partOffers;
    private readonly EnemyRoomBinding _room = room;
    private readonly SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileEngine _projectiles = projectiles;
    private readonly EnemyPlaces _places = places;
    private readonly EnemyCollision _collision = collision;
    private readonly EnemyDeathsAndDrops _deathsAndDrops = deathsAndDrops;
    private readonly EnemyAudioQueue _audio = audio;

    /// <summary>
    /// Builds the head occupant and registers a callback so later Magdollite listings can join this
    /// head's partners; a body or overlay reaching this method directly has no head before it.
    /// </summary>
    public EnemyOccupant CreateLoaded(RoomEnemyOccupant occupant, MagdolliteSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings) {
        if (settings is not MagdolliteHeadSpawnSettings head) {
            throw new System.IO.InvalidDataException($"A Magdollite {settings} in enemy place {Ensure.NotNull(place).Ordinal} is listed with no head before it.");
        }

        var entity = new MagdolliteHeadEntity(this, occupant, place, common, surroundings, head);
        // The offered PartJoining keeps this head's partners, so a body or overlay loaded after it
        // is checked against and attached to this head rather than to any other.
        _partOffers.OfferLoaded<MagdolliteSpawnSettings>(EnemyDefinitionId.Magdollite, new PartJoining(this, entity.Partners).CreateLater);
        return EnemyOccupant.Running(entity);
    }

    /// <summary>
    /// Holds the species and one head's partners between the head's load and the loads of its body
    /// and overlay.
    /// </summary>
    private sealed class PartJoining(MagdolliteBehavior species, MagdollitePartners partners) {
        private MagdolliteBehavior species = species;
        private MagdollitePartners partners = partners;

        /// <summary>
        /// A head listed here starts a new group through CreateLoaded, which offers a fresh
        /// PartJoining; a body or overlay must sit in the place the current head lists for it.
        /// </summary>
        internal EnemyOccupant CreateLater(RoomEnemyOccupant occupant, MagdolliteSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings) => settings switch {
            MagdolliteHeadSpawnSettings => species.CreateLoaded(occupant, settings, place, common, surroundings),
            MagdolliteBodySpawnSettings => EnemyOccupant.Running(new MagdolliteBodyEntity(species, occupant, JoiningPart(place, partners.Composite.Body, "body"), common, partners)),
            MagdolliteOverlaySpawnSettings => EnemyOccupant.Running(new MagdolliteOverlayEntity(species, occupant, JoiningOverlay(place, partners), common, partners)),
            _ => throw new System.InvalidOperationException($"Undefined Magdollite part {settings}."),
        };
    }

    /// <summary>
    /// Compares by reference, so the loaded place must be the very place object the head's listing
    /// resolved, not just one at the same position.
    /// </summary>
    private static RoomEnemyPlace JoiningPart(RoomEnemyPlace place, RoomEnemyPlace expected, string part) => ReferenceEquals(place, expected) ? place : throw new System.IO.InvalidDataException($"A Magdollite {part} in enemy place {place.Ordinal} is listed apart from its head's, which lists it in enemy place {expected.Ordinal}.");

    /// <summary>
    /// Needs both the place check and a body already built as a MagdolliteBodyEntity, so the order
    /// head, body, overlay is enforced.
    /// </summary>
    private static RoomEnemyPlace JoiningOverlay(RoomEnemyPlace place, MagdollitePartners partners) {
        JoiningPart(place, partners.Composite.Overlay, "overlay");
        return partners.Composite.Body.Entity is not MagdolliteBodyEntity ? throw new System.IO.InvalidDataException("A Magdollite overlay does not complete a head and a body listed in that order.") : place;
    }

    public System.Collections.Generic.IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Magdollite];

    /// <summary>
    /// Every place registered through PlaceMagdollitePart, across all Magdollites this species has
    /// placed; ShowGlow shades them all with the same colour.
    /// </summary>
    private readonly System.Collections.Generic.List<RoomEnemyPlace> _placedParts = [];
    /// <summary>
    /// One glow player for the whole species, begun on the Glowing animation; all parts and lava
    /// share its current frame.
    /// </summary>
    private readonly SuperMetroid.Core.Animation.ShowingAnimationPlayer<
        MagdolliteGlowSegment,
        MagdolliteGlow,
        SuperMetroid.Core.Animation.NoAnimationCue> _glow =
        SuperMetroid.Core.Animation.ShowingAnimationPlayer<
            MagdolliteGlowSegment,
            MagdolliteGlow,
            SuperMetroid.Core.Animation.NoAnimationCue>.StartShowing(
                MagdolliteGlowAnimations.Segments,
                MagdolliteGlowAnimations.Glowing);

    /// <summary>
    /// Stays false until the first part finishes placing, so StepGlow does nothing before any
    /// Magdollite exists.
    /// </summary>
    internal bool GlowRuns { get; private set; }

    /// <summary>
    /// Converts the glow player's current frame into the shading given to parts and lava.
    /// </summary>
    internal SuperMetroid.Core.Assets.PictureShading Glow =>
        SuperMetroid.Core.Assets.PictureShading.Shaded(
            SuperMetroid.Core.Enemies.Magdollite.Artwork.MagdolliteShades.Glow(_glow.Showing));

    /// <summary>
    /// The parts listed after this place form the group that inherits its death and freeze in
    /// ResolveMagdolliteCombatAfterCommon; the 2 passed along bounds that group to the two partners
    /// after the head.
    /// </summary>
    internal System.Collections.Generic.IReadOnlyList<RoomEnemyPlace> FollowUpRecipientsOf(RoomEnemyPlace place)
        => SuperMetroid.Core.Compatibility.FollowUpAfterStruckPart.RecipientsWithin(
            EnemyCompositeListing.AllPlacesAfter(_places, place),
            2);

    /// <summary>
    /// Keeps the list free of duplicates, so a place initialised again is not shaded twice per
    /// step.
    /// </summary>
    private void PlaceMagdollitePart(RoomEnemyPlace place) {
        if (!_placedParts.Contains(place)) {
            _placedParts.Add(place);
        }
    }

    private void FinishPlacingMagdollitePart(RoomEnemyPlace placing) => RestartGlow(placing);

    /// <summary>
    /// Each newly placed part restarts the glow from its first frame, keeping every Magdollite in
    /// step with the others.
    /// </summary>
    private void RestartGlow(RoomEnemyPlace placing) {
        _glow.Show(MagdolliteGlowAnimations.Glowing);
        GlowRuns = true;
        // The part being placed is shaded even though its entity may not yet be a
        // MagdollitePartEntity; other places are shaded only while they still hold a Magdollite
        // part.
        ShowGlow(
            part => ReferenceEquals(part, placing) || part.Entity is MagdollitePartEntity);
    }

    /// <summary>
    /// Called once per update; the shading is pushed out again only when the glow player moves to a
    /// new frame.
    /// </summary>
    public void StepGlow() {
        if (!GlowRuns || _glow.StepToNewFrame() is null) {
            return;
        }

        ShowGlow();
    }

    private void ShowGlow() => ShowGlow(
        part => part.Entity is MagdollitePartEntity);

    /// <summary>
    /// Applies the current glow to the chosen placed parts, then to every live enemy projectile
    /// whose behaviour asks for its thrower's glow, as lava does.
    /// </summary>
    private void ShowGlow(
        System.Func<RoomEnemyPlace, bool> showsGlow) {
        var glow = Glow;
        foreach (var part in _placedParts) {
            if (showsGlow(part)) {
                part.Shading = glow;
            }
        }

        foreach (var projectile in _projectiles.EnemyProjectiles) {
            if (projectile.Behavior is { ShowsThrowersGlow: true }) {
                projectile.Graphics = projectile.Graphics.In(glow);
            }
        }
    }

    /// <summary>
    /// Registers the head, resolves its body and overlay places from the composite listing relative
    /// to the head, and builds the shared partners record whose states the three parts then read
    /// and write.
    /// </summary>
    internal MagdollitePartners InitializeMagdolliteHead(
        RoomEnemyOccupant occupant,
        MagdolliteHeadSpawnSettings settings,
        RoomEnemyPlace place,
        SuperMetroid.Core.Samus.SamusState samus) {
        PlaceMagdollitePart(place);
        // Looks up a partner's place by its member role, counting from the head's place in the
        // Magdollite listing.
        RoomEnemyPlace Partner(MagdolliteMember partner) =>
            EnemyCompositeListing.Member(_places, place, MagdollitePartListingDefinitions.Listing, MagdolliteMember.Head, partner);
        var head = new MagdolliteHeadState(MagdolliteHeadAction.Waiting);
        var partners = new MagdollitePartners(
            new MagdolliteComposite(place, Partner(MagdolliteMember.Body), Partner(MagdolliteMember.Overlay)),
            occupant,
            settings,
            head,
            new MagdolliteBodyState(MagdolliteBodyAction.Dormant),
            new MagdolliteOverlayState(MagdolliteOverlayAction.WaitingForAttack));
        // OriginY is the resting height; the cue handlers return the head and body to offsets from
        // it.
        head.OriginY = place.Position.Y.Whole;
        // Samus exactly level with the head on X counts as Right, the same as SamusSide, which
        // uses >=.
        var side = (samus.Position.Whole - place.Position.Whole).X < 0
            ? SuperMetroid.Core.Spatial.HorizontalDirection.Left
            : SuperMetroid.Core.Spatial.HorizontalDirection.Right;
        StartMagdolliteAnimation(place, head, side is SuperMetroid.Core.Spatial.HorizontalDirection.Left
            ? MagdolliteHeadSegment.LeftIdle
            : MagdolliteHeadSegment.RightIdle);
        // Placing finishes by restarting the shared glow, which shades this head and any parts
        // already placed.
        FinishPlacingMagdollitePart(place);
        return partners;
    }

    /// <summary>
    /// Sets up the body from the partners record its head already built.
    /// </summary>
    internal MagdolliteBodyState InitializeMagdolliteBody(RoomEnemyPlace place, MagdollitePartners partners) {
        PlaceMagdollitePart(place);
        var body = Ensure.NotNull(partners).BodyState;
        // The origin is taken before the 32-pixel drop below, so StartMagdolliteBodyRise puts the
        // body back at its listed height.
        body.OriginY = place.Position.Y.Whole;
        StartMagdolliteAnimation(place, body, MagdolliteRiseStage.Setup.Phase.BodyAnimation);
        // Parks the body 32 pixels below its origin and hidden until the head's SinkAndShowParts
        // cue reveals it.
        place.Position = place.Position.WithWholeY(place.Position.Y.Whole + 32);
        place.Presence = place.Presence.With(EnemyPresence.Hidden);
        FinishPlacingMagdollitePart(place);
        return body;
    }

    /// <summary>
    /// Sets up the overlay, the top piece that follows the body and throws lava.
    /// </summary>
    internal MagdolliteOverlayState InitializeMagdolliteOverlay(RoomEnemyPlace place, MagdollitePartners partners) {
        PlaceMagdollitePart(place);
        var overlay = Ensure.NotNull(partners).OverlayState;
        overlay.OriginY = place.Position.Y.Whole;
        // A one-update cooldown, which the head's first Waiting update checks before its first
        // range test.
        overlay.AttackCooldown = UpdateCountdown.For(1);
        StartMagdolliteAnimation(place, overlay, MagdolliteOverlaySegment.PillarCap);
        // Like the body, the overlay waits 32 pixels below its origin and hidden until the head
        // reveals it.
        place.Position = place.Position.WithWholeY(place.Position.Y.Whole + 32);
        place.Presence = place.Presence.With(EnemyPresence.Hidden);
        FinishPlacingMagdollitePart(place);
        return overlay;
    }

    /// <summary>
    /// Dispatches on the head's current action; states with empty entries wait for an animation cue
    /// or for a partner to change the action.
    /// </summary>
    internal static void RunMagdolliteHead(MagdolliteHeadSpawnSettings magdolliteHeadSpawnSettings, RoomEnemyPlace place, MagdolliteHeadState state, MagdollitePartners partners, SuperMetroid.Core.Samus.SamusState samus) {
        RunMagdolliteHeadForMagdolliteHeadAction[state.Action](magdolliteHeadSpawnSettings, place, state, partners, samus);
    }

    private static IdentityTable<MagdolliteHeadAction, System.Action<MagdolliteHeadSpawnSettings, RoomEnemyPlace, MagdolliteHeadState, MagdollitePartners, SuperMetroid.Core.Samus.SamusState>> RunMagdolliteHeadForMagdolliteHeadAction { get; } = new(new System.Collections.Generic.Dictionary<MagdolliteHeadAction, System.Action<MagdolliteHeadSpawnSettings, RoomEnemyPlace, MagdolliteHeadState, MagdollitePartners, SuperMetroid.Core.Samus.SamusState>> {
        [MagdolliteHeadAction.Waiting] = (settings, place, state, partners, samus) => RunMagdolliteHeadWaiting(settings, place, state, partners, samus),
        [MagdolliteHeadAction.WaitingForAttackAnimation] = (_, _, _, _, _) => { },
        [MagdolliteHeadAction.WaitingForBodyLanding] = (_, _, _, _, _) => { },
        [MagdolliteHeadAction.WaitingForReturnAnimation] = (_, _, _, _, _) => { },
        [MagdolliteHeadAction.Submerged] = (_, _, state, partners, _) => ReleaseMagdolliteArm(state, partners),
        [MagdolliteHeadAction.ArmLanded] = (_, place, state, _, samus) => EmergeMagdolliteHead(place, state, samus),
        [MagdolliteHeadAction.Surfaced] = (_, place, state, _, samus) => IdleMagdolliteHead(place, state, samus),
    });

    /// <summary>
    /// Faces Samus each update, and starts an attack only when the shared overlay cooldown has
    /// stopped and Samus is horizontally within range.
    /// </summary>
    private static void RunMagdolliteHeadWaiting(MagdolliteHeadSpawnSettings magdolliteHeadSpawnSettings, RoomEnemyPlace head, MagdolliteHeadState state, MagdollitePartners partners, SuperMetroid.Core.Samus.SamusState samus) {
        var facingRight = SamusSide(samus, head) == SuperMetroid.Core.Spatial.HorizontalDirection.Right;
        StartMagdolliteAnimation(head, state, facingRight
            ? MagdolliteHeadSegment.RightIdle
            : MagdolliteHeadSegment.LeftIdle);
        var overlayState = partners.OverlayState;
        // The cooldown lives in the overlay state, which steps it each update; after a throw the
        // StartCooldown cue sets it to 257 updates, blocking new attacks until then.
        if (overlayState.AttackCooldown.IsRunning) {
            return;
        }

        // Re-armed for one update before the range test, so range is checked again only after the
        // overlay has stepped it.
        overlayState.AttackCooldown = UpdateCountdown.For(1);
        var range = magdolliteHeadSpawnSettings.Range;
        // With a Range of 64, a head at X 300 attacks Samus at X 240 (distance 60) but not at X
        // 236 (distance 64).
        if (System.Math.Abs(head.Position.Whole.X - samus.Position.Whole.X) >= range) {
            return;
        }

        // The submerge animation's cues later sink the head and reveal the body and overlay, and
        // the overlay starts tracking once the head reports IsSubmerging.
        StartMagdolliteAnimation(head, state, facingRight
            ? MagdolliteHeadSegment.RightSubmerge
            : MagdolliteHeadSegment.LeftSubmerge);
        state.Action = MagdolliteHeadAction.WaitingForAttackAnimation;
    }

    /// <summary>
    /// Hands control to the body, which leaves Dormant and starts its rise on its next update.
    /// </summary>
    private static void ReleaseMagdolliteArm(MagdolliteHeadState state, MagdollitePartners partners) {
        partners.BodyState.Release();
        state.Action = MagdolliteHeadAction.WaitingForBodyLanding;
    }

    /// <summary>
    /// Runs once the falling body has called ArmLanded on the head state; the emerge animation's
    /// cues later hide the parts again.
    /// </summary>
    private static void EmergeMagdolliteHead(RoomEnemyPlace head, MagdolliteHeadState state, SuperMetroid.Core.Samus.SamusState samus) {
        StartMagdolliteAnimation(head, state, SamusSide(samus, head) == SuperMetroid.Core.Spatial.HorizontalDirection.Right
            ? MagdolliteHeadSegment.RightEmerge
            : MagdolliteHeadSegment.LeftEmerge);
        state.Action = MagdolliteHeadAction.WaitingForReturnAnimation;
    }

    /// <summary>
    /// Back to facing Samus and waiting for the next attack.
    /// </summary>
    private static void IdleMagdolliteHead(RoomEnemyPlace head, MagdolliteHeadState state, SuperMetroid.Core.Samus.SamusState samus) {
        StartMagdolliteAnimation(head, state, SamusSide(samus, head) == SuperMetroid.Core.Spatial.HorizontalDirection.Right
            ? MagdolliteHeadSegment.RightIdle
            : MagdolliteHeadSegment.LeftIdle);
        state.Action = MagdolliteHeadAction.Waiting;
    }

    /// <summary>
    /// Built lazily per instance, because the Rising entry calls RunMagdolliteBodyRising, which
    /// reads this instance's room session.
    /// </summary>
    private IdentityTable<MagdolliteBodyAction, System.Action<RoomEnemyPlace, MagdolliteBodyState, MagdollitePartners, SuperMetroid.Core.Samus.SamusState>> RunMagdolliteBodyForMagdolliteBodyAction => field ??= new(new System.Collections.Generic.Dictionary<MagdolliteBodyAction, System.Action<RoomEnemyPlace, MagdolliteBodyState, MagdollitePartners, SuperMetroid.Core.Samus.SamusState>> {
            [MagdolliteBodyAction.Dormant] = (_, _, _, _) => { },
            [MagdolliteBodyAction.Released] = (place, body, _, _) => StartMagdolliteBodyRise(place, body),
            [MagdolliteBodyAction.Rising] = (place, body, partners, samus) => RunMagdolliteBodyRising(place, body, partners, samus),
            [MagdolliteBodyAction.HoldingAtApex] = (_, _, _, _) => { },
            [MagdolliteBodyAction.Falling] = (place, body, partners, _) => RunMagdolliteBodyFalling(place, body, partners),
        });

    internal void RunMagdolliteBody(RoomEnemyPlace place, MagdolliteBodyState state, MagdollitePartners partners, SuperMetroid.Core.Samus.SamusState samus) {
        RunMagdolliteBodyForMagdolliteBodyAction[state.Action](place, state, partners, samus);
    }

    /// <summary>
    /// Starts a rise from the body's origin with no displacement and the one-segment phase, undoing
    /// the 32-pixel parking offset from initialisation.
    /// </summary>
    private static void StartMagdolliteBodyRise(RoomEnemyPlace body, MagdolliteBodyState state) {
        state.Action = MagdolliteBodyAction.Rising;
        state.RiseDisplacementY = 0;
        state.BodyPhase = MagdolliteRiseStage.OneSegment;
        body.Position = body.Position.WithWholeY(state.OriginY);
    }

    /// <summary>
    /// Raises the body by the head's rise speed each update, stepping to a higher segment phase at
    /// each phase's distance threshold, and stops rising at 108 pixels or once the overlay would
    /// pass above Samus.
    /// </summary>
    internal void RunMagdolliteBodyRising(RoomEnemyPlace body, MagdolliteBodyState state, MagdollitePartners partners, SuperMetroid.Core.Samus.SamusState samus) {
        // Only whole-pixel movement is added, so the displacement tracks the body's whole Y
        // relative to its origin; rising makes it negative.
        state.RiseDisplacementY += AddMagdolliteY(body, -partners.HeadRise.Speed);
        var riseDistance = -state.RiseDisplacementY;
        var phase = state.BodyPhase.Phase;
        // For example, a displacement of -110 gives a rise distance of 110, which counts as the
        // apex.
        var reachedApex = riseDistance >= 108;
        // The overlay sits OverlayYOffset pixels above the body, so this checks whether the
        // overlay has risen past Samus's Y.
        var overtopsSamus = body.Position.Y.Whole - phase.OverlayYOffset < samus.Position.Y.Whole;
        // At the apex, growing one last segment is decided by the session's MagdolliteApexGrowth
        // setting rather than by the phase threshold.
        var growsFinalSegment = reachedApex
            ? EnemyCompositeListing.GrowsFinalSegment(_room.Session.Overreads.MagdolliteApexGrowth, body)
            : riseDistance >= phase.DistanceThreshold;
        // Stopping still allows one final segment to grow when growsFinalSegment is set; the
        // overlay sees HoldingAtApex and starts its throw.
        if (reachedApex || overtopsSamus) {
            state.Action = MagdolliteBodyAction.HoldingAtApex;
            if (!growsFinalSegment) {
                return;
            }
        } else if (!growsFinalSegment) {
            return;
        }

        // Each new segment moves the body 8 pixels down on screen while the phase's overlay offset
        // places the overlay higher.
        state.BodyPhase = state.BodyPhase.Higher;
        body.Position = body.Position.WithWholeY(body.Position.Y.Whole + 8);
        StartMagdolliteAnimation(body, state, state.BodyPhase.Phase.BodyAnimation);
    }

    /// <summary>
    /// Lowers the body by the head's rise speed, stepping down a segment phase each time the
    /// distance drops under the lower phase's threshold, until it reaches its origin.
    /// </summary>
    internal static void RunMagdolliteBodyFalling(RoomEnemyPlace body, MagdolliteBodyState state, MagdollitePartners partners) {
        var helmet = partners.HeadState;
        state.RiseDisplacementY += AddMagdolliteY(body, partners.HeadRise.Speed);
        // Zero or more means the body is back at or below where its rise began, so it goes dormant
        // and the head is told the arm landed.
        if (state.RiseDisplacementY >= 0) {
            state.Action = MagdolliteBodyAction.Dormant;
            helmet.ArmLanded();
            return;
        }

        // A phase steps down only once the rise distance falls under the lower phase's threshold;
        // with a threshold of 40, a distance of 45 keeps the current phase and 39 drops it.
        var riseDistance = -state.RiseDisplacementY;
        var lowerPhase = state.BodyPhase.Lower.Phase;
        if (riseDistance >= lowerPhase.DistanceThreshold) {
            return;
        }

        // Mirrors the rise: the body moves 8 pixels up as the lower phase takes over.
        state.BodyPhase = state.BodyPhase.Lower;
        body.Position = body.Position.WithWholeY(body.Position.Y.Whole - 8);
        StartMagdolliteAnimation(body, state, state.BodyPhase.Phase.BodyAnimation);
    }

    /// <summary>
    /// The overlay's actions; Thrown is reached from outside this table, after the throw
    /// animation's FinishThrow cue.
    /// </summary>
    private static IdentityTable<MagdolliteOverlayAction, System.Action<RoomEnemyPlace, MagdolliteOverlayState, MagdollitePartners, SuperMetroid.Core.Samus.SamusState>> RunMagdolliteOverlayForMagdolliteOverlayAction { get; } = new(new System.Collections.Generic.Dictionary<MagdolliteOverlayAction, System.Action<RoomEnemyPlace, MagdolliteOverlayState, MagdollitePartners, SuperMetroid.Core.Samus.SamusState>> {
        [MagdolliteOverlayAction.WaitingForAttack] = (_, overlay, partners, _) => RunMagdolliteOverlayWaiting(overlay, partners),
        [MagdolliteOverlayAction.WaitingForThrowAnimation] = (place, _, partners, _) => UpdateMagdolliteHeadRadius(place, partners),
        [MagdolliteOverlayAction.Thrown] = (place, state, partners, _) => FinishMagdolliteOverlayThrow(place, state, partners),
        [MagdolliteOverlayAction.TrackingRisingBody] = (place, state, partners, samus) => RunMagdolliteOverlayTrackingRise(place, state, partners, samus),
        [MagdolliteOverlayAction.TrackingFallingBody] = (place, state, partners, _) => RunMagdolliteOverlayTrackingFall(place, state, partners),
    });

    internal static void RunMagdolliteOverlay(RoomEnemyPlace place, MagdolliteOverlayState state, MagdollitePartners partners, SuperMetroid.Core.Samus.SamusState samus) {
        // The cooldown steps here on every update in every action, before dispatch, so the head's
        // Waiting check sees time pass even while the overlay is busy.
        state.AttackCooldown.Step();
        RunMagdolliteOverlayForMagdolliteOverlayAction[state.Action](place, state, partners, samus);
    }

    /// <summary>
    /// Begins following the body as soon as the head state reports IsSubmerging.
    /// </summary>
    private static void RunMagdolliteOverlayWaiting(MagdolliteOverlayState state, MagdollitePartners partners) {
        if (partners.HeadState.IsSubmerging) {
            state.Action = MagdolliteOverlayAction.TrackingRisingBody;
        }
    }

    /// <summary>
    /// Resets the overlay to its pillar cap at the point where the throw began, and starts the
    /// body's fall.
    /// </summary>
    private static void FinishMagdolliteOverlayThrow(RoomEnemyPlace overlay, MagdolliteOverlayState state, MagdollitePartners partners) {
        var body = partners.BodyState;
        StartMagdolliteAnimation(overlay, state, MagdolliteOverlaySegment.PillarCap);
        body.Action = MagdolliteBodyAction.Falling;
        state.Action = MagdolliteOverlayAction.TrackingFallingBody;
        // Undoes the ShiftFromThrowOrigin offsets that the throw animation applied.
        overlay.Position = overlay.Position.WithWhole(state.ThrowOrigin);
        UpdateMagdolliteHeadRadius(overlay, partners);
    }

    /// <summary>
    /// While the body rises, the overlay sits OverlayYOffset pixels above it; once the body holds
    /// at its apex, the overlay throws toward Samus instead.
    /// </summary>
    internal static void RunMagdolliteOverlayTrackingRise(RoomEnemyPlace overlay, MagdolliteOverlayState state, MagdollitePartners partners, SuperMetroid.Core.Samus.SamusState samus) {
        var (_, body, _) = partners.Composite;
        var bodyState = partners.BodyState;
        // ThrowDirection is kept for the SpawnLava cue, and ThrowOrigin for the throw's offset
        // cues and for FinishMagdolliteOverlayThrow.
        if (bodyState.Action == MagdolliteBodyAction.HoldingAtApex) {
            state.ThrowDirection = SamusSide(samus, overlay);
            StartMagdolliteAnimation(overlay, state,
                state.ThrowDirection == SuperMetroid.Core.Spatial.HorizontalDirection.Right
                    ? MagdolliteOverlaySegment.RightThrow
                    : MagdolliteOverlaySegment.LeftThrow);
            state.Action = MagdolliteOverlayAction.WaitingForThrowAnimation;
            state.ThrowOrigin = overlay.Position.Whole;
        } else {
            var offset = bodyState.BodyPhase.Phase.OverlayYOffset;
            overlay.Position = overlay.Position.WithWholeY(body.Position.Whole.Y - offset);
        }

        UpdateMagdolliteHeadRadius(overlay, partners);
    }

    /// <summary>
    /// Follows the falling body until the head is back to Waiting, which happens only after
    /// landing, emerging and surfacing.
    /// </summary>
    private static void RunMagdolliteOverlayTrackingFall(RoomEnemyPlace overlay, MagdolliteOverlayState state, MagdollitePartners partners) {
        var (_, body, _) = partners.Composite;
        var helmet = partners.HeadState;
        var bodyState = partners.BodyState;
        if (helmet.Action == MagdolliteHeadAction.Waiting) {
            state.Action = MagdolliteOverlayAction.WaitingForAttack;
        } else {
            var offset = bodyState.BodyPhase.Phase.OverlayYOffset;
            overlay.Position = overlay.Position.WithWholeY(body.Position.Y.Whole - offset);
        }

        UpdateMagdolliteHeadRadius(overlay, partners);
    }

    /// <summary>
    /// Stretches the head's vertical radius up to 2 pixels beyond the overlay's Y, and never below
    /// SmallestHeadRadius.
    /// </summary>
    private static void UpdateMagdolliteHeadRadius(RoomEnemyPlace overlay, MagdollitePartners partners) {
        var head = partners.Composite.Head;
        // With the head at Y 200 and the overlay at Y 120 this is 82; when the overlay is at or
        // below the head, the minimum applies.
        head.Radius = head.Radius.WithY(System.Math.Max(
            head.Position.Whole.Y - overlay.Position.Whole.Y + 2,
            MagdolliteMotionDefinitions.SmallestHeadRadius));
    }

    /// <summary>
    /// Returns the change in whole pixels only, so sub-pixel progress counts only once the whole
    /// part of Y changes.
    /// </summary>
    private static int AddMagdolliteY(RoomEnemyPlace place, SuperMetroid.Core.Spatial.SignedSixteenSixteen velocity) {
        var before = place.Position.Whole.Y;
        place.Position = place.Position.AdvanceY(velocity);
        return place.Position.Whole.Y - before;
    }

    /// <summary>
    /// Passes the current playback to the shared helper and stores what it returns as the head's
    /// playback.
    /// </summary>
    private static void StartMagdolliteAnimation(RoomEnemyPlace place, MagdolliteHeadState state, MagdolliteHeadSegment segment) => state.Playback =
        EnemyAnimationPlayback.StartUnlessPlaying(
            place,
            state.Playback,
            MagdolliteHeadAnimations.StartingAt[segment]);

    private static void StartMagdolliteAnimation(RoomEnemyPlace place, MagdolliteBodyState state, MagdolliteBodySegment segment) => state.Playback =
        EnemyAnimationPlayback.StartUnlessPlaying(
            place,
            state.Playback,
            MagdolliteBodyAnimations.StartingAt[segment]);

    private static void StartMagdolliteAnimation(RoomEnemyPlace place, MagdolliteOverlayState state, MagdolliteOverlaySegment segment) => state.Playback =
        EnemyAnimationPlayback.StartUnlessPlaying(
            place,
            state.Playback,
            MagdolliteOverlayAnimations.StartingAt[segment]);

    /// <summary>
    /// Runs the head animation's cues, which move the head, and sometimes the body with it, and
    /// change their visibility; any other cue throws.
    /// </summary>
    private static void ApplyMagdolliteHeadCue(RoomEnemyPlace place, MagdolliteHeadState state, MagdollitePartners partners, MagdolliteHeadCue cue) {
        switch (cue) {
        case MagdolliteHeadCue.Move move:
            place.Position += move.Offset;
            break;
        // Moves the body the same offset as the head, so the pillar stays with the head.
        case MagdolliteHeadCue.MoveWithPillar movePillar:
            place.Position += movePillar.Offset;
            partners.Composite.Body.Position += movePillar.Offset;
            break;
        case MagdolliteHeadCue.Signal { Kind: MagdolliteHeadCueKind.FinishSubmerge }:
            state.FinishSubmerge();
            break;
        case MagdolliteHeadCue.Signal { Kind: MagdolliteHeadCueKind.FinishEmerge }:
            state.FinishEmerge();
            break;
        // Drops head and body 24 pixels below the origin and reveals the body and overlay for the
        // attack.
        case MagdolliteHeadCue.Signal { Kind: MagdolliteHeadCueKind.SinkAndShowParts }: {
            var (_, body, overlay) = partners.Composite;
            var parts = state.OriginY + 24;
            place.Position = place.Position.WithWholeY(parts);
            body.Position = body.Position.WithWholeY(parts);
            body.Presence = body.Presence.Without(EnemyPresence.Hidden);
            overlay.Presence = overlay.Presence.Without(EnemyPresence.Hidden);
            break;
        }
        // Returns both to the exact origin height.
        case MagdolliteHeadCue.Signal { Kind: MagdolliteHeadCueKind.RestoreOrigins }: {
            var (_, body, _) = partners.Composite;
            var origin = state.OriginY;
            place.Position = place.Position.WithWholeY(origin);
            body.Position = body.Position.WithWholeY(origin);
            break;
        }
        // Puts head and body 4 pixels below the origin and hides the body and overlay until the
        // next attack.
        case MagdolliteHeadCue.Signal { Kind: MagdolliteHeadCueKind.SurfaceAndHideParts }: {
            var (_, body, overlay) = partners.Composite;
            var origin = state.OriginY + 4;
            place.Position = place.Position.WithWholeY(origin);
            body.Position = body.Position.WithWholeY(origin);
            body.Presence = body.Presence.With(EnemyPresence.Hidden);
            overlay.Presence = overlay.Presence.With(EnemyPresence.Hidden);
            break;
        }
        default:
            throw new System.InvalidOperationException($"Undefined {nameof(MagdolliteHeadCue)} {cue}.");
        }
    }

    /// <summary>
    /// Runs the overlay animation's cues; sounds are queued only when the overlay lies in the
    /// camera's view.
    /// </summary>
    private void ApplyMagdolliteOverlayCue(RoomEnemyOccupant occupant, RoomEnemyPlace place, MagdolliteOverlayState state, MagdolliteOverlayCue cue, SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels> camera) {
        switch (cue) {
        case MagdolliteOverlayCue.PlaySoundIfOnScreen { Sound: var sound }:
            if (EnemyView.Contains(place.Position.Whole, camera)) {
                _audio.QueueEnemySound(sound, SuperMetroid.Core.Compatibility.SoundRequestPriority.Normal);
            }
            break;
        // Offsets are measured from ThrowOrigin rather than added on, so they do not build up
        // across frames.
        case MagdolliteOverlayCue.ShiftFromThrowOrigin { Offset: var offset }:
            place.Position = place.Position.WithWhole(state.ThrowOrigin + offset);
            break;
        case MagdolliteOverlayCue.Signal { Kind: MagdolliteOverlayCueKind.FinishThrow }:
            state.FinishThrow();
            break;
        case MagdolliteOverlayCue.Signal { Kind: MagdolliteOverlayCueKind.SpawnLava }:
            SpawnMagdolliteLava(occupant, place, state.ThrowDirection);
            break;
        case MagdolliteOverlayCue.Signal { Kind: MagdolliteOverlayCueKind.StartCooldown }:
            // This long cooldown, stepped in RunMagdolliteOverlay, holds the head in Waiting
            // without attacking until it stops running.
            state.AttackCooldown = UpdateCountdown.Lasting(257);
            break;
        default:
            throw new System.InvalidOperationException($"Undefined {nameof(MagdolliteOverlayCue)} {cue}.");
        }
    }

    /// <summary>
    /// Copies the struck part's death and freeze onto its recipients after the common combat
    /// handling.
    /// </summary>
    internal static void ResolveMagdolliteCombatAfterCommon(RoomEnemyPlace current, System.Collections.Generic.IReadOnlyList<RoomEnemyPlace> recipients) {
        // A killed part deletes its recipients; the freeze below is still copied to them when the
        // struck part is frozen.
        if (current.Health == 0) {
            foreach (var place in recipients) {
                place.Presence = place.Presence.With(EnemyPresence.Deleted);
            }
        }

        // Unfrozen parts stop here, so recipients keep their own freeze.
        if (current.Freeze.IsOver) {
            return;
        }

        // Each recipient restarts with the struck part's remaining freeze time, so the whole group
        // thaws together.
        foreach (var place in recipients) {
            place.Freeze.Restart(current.Freeze.UpdatesLeft);
            place.MarkFrozen();
        }
    }

    /// <summary>
    /// Bombs, power bombs and shots all finish with the part's PassFateOn, which hands the result
    /// of the common handling on to its partners.
    /// </summary>
    internal static EnemyBombReaction MagdolliteBombReaction(MagdollitePartEntity part) => new() {
        AfterCommon = Ensure.NotNull(part).PassFateOn
    };

    /// <summary>
    /// Created on first use and then reused, so all lava projectiles share one behaviour and its
    /// drop spawner.
    /// </summary>
    internal LavaBehavior Lava => field ??= new(_deathsAndDrops);

    internal sealed partial class LavaBehavior(EnemyDeathsAndDrops deathsAndDrops) : SuperMetroid.Core.Enemies.Projectiles.SingleMotionProjectileBehavior(FlyLava), SuperMetroid.Core.Enemies.Projectiles.IEnemyProjectileCues<MagdolliteLavaCue> {
        private EnemyDeathsAndDrops deathsAndDrops = deathsAndDrops;

        /// <summary>
        /// Every update moves the lava with FlyMagdolliteLava against the current camera.
        /// </summary>
        private static void FlyLava(SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotionContext context) => FlyMagdolliteLava(context.Projectile, context.Camera);
        internal override SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileAnimation ShotAnimation() => new MagdolliteLavaAnimation(this,
            MagdolliteLavaSegment.Shot);

        /// <summary>
        /// Animation cues either delete the lava or spawn a Magdollite drop where it is.
        /// </summary>
        private IdentityTable<MagdolliteLavaCueKind, System.Action<SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCueContext, EnemyProjectile>> RunCueForMagdolliteLavaCueKind { get; } = new(new System.Collections.Generic.Dictionary<MagdolliteLavaCueKind, System.Action<SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCueContext, EnemyProjectile>> {
            [MagdolliteLavaCueKind.Delete] = (context, projectile) => projectile.Delete(),
            [MagdolliteLavaCueKind.SpawnDrops] = (context, projectile) => deathsAndDrops.SpawnEnemyDropFromDefinition(projectile.Position.Whole, EnemyDefinitionId.Magdollite, context.Samus),
        });

        /// <summary>
        /// Marks lava for ShowGlow, so thrown lava keeps flashing with its thrower's glow.
        /// </summary>
        internal override bool ShowsThrowersGlow => true;

        public void RunCue(SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCueContext context, MagdolliteLavaCue cue) {
            var projectile = context.Projectile;
            RunCueForMagdolliteLavaCueKind[cue.Kind](context, projectile);
        }
    }

    /// <summary>
    /// Advances the head's animation, applying each cue through ApplyMagdolliteHeadCue with this
    /// head's partners.
    /// </summary>
    internal static void AdvanceMagdolliteHeadAnimation(
        RoomEnemyPlace place,
        MagdolliteHeadState head,
        MagdollitePartners partners) => EnemyAnimationPlayback.AdvanceApplyingCues(
            place,
            head,
            MagdolliteHeadAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback,
            (state, cue) => ApplyMagdolliteHeadCue(place, state, partners, cue));

    /// <summary>
    /// Body animations have no cues, so any cue raised here throws.
    /// </summary>
    internal static void AdvanceMagdolliteBodyAnimation(
        RoomEnemyPlace place,
        MagdolliteBodyState body) => EnemyAnimationPlayback.Advance(
            place,
            body,
            MagdolliteBodyAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback,
            (_, cue) => throw new System.InvalidOperationException(
                $"A cue-free Magdollite body animation raised {cue}."));

    /// <summary>
    /// Advances the overlay's animation, passing the camera on so sound cues can test whether the
    /// overlay is on screen.
    /// </summary>
    internal void AdvanceMagdolliteOverlayAnimation(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        MagdolliteOverlayState overlay,
        EnemyAnimationCueContext context) => EnemyAnimationPlayback.AdvanceApplyingCues(
            place,
            overlay,
            MagdolliteOverlayAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback,
            (state, cue) => ApplyMagdolliteOverlayCue(
                occupant,
                place,
                state,
                cue,
                context.Camera));

    internal static EnemyPowerBombReaction MagdollitePowerBombReaction(MagdollitePartEntity part) => new() {
        AfterCommon = new SuperMetroid.Core.Enemies.EnemyPowerBombStage(Ensure.NotNull(part).PassFateOn)
    };

    internal static EnemyShotReaction MagdolliteShotReaction(MagdollitePartEntity part) => new() {
        AfterCommon = Ensure.NotNull(part).PassFateOn
    };

    /// <summary>
    /// Runs the ordinary touch handling first, then copies any resulting death or freeze onto the
    /// recipients.
    /// </summary>
    internal void ReactToMagdolliteTouch(EnemyTouchContext context, System.Collections.Generic.IReadOnlyList<RoomEnemyPlace> recipients) {
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Play);
        ResolveMagdolliteCombatAfterCommon(context.Place, recipients);
    }

    /// <summary>
    /// Samus level with the part counts as Right.
    /// </summary>
    private static SuperMetroid.Core.Spatial.HorizontalDirection SamusSide(SuperMetroid.Core.Samus.SamusState samus, RoomEnemyPlace part) => samus.Position.Whole.X >= part.Position.Whole.X
        ? SuperMetroid.Core.Spatial.HorizontalDirection.Right
        : SuperMetroid.Core.Spatial.HorizontalDirection.Left;

    /// <summary>
    /// Throws one lava projectile from the overlay, shaded with the overlay's current glow.
    /// </summary>
    internal void SpawnMagdolliteLava(RoomEnemyOccupant occupant, RoomEnemyPlace source, SuperMetroid.Core.Spatial.HorizontalDirection thrown) {
        var lava = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.LavaThrownByMagdollite,
            Lava,
            SpriteGraphics.SpawnedBy(occupant, source.Shading),
            new MagdolliteLavaAnimation(Lava, thrown == SuperMetroid.Core.Spatial.HorizontalDirection.Right
                ? MagdolliteLavaSegment.Right
                : MagdolliteLavaSegment.Left));
        // A null projectile means none could be allocated, and the throw produces no lava.
        if (lava is null) {
            return;
        }

        // Starts 2 pixels below the overlay and moves only horizontally, at LavaThrowSpeed in the
        // thrown direction.
        lava.Position = source.Position.WithWholeY(source.Position.Whole.Y + 2);
        lava.Velocity = new(SuperMetroid.Core.Spatial.TowardDirection.Toward(MagdolliteMotionDefinitions.LavaThrowSpeed, thrown),
            SuperMetroid.Core.Spatial.SignedEightEight.Zero);
    }

    /// <summary>
    /// Moves the lava horizontally by its velocity and deletes it once it leaves the view short of
    /// the far edges.
    /// </summary>
    internal static void FlyMagdolliteLava(EnemyProjectile projectile, SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels> camera) {
        projectile.Position = projectile.Position.AdvanceX(projectile.Velocity.X.ToSixteenSixteenDelta());
        if (!EnemyView.ContainsBeforeFarEdges(projectile.Position.Whole, camera)) {
            projectile.Delete();
        }
    }
}
