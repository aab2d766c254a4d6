/*
 * Runs a wall-mounted biting enemy: it waits for Samus, extends a chain of four body links toward
 * her, may grab and carry her, retracts, then rests before waiting again. Each AI update enters
 * through RunYappingMawMainAi, which counts down the grab cooldown, records whether the mouth is
 * off screen, dispatches on state.Action through a lookup table, and finally places the four link
 * projectiles from the origin and the link offsets. The action cycles WaitingForSamus,
 * BeginExtension, ExtendingOrRetracting, RetractedDelay and back to WaitingForSamus. Touch, shot,
 * freeze and animation-cue handlers share the same YappingMawEnemyState to grab, release, recolour
 * and play sounds.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies.Drawing;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.YappingMaws;

internal sealed partial class YappingMawBehavior : IEnemySpecies, IEnemySpawnFactory<YappingMawSpawnSettings>
{
    /// <summary>
    /// Room services: the projectile pool that supplies the chain links, the effect actors that
    /// hold the root sprite, the scroll cap applied while Samus is carried, and the queue for the
    /// bite sound.
    /// </summary>
    private readonly EnemyProjectileEngine _projectiles;
    private readonly RoomEffectActors _effectActors;
    private readonly SamusScrollCap _scrollCap;
    private readonly EnemyAudioQueue _audio;

    internal YappingMawBehavior(
        EnemyProjectileEngine projectiles,
        RoomEffectActors effectActors,
        SamusScrollCap scrollCap,
        EnemyAudioQueue audio)
    {
        _projectiles = projectiles;
        _effectActors = effectActors;
        _scrollCap = scrollCap;
        _audio = audio;
    }

    /// <summary>
    /// This species answers for the single YappingMaw definition.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.YappingMaw];
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        YappingMawSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new YappingMawEntity(
            this, occupant, place, common, settings));

    /// <summary>
    /// Builds the starting state: four link projectiles stacked on the spawn point, a root effect
    /// actor, the idle bite animation, and a 65-update retraction delay ready for the first cycle.
    /// </summary>
    internal YappingMawEnemyState InitializeYappingMaw(
        RoomEnemyOccupant occupant,
        YappingMawSpawnSettings yappingMawSpawnSettings,
        RoomEnemyPlace place
    )
    {
        var links = new EnemyProjectile[4];
        for (var index = links.Length - 1; index >= 0; index--)
        {
            var body = _projectiles.AllocateEnemyProjectile(
                RoomEnemyProjectileKind.YappingMawBody,
                EnemyProjectileBehavior.Still,
                SpriteGraphics.SpawnedBy(occupant, place.Shading),
                new YappingMawBodyProjectileAnimation(YappingMawReach.Of(yappingMawSpawnSettings.Attack).Body));
            // A failed allocation leaves that slot null; the link is still created with a null
            // body, and every later use of a body checks for null first.
            if (body is null)
            {
                continue;
            }

            body.Position = body.Position.WithWhole(place.Position.Whole);
            links[index] = body;
        }

        // The root actor sits 8 pixels from the spawn point on the side opposite the attack
        // direction.
        var state = new YappingMawEnemyState
        {
            Action = YappingMawAction.WaitingForSamus,
            Origin = place.Position.Whole,
            RetractedDelayTimer = UpdateCountdown.Lasting(65),
            Links = [.. links.Select(body => new YappingMawLink(body))],
            RootEffectActor = _effectActors.SpawnRoomEffectActor(
                new Position16<RoomPixels>(
                    place.Position.X.Whole,
                    place.Position.Y.Whole +
                    TowardDirection.Toward(
                        8,
                        VerticalDirectionTurns.Reversed(yappingMawSpawnSettings.Attack))),
                YappingMawReach.Of(yappingMawSpawnSettings.Attack).Root,
                SpriteGraphics.SpawnedBy(occupant, place.Shading)),
            Playback = EnemyAnimationPlayback.Start(
                place,
                YappingMawAnimations.StartingWith(YappingMawReach.Of(yappingMawSpawnSettings.Attack).Bite)),
        };
        return state;
    }

    private void RunYappingMawMain(
        YappingMawSpawnSettings yappingMawSpawnSettings,
        RoomEnemyPlace place,
        YappingMawEnemyState state,
        SamusState samus,
        Position16<RoomPixels> camera)
    {
        // Counted before the action runs, so a cooldown started by this update's action only
        // begins draining on the next update.
        state.GrabCooldown = state.GrabCooldown.Counted();
        state.IsOffScreen = IsYappingMawPointOffScreen(place, camera);

        RunYappingMawMainForYappingMawAction[state.Action](yappingMawSpawnSettings, place, state, samus);
        // Link 0 sits on the origin and each following link sits at the offset computed for the
        // link before it; the offset of link 3 is used for the mouth itself rather than for a
        // body.
        PositionYappingMawBodyProjectile(state.Links[0], state.Origin);
        PositionYappingMawBodyProjectile(state.Links[1], YappingMawLinkPosition(state, 0));
        PositionYappingMawBodyProjectile(state.Links[2], YappingMawLinkPosition(state, 1));
        PositionYappingMawBodyProjectile(state.Links[3], YappingMawLinkPosition(state, 2));
    }

    private static void WaitForSamusWithYappingMaw(
        YappingMawSpawnSettings yappingMawSpawnSettings,
        YappingMawEnemyState state,
        SamusState samus)
    {
        // Distance is measured from the fixed origin, not from the current mouth position.
        var (distance, aimAngle) = CalculateYappingMawTarget(state.Origin, samus.Position.Whole);
        state.DistanceToSamus = distance;
        // While Samus stands closer than the safety distance, the 48-update cooldown is restarted
        // on every update and no attack begins.
        if (distance < YappingMawAttackDefinitions.GrabSafetyDistance)
        {
            state.GrabCooldown = YappingMawGrabCooldown.Started(48);
            return;
        }

        if (distance >= yappingMawSpawnSettings.ActivationDistance)
        {
            return;
        }

        // Clamping caps the later segment radius: a distance of 100 inside the activation range is
        // stored as 64, giving a SegmentRadius of 32.
        if (state.DistanceToSamus >= 64)
        {
            state.DistanceToSamus = 64;
        }

        state.AimAngle = aimAngle;
        state.Action = YappingMawAction.BeginExtension;
    }

    /// <summary>
    /// Prepares one attack: curl, speed curve and phase are reset, and the aim is snapped to the
    /// nearest listed direction, which selects the bite animation and where a held Samus will sit.
    /// </summary>
    internal static void BeginYappingMawExtension(RoomEnemyPlace place, YappingMawEnemyState state)
    {
        state.Extension = YappingMawCurl.None;
        state.SpeedCurvePlace = QuadraticSpeedCurvePlace.Start;
        state.CurlPhase = YappingMawCurlPhase.Extending;
        state.SegmentRadius = state.DistanceToSamus / 2;
        state.CurlAngle = state.AimAngle.ToAngle();
        // Baseline is the point at a half turn on an oval whose vertical radius is half the
        // horizontal one; subtracting it makes a link with zero bend land exactly on the origin.
        state.Baseline = new Offset16<RoomPixels>(
            CalculateYappingMawX(TrigonometryAngle.HalfTurn, state.SegmentRadius),
            CalculateYappingMawY(TrigonometryAngle.HalfTurn, state.SegmentRadius / 2));
        var aim = AimOf(state.AimAngle);
        state.Aim = aim;
        state.Playback = EnemyAnimationPlayback.Start(
            place,
            YappingMawAnimations.StartingWith(YappingMawBites.AttackForDirection(aim)));
        state.HeldSamusOffset = YappingMawAttackGeometry.HeldSamusOffset(aim);
        state.Action = YappingMawAction.ExtendingOrRetracting;
    }

    /// <summary>
    /// Rejects any curl outside 0 to LargestCurl, then divides by 4: a curl of 20 gives 5 angle
    /// steps per link.
    /// </summary>
    internal static int BendStepOf(int curl)
    {
        return Ensure.BetweenInclusive(
            0,
            YappingMawAttackDefinitions.LargestCurl.WholeUnits,
            curl,
            nameof(curl)) / 4;
    }

    private void AdvanceYappingMawExtension(
        YappingMawSpawnSettings yappingMawSpawnSettings,
        RoomEnemyPlace place,
        YappingMawEnemyState state,
        SamusState samus)
    {
        // Each link turns further from the half turn by bendStep times its position, so with
        // bendStep 5, link 0 turns 5 steps and link 3 turns 20; MirroredBend picks the turning
        // direction.
        var bendStep = BendStepOf(state.Extension.WholeUnits);
        // Declared outside the loop so one chain value serves all four links in order, from link 0
        // to link 3.
        var bendChain = default(YappingMawBendChain);
        for (var index = 0; index < state.Links.Count; index++)
        {
            var distanceFromMouth = bendStep * (index + 1);
            var bentAngle = state.MirroredBend
                ? TrigonometryAngle.HalfTurn.TurnedBySteps(distanceFromMouth)
                : TrigonometryAngle.HalfTurn.TurnedBySteps(-distanceFromMouth);
            var bentX = YappingMawBendChain.Held(
                CalculateYappingMawX(bentAngle, state.SegmentRadius) - state.Baseline.X);
            var bentY = YappingMawBendChain.Held(
                CalculateYappingMawY(bentAngle, state.SegmentRadius / 2) - state.Baseline.Y);
            // The edge-on terms take the difference between bentX placed at the curl angle and at
            // angle zero, and Corrected folds that difference into each bent coordinate.
            var edgeOnX = YappingMawBendChain.Held(
                CalculateYappingMawX(state.CurlAngle.ToTrigonometryAngle(), bentX) -
                CalculateYappingMawX(RotationAngle.Zero.ToTrigonometryAngle(), bentX));
            var edgeOnY = YappingMawBendChain.Held(
                CalculateYappingMawY(state.CurlAngle.ToTrigonometryAngle(), bentX) -
                CalculateYappingMawY(RotationAngle.Zero.ToTrigonometryAngle(), bentX));
            var correctedX = bendChain.Corrected(bentX, edgeOnX);
            var correctedY = bendChain.Corrected(bentY, edgeOnY);
            state.Links[index].Offset = new Offset16<RoomPixels>(
                YappingMawBendChain.Offset(correctedX),
                YappingMawBendChain.Offset(correctedY));
        }

        // The mouth follows the end of the chain, using the offsets just computed from the curl
        // before this update's speed is applied.
        place.Position = place.Position.WithWhole(YappingMawLinkPosition(state, 3));
        AddYappingMawQuadraticSpeed(state);
        // A negative extension means the chain has fully retracted; anything else stays in this
        // action.
        if (!state.Extension.IsNegative)
        {
            // Reaching the largest curl clamps the extension and flips the phase; when the cap is
            // reached while Retracting, the speed curve also skips one extra mark before extending
            // again.
            if (state.Extension.WholeUnits >= YappingMawAttackDefinitions.LargestCurl.WholeUnits)
            {
                state.Extension = YappingMawAttackDefinitions.LargestCurl;
                if (state.CurlPhase == YappingMawCurlPhase.Retracting)
                {
                    state.SpeedCurvePlace += QuadraticSpeedCurvePlace.OneMark;
                    state.CurlPhase = YappingMawCurlPhase.Extending;
                }
                else
                {
                    state.CurlPhase = YappingMawCurlPhase.Retracting;
                }
            }

            // A grabbed Samus is moved with the mouth on every update of the extension.
            if (state.HasGrabbedSamus)
            {
                PositionSamusInYappingMaw(place, state, samus);
            }

            return;
        }

        // Retraction is over: grabs are held off for 48 updates and the cooldown animation for the
        // current aim is restarted from its beginning.
        state.Action = YappingMawAction.RetractedDelay;
        state.GrabCooldown = YappingMawGrabCooldown.Started(48);
        var attack = yappingMawSpawnSettings.Attack;
        state.Playback = new AnimationPlayback<YappingMawSegment>(
            YappingMawAnimations.StartingWith(YappingMawReach.Of(attack).CooldownAfter(state.Aim)),
            AnimationPlace.StartOfAnimation);
        place.AnimationClock.Restart();
        // Whether a held Samus is placed once more on this update depends on the attack direction
        // and on whether the aim is horizontal.
        if (state.HasGrabbedSamus &&
            YappingMawRetractionHold.CarriesHeldSamus(
                attack,
                state.Aim is YappingMawAim.Right or YappingMawAim.Left))
        {
            PositionSamusInYappingMaw(place, state, samus);
        }
    }

    /// <summary>
    /// The phase decides the sign of the change, and the curve advances one mark per call, so the
    /// step size follows the speed curve from update to update.
    /// </summary>
    internal static void AddYappingMawQuadraticSpeed(YappingMawEnemyState state)
    {
        state.Extension = state.Extension.MovedBy(
            YappingMawCurlPhases.CurlChange(state.CurlPhase, state.SpeedCurvePlace.Speed.Speed));
        state.SpeedCurvePlace += QuadraticSpeedCurvePlace.OneMark;
    }

    /// <summary>
    /// Samus stays pinned to the mouth throughout the delay; she is freed only when the countdown
    /// finishes and no death sequence is running, so during a death sequence the maw stays in this
    /// action.
    /// </summary>
    private void WaitAfterYappingMawRetraction(RoomEnemyPlace mouth, YappingMawEnemyState state, SamusState samus)
    {
        if (state.HasGrabbedSamus)
        {
            PositionSamusInYappingMaw(mouth, state, samus);
        }

        if (!state.RetractedDelayTimer.Step() || samus.DeathSequence.IsActive)
        {
            return;
        }

        // Resetting the timer to 65 and restarting the grab cooldown prepares the next cycle
        // before returning to waiting.
        samus.Control.Unlock();
        state.HasGrabbedSamus = false;
        state.GrabCooldown = YappingMawGrabCooldown.Started(48);
        state.RetractedDelayTimer = UpdateCountdown.Lasting(65);
        state.Action = YappingMawAction.WaitingForSamus;
    }

    private void PositionSamusInYappingMaw(
        RoomEnemyPlace place,
        YappingMawEnemyState state,
        SamusState samus)
    {
        // An active grapple is dropped instead of changing the pose; otherwise spin or wall
        // jumping is replaced by the normal pose for her facing, with collision radii and pose
        // history updated to match.
        if (samus.Grapple.Phase is not GrapplePhase.None)
        {
            samus.Grapple.Phase = GrapplePhase.Dropped;
        }
        else
        {
            var movementType = SamusPoseMetadata.ReadMovementType(samus);
            if (movementType is SamusMovementType.SpinJumping or SamusMovementType.WallJumping)
            {
                samus.ChangePose(SamusPoseMetadata.IsFacing(samus, SamusFacingDirection.Left)
                    ? SamusPoseId.FacingLeftNormalPose
                    : SamusPoseId.FacingRightNormalPose);
                SamusPoseMetadata.RefreshCollisionRadii(samus);
                samus.CommitPoseHistory();
            }
        }

        // Samus is placed at the mouth plus the held offset chosen from the aim, and her scrolling
        // speed is capped afterwards.
        samus.Position = samus.Position.WithWhole(place.Position.Whole + state.HeldSamusOffset);
        _scrollCap.CapSamusScrollingSpeed(samus);
    }

    private static void ResolveYappingMawTouch(
        YappingMawEnemyState state,
        SamusState samus)
    {
        // A grab needs an allowing cooldown and no existing hold; marking the cooldown Spent and
        // setting the flag stops the same contact from grabbing again.
        if (!state.GrabCooldown.AllowsGrab || state.HasGrabbedSamus)
        {
            return;
        }

        state.GrabCooldown = YappingMawGrabCooldown.Spent;
        state.HasGrabbedSamus = true;
        samus.Control.LockOutPlayer();
    }

    internal static void ResolveYappingMawShotAfterCommon(
        RoomEnemyPlace place,
        YappingMawEnemyState state,
        SamusState samus)
    {
        // On death every link body that exists is deleted, the root actor ends and Samus is
        // released.
        if (place.Health == 0)
        {
            foreach (var link in state.Links)
            {
                link.Body?.Delete();
            }

            state.RootEffectActor.End();
            ReleaseSamusFromYappingMaw(state, samus);
            return;
        }

        // A living maw releases Samus only while its freeze is still running.
        if (place.Freeze.IsOver)
        {
            return;
        }

        ReleaseSamusFromYappingMaw(state, samus);
    }

    private static void ReleaseSamusFromYappingMaw(YappingMawEnemyState state, SamusState samus)
    {
        // Control is handed back only outside a death sequence, but the hold flag is cleared in
        // both cases.
        if (!samus.DeathSequence.IsActive)
        {
            samus.Control.Unlock();
        }

        state.HasGrabbedSamus = false;
    }

    /// <summary>
    /// Applies the same shading chosen for the mouth to every link body and to the root actor.
    /// </summary>
    internal static void RunYappingMawFrozen(RoomEnemyPlace place, YappingMawEnemyState state)
    {
        var shading = SelectYappingMawFrozenShading(place.Shading, place.Freeze.UpdatesLeft);
        foreach (var link in state.Links)
        {
            if (link.Body is { } body)
            {
                body.Graphics = body.Graphics.In(shading);
            }
        }

        state.RootEffectActor.Graphics = state.RootEffectActor.Graphics.In(shading);
    }

    private static PictureShading SelectYappingMawFrozenShading(
        PictureShading originalShading,
        int frozenTimer)
    {
        // Above 90 updates left the frozen look always shows; below 90 it alternates with the
        // normal shading by the flash phase, and at zero the normal shading returns.
        if (frozenTimer == 0 ||
            frozenTimer < 90 &&
            !EnemyDrawPhaseDefinitions.FrozenColoursShown.IsInSecondHalfAt(frozenTimer))
        {
            return originalShading;
        }

        return EnemyShades.FrozenLook;
    }

    internal static void SetYappingMawHeldOffset(YappingMawEnemyState state, YappingMawAim aim)
    {
        state.HeldSamusOffset = YappingMawAttackGeometry.HeldSamusOffset(aim);
    }

    private void PlayYappingMawAttackSound(YappingMawEnemyState state)
    {
        // Uses the off-screen flag recorded at the start of the current main update.
        if (state.IsOffScreen)
        {
            return;
        }

        _audio.QueueEnemySound(EnemySoundEffectDefinitions.YappingMawAttackSound, SoundRequestPriority.Normal);
    }

    private static void PositionYappingMawBodyProjectile(
        YappingMawLink link,
        Position16<RoomPixels> position)
    {
        if (link.Body is { } body)
        {
            body.Position = body.Position.WithWhole(position);
        }
    }

    private static Position16<RoomPixels> YappingMawLinkPosition(
        YappingMawEnemyState state,
        int segment) => state.Origin + state.Links[segment].Offset;

    private static bool IsYappingMawPointOffScreen(
        RoomEnemyPlace place,
        Position16<RoomPixels> camera) =>
        !EnemyView.Contains(place.Position.Whole, camera);

    /// <summary>
    /// When the horizontal gap alone satisfies the single-axis reach, that gap is the distance and
    /// the aim is a quarter turn; the vertical gap is checked the same way next.
    /// </summary>
    private static YappingMawTarget CalculateYappingMawTarget(
        Position16<RoomPixels> origin,
        Position16<RoomPixels> samus)
    {
        var horizontalDistance = samus.X - origin.X;
        var xDistance = System.Math.Abs(horizontalDistance);
        if (YappingMawDistanceReach.MeasuresByAxisAlone(xDistance))
        {
            return new YappingMawTarget(xDistance, TrigonometryAngle.QuarterTurn);
        }

        var verticalDistance = samus.Y - origin.Y;
        var yDistance = System.Math.Abs(verticalDistance);
        if (YappingMawDistanceReach.MeasuresByAxisAlone(yDistance))
        {
            return new YappingMawTarget(yDistance, TrigonometryAngle.QuarterTurn);
        }

        // Otherwise the angle from the absolute gaps weights each gap by a sine term, and the sum
        // of the two absolute parts is the distance; the returned aim angle uses the signed gaps
        // so it keeps the side Samus is on.
        var angle = EnemyMath.CalculateAimAngle(
            new Offset16<RoomPixels>(xDistance, yDistance));
        var distance = System.Math.Abs(EnemyMath.CircleSinePixels(
                angle - TrigonometryAngle.QuarterTurn,
                xDistance))
            + System.Math.Abs(EnemyMath.CircleSinePixels(angle, yDistance));
        var aimAngle = EnemyMath.CalculateAimAngle(
            new Offset16<RoomPixels>(horizontalDistance, verticalDistance));
        return new YappingMawTarget(distance, aimAngle);
    }

    /// <summary>
    /// The aim is the Aims entry at the position of the nearest direction within the clockwise
    /// direction list.
    /// </summary>
    internal static YappingMawAim AimOf(TrigonometryAngle aim) =>
        YappingMawAnimationDefinitions.Aims.At(
            System.Array.IndexOf(
                TrigonometryAngle.DirectionsClockwise,
                aim.NearestDirection()));

    /// <summary>
    /// X is the Y formula taken a quarter turn earlier, giving the cosine-side component of the
    /// same oval.
    /// </summary>
    internal static int CalculateYappingMawX(TrigonometryAngle angle, int length) =>
        CalculateYappingMawY(angle - TrigonometryAngle.QuarterTurn, length);

    /// <summary>
    /// Reverses the sine of the angle and scales it by the radius in use, rounding down to pixel
    /// pairs.
    /// </summary>
    internal static int CalculateYappingMawY(TrigonometryAngle angle, int length) =>
        UnitComponent.CoarseFineSineOf(angle)
            .Reversed
            .ReachRoundedDownToPixelPairsOf(ShortCircleProduct.RadiusInUse(length));

    /// <summary>
    /// Only the supplied after-common callback is attached, and nothing else is set on the
    /// reaction.
    /// </summary>
    internal static EnemyBombReaction YappingMawBombReaction(
        System.Action<EnemyBombHitContext> afterCommon) =>
        new() { AfterCommon = afterCommon };

    /// <summary>
    /// Adapts the shared AI frame to the main update by passing on only Samus and the camera
    /// position.
    /// </summary>
    internal void RunYappingMawMainAi(
        YappingMawSpawnSettings yappingMawSpawnSettings,
        RoomEnemyPlace place,
        YappingMawEnemyState yappingMawEnemyState,
        IEnemyAiFrame frame) =>
        RunYappingMawMain(
            yappingMawSpawnSettings,
            place,
            yappingMawEnemyState,
            frame.Samus,
            frame.Camera);

    /// <summary>
    /// Built on first access and cached in the backing field; each of the four actions has exactly
    /// one entry, and the unused parameters are discarded per entry.
    /// </summary>
    private IdentityTable<YappingMawAction, System.Action<YappingMawSpawnSettings, RoomEnemyPlace, YappingMawEnemyState, SamusState>> RunYappingMawMainForYappingMawAction => field ??=
        new IdentityTable<YappingMawAction, System.Action<YappingMawSpawnSettings, RoomEnemyPlace, YappingMawEnemyState, SamusState>>(
            new Dictionary<YappingMawAction, System.Action<YappingMawSpawnSettings, RoomEnemyPlace, YappingMawEnemyState, SamusState>>
            {
                [YappingMawAction.WaitingForSamus] = (settings, place, state, samus) =>
                    WaitForSamusWithYappingMaw(settings, state, samus),
                [YappingMawAction.BeginExtension] = (_, place, state, samus) =>
                    BeginYappingMawExtension(place, state),
                [YappingMawAction.ExtendingOrRetracting] = (settings, place, state, samus) =>
                    AdvanceYappingMawExtension(settings, place, state, samus),
                [YappingMawAction.RetractedDelay] = (_, place, state, samus) =>
                    WaitAfterYappingMawRetraction(place, state, samus),
            });

    /// <summary>
    /// Advances the mouth animation stored in state.Playback, writing the new playback back and
    /// routing each cue it reaches to ApplyYappingMawCue.
    /// </summary>
    internal void AdvanceYappingMawTypedAnimation(
        RoomEnemyPlace place,
        YappingMawEnemyState yappingMawEnemyState) =>
        EnemyAnimationPlayback.Advance(
            place,
            yappingMawEnemyState,
            YappingMawAnimations.Segments,
            state => state.Playback,
            static (state, playback) =>
            {
                state.Playback = playback;
            },
            (YappingMawEnemyState state, YappingMawCue cue) =>
            {
                ApplyYappingMawCue(state, cue);
                return null;
            });

    /// <summary>
    /// The reactions are static, so this instance travels in the context to reach its own per-kind
    /// table.
    /// </summary>
    private void ApplyYappingMawCue(YappingMawEnemyState state, YappingMawCue cue) =>
        cue.React(ApplyYappingMawCueReactions, new ApplyYappingMawCueContext(state, this));

    /// <summary>
    /// A HoldSamus cue resets the held offset from the cue's aim; a Signal cue is looked up by its
    /// kind.
    /// </summary>
    private static YappingMawCueReactions<ApplyYappingMawCueContext> ApplyYappingMawCueReactions { get; } =
        new YappingMawCueReactions<ApplyYappingMawCueContext>(
            (YappingMawCue.HoldSamus hold, ApplyYappingMawCueContext context) =>
                SetYappingMawHeldOffset(context.State, hold.Aim),
            (YappingMawCue.Signal signal, ApplyYappingMawCueContext context) =>
                context.Owner.ApplyYappingMawCueForYappingMawCueKind[signal.Kind](context.State));

    /// <summary>
    /// Only the bite-sound signal is mapped here.
    /// </summary>
    private IdentityTable<YappingMawCueKind, System.Action<YappingMawEnemyState>> ApplyYappingMawCueForYappingMawCueKind => field ??=
        new IdentityTable<YappingMawCueKind, System.Action<YappingMawEnemyState>>(
            new Dictionary<YappingMawCueKind, System.Action<YappingMawEnemyState>>
            {
                [YappingMawCueKind.PlayBiteSound] =
                    state => PlayYappingMawAttackSound(state),
            });

    internal static EnemyShotReaction YappingMawShotReaction(
        System.Action<EnemyShotHitContext> afterCommon) =>
        new() { AfterCommon = afterCommon };

    /// <summary>
    /// A touch only ever attempts a grab.
    /// </summary>
    internal static void ReactToYappingMawTouch(
        EnemyTouchContext context,
        YappingMawEnemyState yappingMawEnemyState) =>
        ResolveYappingMawTouch(yappingMawEnemyState, context.Samus);

    /// <summary>
    /// Pairs the state with its owning behaviour so the static cue reactions can call instance
    /// members.
    /// </summary>
    private readonly record struct ApplyYappingMawCueContext(
        YappingMawEnemyState State,
        YappingMawBehavior Owner);
}
