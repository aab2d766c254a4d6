/*
 * Runs a Morph Ball eye enemy made of a mount part, which is only placed, and a body part, which
 * runs each update. The body moves through four actions, waiting, activating, active and
 * deactivating, picked from a lazily built table, and nothing advances until Samus has collected
 * the Morph Ball. Activation queues a sound and requests the single beam state held by this
 * behavior. That beam is then stepped through its stages: start, widen to full width, cycle
 * colours, then fade and reset. The body's animation either holds a computed aim frame or falls
 * back to segment playback.
 */
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

internal sealed partial class MorphBallEyeBehavior(EnemyAudioQueue audio) : IEnemySpecies, IEnemySpawnFactory<MorphBallEyeSpawnSettings>
{
    /// <summary>
    /// Receives the activation sound and the ray-stop sound.
    /// </summary>
    private readonly EnemyAudioQueue _audio = audio;
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.MorphBallEye];
    /// <summary>
    /// One beam state per behavior instance. Every mount initialized by this instance resets it,
    /// and every body's activation requests it.
    /// </summary>
    public MorphBallEyeBeamState MorphBallEyeBeam { get; } = new();

    /// <summary>
    /// Mount settings give an entity that is only placed, while body settings give a running
    /// entity. Any other settings subtype throws InvalidOperationException.
    /// </summary>
    public EnemyOccupant Create(RoomEnemyOccupant occupant, MorphBallEyeSpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common) => settings switch
    {
        MorphBallEyeMountSpawnSettings mount =>
            EnemyOccupant.PlacedOnly(new MorphBallEyeMountEntity(this, occupant, place, common, mount)),
        MorphBallEyeBodySpawnSettings body =>
            EnemyOccupant.Running(new MorphBallEyeEntity(this, occupant, place, common, body)),
        _ => throw new InvalidOperationException($"Undefined Morph Ball eye part {settings}."),
    };

    /// <summary>
    /// A body always starts in WaitForSamus, showing the closed segment for its facing from the
    /// start of the animation.
    /// </summary>
    internal static MorphBallEyeEnemyState InitializeMorphBallEyeBody(
        MorphBallEyeBodySpawnSettings morphBallEyeBodySpawnSettings,
        RoomEnemyPlace place)
    {
        var morphBallEyeEnemyState = new MorphBallEyeEnemyState(MorphBallEyeAction.WaitForSamus);
        ShowNothingUntilAnimated(place);
        morphBallEyeEnemyState.Playback = new AnimationPlayback<MorphBallEyeSegment>(
            MorphBallEyeAnimations.StartingWith(morphBallEyeBodySpawnSettings.Facing == HorizontalDirection.Right
                ? MorphBallEyeSegment.FacingRightClosed
                : MorphBallEyeSegment.FacingLeftClosed), AnimationPlace.StartOfAnimation);
        return morphBallEyeEnemyState;
    }

    /// <summary>
    /// Shifts the place by the side's mount offset, so the mount's position differs from its spawn
    /// point. Resetting the beam here means spawning a mount clears any beam already in progress.
    /// </summary>
    internal MorphBallEyeMountState InitializeMorphBallEyeMount(
        MorphBallEyeMountSpawnSettings morphBallEyeMountSpawnSettings,
        RoomEnemyPlace place)
    {
        var morphBallEyeMountState = new MorphBallEyeMountState();
        ShowNothingUntilAnimated(place);
        var mountDefinition = MorphBallEyeGeometry.Mount(morphBallEyeMountSpawnSettings.Side);
        place.Position += mountDefinition.Offset;
        morphBallEyeMountState.Playback = new AnimationPlayback<MorphBallEyeSegment>(
            MorphBallEyeAnimations.StartingWith(mountDefinition.Animation), AnimationPlace.StartOfAnimation);
        MorphBallEyeBeam.Reset();
        return morphBallEyeMountState;
    }

    /// <summary>
    /// Turns on animation processing, sets the frame to PointAtOrigin and restarts the clock, all
    /// before the caller assigns a playback.
    /// </summary>
    private static void ShowNothingUntilAnimated(RoomEnemyPlace place)
    {
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        place.Frame = EnemyFrameId.PointAtOrigin;
        place.AnimationClock.Restart();
    }

    /// <summary>
    /// Built once on first use through the field keyword and then reused. Deactivating ignores both
    /// the settings and Samus because it only counts down.
    /// </summary>
    private IdentityTable<MorphBallEyeAction, Action<MorphBallEyeBodySpawnSettings, RoomEnemyPlace, MorphBallEyeEnemyState, SamusState>>
        RunMorphBallEyeMainForMorphBallEyeAction => field ??= new(new Dictionary<MorphBallEyeAction, Action<MorphBallEyeBodySpawnSettings, RoomEnemyPlace, MorphBallEyeEnemyState, SamusState>>
        {
            [MorphBallEyeAction.WaitForSamus] = (settings, place, state, samus) => WaitForSamusNearMorphBallEye(settings, place, state, samus),
            [MorphBallEyeAction.Activating] = (_, place, state, samus) => AdvanceMorphBallEyeActivation(place, state, samus),
            [MorphBallEyeAction.Active] = (settings, place, state, samus) => TrackSamusWithMorphBallEye(settings, place, state, samus),
            [MorphBallEyeAction.Deactivating] = (_, place, state, samus) => AdvanceMorphBallEyeDeactivation(state)
        });

    private void RunMorphBallEyeMain(
        MorphBallEyeBodySpawnSettings morphBallEyeBodySpawnSettings,
        RoomEnemyPlace place,
        MorphBallEyeEnemyState state,
        SamusState samus)
    {
        // Without the Morph Ball, the whole machine is frozen and no countdown advances.
        if (!samus.CollectedItems.HasAny(SamusEquipmentFlags.MorphBall))
            return;
        RunMorphBallEyeMainForMorphBallEyeAction[state.Action].Invoke(morphBallEyeBodySpawnSettings, place, state, samus);
    }

    private static void WaitForSamusNearMorphBallEye(
        MorphBallEyeBodySpawnSettings morphBallEyeBodySpawnSettings,
        RoomEnemyPlace eye,
        MorphBallEyeEnemyState state,
        SamusState samus)
    {
        const int ProximityThresholdPixels = 128;

        // Both axes must be within 127 whole pixels. For example, Samus 100 px to the side but 130
        // px above leaves the eye waiting, because 130 >= 128.
        if (Math.Abs(samus.Position.Y.Whole - eye.Position.Y.Whole) >= ProximityThresholdPixels
            || Math.Abs(samus.Position.X.Whole - eye.Position.X.Whole) >= ProximityThresholdPixels)
            return;
        // Activation lasts 32 updates. The clock is set to step on the next update so the
        // activating segment begins at once.
        state.ActionTimer = UpdateCountdown.For(32);
        eye.AnimationClock.StepOnNextUpdate();
        state.Playback = new AnimationPlayback<MorphBallEyeSegment>(
            MorphBallEyeAnimations.StartingWith(morphBallEyeBodySpawnSettings.Facing == HorizontalDirection.Right
                ? MorphBallEyeSegment.FacingRightActivating
                : MorphBallEyeSegment.FacingLeftActivating), AnimationPlace.StartOfAnimation);
        state.Action = MorphBallEyeAction.Activating;
    }

    private void AdvanceMorphBallEyeActivation(RoomEnemyPlace eye, MorphBallEyeEnemyState state, SamusState samus)
    {
        // The angle is set as the action becomes Active, so the first tracking update already has
        // a valid angle.
        if (!state.ActionTimer.StepEnds())
            return;
        _audio.QueueEnemySound(EnemySoundEffectDefinitions.EyeActivationSound, Compatibility.SoundRequestPriority.Normal);
        RequestMorphBallEyeBeam(eye, state);
        state.Action = MorphBallEyeAction.Active;
        state.Angle = CalculateMorphBallEyeAngle(eye, samus);
    }

    private void TrackSamusWithMorphBallEye(
        MorphBallEyeBodySpawnSettings morphBallEyeBodySpawnSettings,
        RoomEnemyPlace eye,
        MorphBallEyeEnemyState state,
        SamusState samus)
    {
        // The active range is wider horizontally than the 128 px wake range. Samus 150 px away
        // sideways keeps an active eye tracking but would not wake a waiting one.
        const int ActiveVerticalThresholdPixels = 128;
        const int ActiveHorizontalThresholdPixels = 176;

        var samusOutsideActiveRange =
            Math.Abs(samus.Position.Y.Whole - eye.Position.Y.Whole) >= ActiveVerticalThresholdPixels
            || Math.Abs(samus.Position.X.Whole - eye.Position.X.Whole) >= ActiveHorizontalThresholdPixels;
        if (samusOutsideActiveRange)
        {
            // Clearing IsActivated is what StepFullMorphBallEyeBeam checks to move the beam to
            // Deactivating. Clearing Aim makes the typed animation fall back to the deactivating
            // segment playback.
            _audio.QueueEnemySound(EnemySoundEffectDefinitions.EyeRaySoundStop, Compatibility.SoundRequestPriority.Normal);
            state.IsActivated = false;
            state.ActionTimer = UpdateCountdown.For(32);
            state.Aim = null;
            state.Playback = new AnimationPlayback<MorphBallEyeSegment>(
                MorphBallEyeAnimations.StartingWith(morphBallEyeBodySpawnSettings.Facing == HorizontalDirection.Right
                    ? MorphBallEyeSegment.FacingRightDeactivating
                    : MorphBallEyeSegment.FacingLeftDeactivating), AnimationPlace.StartOfAnimation);
            state.Action = MorphBallEyeAction.Deactivating;
            eye.AnimationClock.StepOnNextUpdate();
            return;
        }
        // Every active update recomputes the angle and picks the matching aim frame from
        // AimFrames.
        state.Angle = CalculateMorphBallEyeAngle(eye, samus);
        state.Aim = MorphBallEyeAnimations.AimFrames.At(state.Angle);
        eye.AnimationClock.StepOnNextUpdate();
    }

    private static void AdvanceMorphBallEyeDeactivation(MorphBallEyeEnemyState state)
    {
        // After the 32-update countdown the eye waits again, and the narrower 128 px wake check
        // applies.
        if (state.ActionTimer.StepEnds())
            state.Action = MorphBallEyeAction.WaitForSamus;
    }

    /// <summary>
    /// The offset is Samus minus the eye in whole pixels. Subtracting from a quarter turn measures
    /// the angle from the other axis in the opposite direction.
    /// </summary>
    private static RotationAngle CalculateMorphBallEyeAngle(RoomEnemyPlace eye, SamusState samus)
    {
        var relative = new Offset16<RoomPixels>(
            samus.Position.X.Whole - eye.Position.X.Whole,
            samus.Position.Y.Whole - eye.Position.Y.Whole);
        var aimAngle = TrigonometryAngle.QuarterTurn - EnemyMath.CalculateAimAngle(relative);
        return aimAngle.ToAngle();
    }

    private void RequestMorphBallEyeBeam(RoomEnemyPlace eye, MorphBallEyeEnemyState state)
        => MorphBallEyeBeam.Request(eye, state);

    /// <summary>
    /// Does nothing while there is no cast. Otherwise it hands this behavior and the cast to the
    /// cast's current stage.
    /// </summary>
    internal void StepMorphBallEyeBeam()
    {
        var cast = MorphBallEyeBeam.Cast;
        if (cast is not null)
            cast.Stage.Step(this, cast);
    }

    /// <summary>
    /// Marks the eye activated, which is the flag the tracking code clears when Samus leaves range,
    /// and moves the cast to Widening.
    /// </summary>
    internal void StartMorphBallEyeBeam(MorphBallEyeBeamCast cast)
    {
        MorphBallEyeBeam.Color = MorphBallEyeBeamDefinitions.InitialColor;
        cast.Eye.IsActivated = true;
        cast.Stage = MorphBallEyeBeamStage.Widening;
    }

    internal void WidenMorphBallEyeBeam(MorphBallEyeBeamCast cast)
    {
        // The growth increases every step, so the widening accelerates. If growth starts at zero
        // with step g, the half-width after n steps is g·n(n+1)/2. Once it reaches FullHalfWidth,
        // it is replaced by WithWholeStepsOf and the stage becomes Full.
        MorphBallEyeBeam.AngularHalfWidthGrowth += MorphBallEyeBeamDefinitions.WidthGrowthStep;
        MorphBallEyeBeam.AngularHalfWidth += MorphBallEyeBeam.AngularHalfWidthGrowth;
        var angularHalfWidth = MorphBallEyeBeam.AngularHalfWidth;
        if (angularHalfWidth >= MorphBallEyeBeamDefinitions.FullHalfWidth)
        {
            MorphBallEyeBeam.AngularHalfWidth = angularHalfWidth.WithWholeStepsOf(MorphBallEyeBeamDefinitions.FullHalfWidth);
            cast.Stage = MorphBallEyeBeamStage.Full;
        }
    }

    internal void StepFullMorphBallEyeBeam(MorphBallEyeBeamCast cast)
    {
        // An eye that is no longer activated sends the beam to Deactivating without changing its
        // colour on that update.
        if (!cast.Eye.IsActivated)
        {
            cast.Stage = MorphBallEyeBeamStage.Deactivating;
            return;
        }
        // Applies the pending colour and moves to the next entry, so the colour cycles once per
        // update while the beam is full.
        MorphBallEyeBeam.Color = MorphBallEyeBeam.NextColour.Colour;
        MorphBallEyeBeam.NextColour = MorphBallEyeBeam.NextColour.Next;
    }

    internal void FadeMorphBallEyeBeam()
    {
        // Fades one step per call until GreenFaded holds, then resets the whole beam state.
        if (MorphBallEyeBeam.GreenFaded)
        {
            MorphBallEyeBeam.Reset();
            return;
        }
        MorphBallEyeBeam.FadeOneStep();
    }

    /// <summary>
    /// The mount has no aim override and always uses segment playback, with lambdas to read and
    /// store its Playback.
    /// </summary>
    internal static void AdvanceMorphBallEyeMountTypedAnimation(RoomEnemyPlace place, MorphBallEyeMountState morphBallEyeMountState)
        => EnemyAnimationPlayback.AdvanceSilently(
            place,
            morphBallEyeMountState,
            MorphBallEyeAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback);

    internal static void AdvanceMorphBallEyeTypedAnimation(RoomEnemyPlace place, MorphBallEyeEnemyState morphBallEyeEnemyState)
    {
        // While Aim is set, segment playback is skipped. The aim frame is shown only once the
        // clock expires, and ShowForGood then keeps it.
        if (morphBallEyeEnemyState.Aim is { } aimFrame)
        {
            if (!place.AnimationClock.Expire())
                return;
            place.Frame = aimFrame;
            place.AnimationClock.ShowForGood();
            return;
        }

        EnemyAnimationPlayback.AdvanceSilently(
            place,
            morphBallEyeEnemyState,
            MorphBallEyeAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback);
    }

    /// <summary>
    /// Entry point for the body's per-update AI; it takes Samus from the AI frame.
    /// </summary>
    internal void RunMorphBallEyeMainAi(
        MorphBallEyeBodySpawnSettings morphBallEyeBodySpawnSettings,
        RoomEnemyPlace place,
        MorphBallEyeEnemyState morphBallEyeEnemyState,
        IEnemyAiFrame frame)
        => RunMorphBallEyeMain(morphBallEyeBodySpawnSettings, place, morphBallEyeEnemyState, frame.Samus);
}
