using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Draygon;

/// <summary>
/// Draygon's grab: the chase to a goop-slowed Samus, the carry to the spiral's target, the widening
/// and rising spiral with its tail whips, the final whips and the release. While Samus is held,
/// Draygon's body ignores her touch, and a grapple connected to a wall keeps Draygon hurt so the
/// shocks land.
/// </summary>
internal sealed partial class DraygonGrab
{
    private readonly EnemyPassEvents _passEvents;
    private readonly EnemyRoomBinding _room;
    private readonly RoomEffectActors _effectActors;
    private readonly SamusScrollCap _scrollCap;
    private readonly DraygonTurrets _turrets;

    internal DraygonGrab(
        EnemyPassEvents passEvents,
        EnemyRoomBinding room,
        RoomEffectActors effectActors,
        SamusScrollCap scrollCap,
        DraygonTurrets turrets)
    {
        _passEvents = passEvents;
        _room = room;
        _effectActors = effectActors;
        _scrollCap = scrollCap;
        _turrets = turrets;
    }

    /// <summary>Whether Samus, held by Draygon, has her grapple connected.</summary>
    internal static bool IsDraygonGrappleConnected(SamusState samus) =>
        samus.DraygonGrabbed.IsActive
        && samus.Grapple.Phase is GrapplePhase.ConnectedLocked or GrapplePhase.ConnectedSwinging;

    internal void ChaseAndTryToGrabSamus(DraygonEnemyState state, SamusState samus, int frameCounter)
    {
        _turrets.ObserveDraygonTurretCadence(samus, frameCounter);
        // Draygon heads for the place from which its claws hold Samus where she is now.
        var holdingPlace = samus.Position.Whole + new Offset16<RoomPixels>(
            -SamusDraygonHoldDefinitions.HeldAhead.Toward(state.Facing),
            -SamusDraygonHoldDefinitions.HeldBelow);
        if (!MoveToward(state.Body, holdingPlace, DraygonGrabDefinitions.ChaseSpeed, DraygonArenaDefinitions.GrabWindow))
        {
            return;
        }

        samus.DraygonGrabbed.Begin(samus, state.Facing);
        _passEvents.Publish(new PoseRequestsDiscarded());
        state.Body.Contact = state.Body.Contact.With(EnemyContact.IgnoresSamus);
        state.ArmsPart.StartAnimation(state.Facing == HorizontalDirection.Right
            ? DraygonSegment.ArmsFacingRightGrab
            : DraygonSegment.ArmsFacingLeftGrab);
        state.Step = DraygonPhaseSteps.CarrySamus();
    }

    /// <summary>
    /// While the grapple stays connected Draygon is kept hurt, so its hurt reaction runs instead
    /// of this step and deals the grapple shocks; once it lets go, the spiral goes on.
    /// </summary>
    internal static void RepelDraygonWithGrapple(DraygonEnemyState state, SamusState samus)
    {
        RoomEnemyPlace body = state.Body;
        if (!IsDraygonGrappleConnected(samus))
        {
            state.Step = DraygonPhaseSteps.FlailWithSamus();
            return;
        }

        body.HurtFlash.Restart(body.HurtFlashFrames + DraygonArenaDefinitions.GrappleShockFlashExtension);
        body.MarkHurt();
    }

    internal void CarrySamusToDraygonSpiral(DraygonEnemyState state, SamusState samus)
    {
        if (!CarrySamus(state, samus))
        {
            return;
        }

        if (!MoveToward(state.Body, DraygonGrabDefinitions.SpiralTarget, DraygonGrabDefinitions.ChaseSpeed,
                DraygonArenaDefinitions.SpiralTargetTolerance))
        {
            return;
        }

        // The spiral starts from its target with no width, turning fastest.
        state.SpiralCenter = state.SpiralCenter.StartSpiral(DraygonGrabDefinitions.SpiralTarget);
        state.SpiralXRadius = SignedSixteenSixteen.Zero;
        state.SpiralAngle = DraygonGrabDefinitions.InitialSpiralAngle;
        state.SpiralAngleDelta = DraygonGrabDefinitions.InitialSpiralAngleDelta;
        StartFlail(state);
    }

    internal void CarrySamusInDraygonSpiral(DraygonEnemyState state, SamusState samus)
    {
        if (!CarrySamus(state, samus))
        {
            return;
        }

        // The spiral is done once it is as wide as it gets; the final whips then end the grab.
        if (!FlySpiral(state))
        {
            state.Step = DraygonPhaseSteps.FinalTailWhips();
            return;
        }

        if (DraygonRandomDefinitions.TailWhips.IsTakenBy(_room.Random.Generate()))
        {
            state.Step = DraygonPhaseSteps.BeginTailWhipWithSamus();
        }
    }

    internal void BeginDraygonTailWhip(DraygonEnemyState state, SamusState samus)
    {
        if (!CarrySamus(state, samus))
        {
            return;
        }

        state.TailPart.StartAnimation(state.Facing == HorizontalDirection.Right
            ? DraygonSegment.TailFacingRightWhip
            : DraygonSegment.TailFacingLeftWhip);
        state.TailWhipPause.LastFor(DraygonGrabDefinitions.TailWhipUpdates);
        state.Step = DraygonPhaseSteps.TailWhipWithSamus();
    }

    internal void RunDraygonTailWhip(DraygonEnemyState state, SamusState samus)
    {
        if (!CarrySamus(state, samus))
        {
            return;
        }

        FlySpiral(state);
        if (state.TailWhipPause.StepRunsOut())
        {
            StartFlail(state);
        }
    }

    internal void BeginDraygonFinalTailWhips(DraygonEnemyState state, SamusState samus)
    {
        if (!CarrySamus(state, samus))
        {
            return;
        }

        // The final whips end on the release cue, which moves the fight to the release step.
        state.TailPart.StartAnimation(state.Facing == HorizontalDirection.Right
            ? DraygonAnimations.TailFacingRightFinalWhips
            : DraygonAnimations.TailFacingLeftFinalWhips);
        state.Step = DraygonPhaseSteps.FinalTailWhipsWait();
    }

    internal void WaitForDraygonFinalTailWhips(DraygonEnemyState state, SamusState samus) =>
        CarrySamus(state, samus);

    internal void ReleaseSamusFromDraygon(DraygonEnemyState state, SamusState samus)
    {
        ReleaseSamusDuringEnemyUpdate(samus);
        ClimbAway(state);
    }

    /// <summary>Lets a held Samus go at once, as when Draygon dies holding her.</summary>
    internal void ReleaseSamusDuringEnemyUpdate(SamusState samus)
    {
        if (!samus.DraygonGrabbed.IsActive)
        {
            return;
        }

        samus.DraygonGrabbed.ReleaseByDraygon(samus);
        _passEvents.Publish(new PoseRequestsDiscarded());
    }

    /// <summary>
    /// Counts Samus's escape presses and places her in Draygon's claws. Returns false when she got
    /// free, after Draygon has turned to climbing away; a connected grapple hands the fight to the
    /// grapple step.
    /// </summary>
    private bool CarrySamus(DraygonEnemyState state, SamusState samus)
    {
        RoomEnemyPlace body = state.Body;
        if (samus.DraygonGrabbed.IsActive)
        {
            samus.DraygonGrabbed.CheckDraygonEscape(samus, samus.InputSnapshot.PressesSeenLastUpdate);
        }

        bool escaped = samus.DraygonGrabbed.CarryTo(samus, body.Position.Whole, state.Facing);
        _scrollCap.CapSamusScrollingSpeed(samus);
        if (escaped)
        {
            _passEvents.Publish(new PoseRequestsDiscarded());
            ClimbAway(state);
            return false;
        }

        if (DraygonCadenceDefinitions.GrabFoam.IsDue(body.FrameCounter))
        {
            _effectActors.SpawnRoomEffectActor(
                body.Position.Whole + DraygonParts.TowardFacing(DraygonArenaDefinitions.MouthFacingRight, state.Facing),
                RoomEffectActorKind.DraygonFoam,
                SpriteGraphics.SharedStandard);
        }

        if (IsDraygonGrappleConnected(samus))
        {
            state.Step = DraygonPhaseSteps.RepelGrapple();
            return false;
        }

        return true;
    }

    /// <summary>
    /// One update of the spiral: the angle turns a little slower each time, the width grows and
    /// the centre rises, up to their limits. Returns false once the width is at its limit.
    /// </summary>
    private static bool FlySpiral(DraygonEnemyState state)
    {
        var maximumRadius = SignedSixteenSixteen.FromWholePixels(DraygonGrabDefinitions.MaximumSpiralRadius);
        if (state.SpiralXRadius >= maximumRadius)
        {
            return false;
        }

        state.SpiralAngle += state.SpiralAngleDelta;
        if (state.SpiralAngleDelta > DraygonGrabDefinitions.SpiralTurnSlowing)
        {
            state.SpiralAngleDelta -= DraygonGrabDefinitions.SpiralTurnSlowing;
        }

        state.SpiralXRadius = SignedSixteenSixteen.Min(state.SpiralXRadius + DraygonGrabDefinitions.SpiralRadiusGrowth, maximumRadius);
        if (state.SpiralCenter.Center.Y.Whole > DraygonGrabDefinitions.MinimumSpiralCenterY)
        {
            state.SpiralCenter = state.SpiralCenter.Lifted(DraygonGrabDefinitions.SpiralCenterLift);
        }

        // The spiral is four times as wide as it is high.
        var angle = state.SpiralAngle.ToTrigonometryAngle();
        int radius = state.SpiralXRadius.WholePixels;
        var center = state.SpiralCenter.Center.Whole;
        state.Body.Position = state.Body.Position.WithWhole(center + new Offset16<RoomPixels>(
            EnemyMath.CircleCosinePixels(angle, radius),
            EnemyMath.CircleSinePixels(angle, radius / DraygonArenaDefinitions.SpiralWidthToHeight)));
        return true;
    }

    private static void StartFlail(DraygonEnemyState state)
    {
        state.TailPart.StartAnimation(state.Facing == HorizontalDirection.Right
            ? DraygonSegment.TailFacingRightFlail
            : DraygonSegment.TailFacingLeftFlail);
        state.Step = DraygonPhaseSteps.FlailWithSamus();
    }

    /// <summary>Without Samus, Draygon folds its arms and tail and climbs out of the room.</summary>
    private static void ClimbAway(DraygonEnemyState state)
    {
        bool right = state.Facing == HorizontalDirection.Right;
        state.ArmsPart.StartAnimation(right ? DraygonSegment.ArmsFacingRightIdle : DraygonSegment.ArmsFacingLeftIdle);
        state.TailPart.StartAnimation(right ? DraygonSegment.TailFacingRightIdle : DraygonSegment.TailFacingLeftIdle);
        state.Step = DraygonPhaseSteps.FlyStraightUp();
    }

    /// <summary>
    /// Moves the body up to <paramref name="speed"/> pixels along each axis toward
    /// <paramref name="target"/>, and tells whether it then lies within <paramref name="reach"/> of
    /// it on both.
    /// </summary>
    private static bool MoveToward(RoomEnemyPlace body, Position16<RoomPixels> target, int speed, int reach)
    {
        var whole = body.Position.Whole;
        int dx = DistanceAcrossRoomEdge.Apart(target.X, whole.X);
        int dy = DistanceAcrossRoomEdge.Apart(target.Y, whole.Y);
        int stepX = Math.Clamp(dx, -speed, speed);
        int stepY = Math.Clamp(dy, -speed, speed);
        body.Position = body.Position.WithWrappedWholeX(whole.X + stepX).WithWrappedWholeY(whole.Y + stepY);
        return Math.Abs(dx - stepX) < reach && Math.Abs(dy - stepY) < reach;
    }
}
