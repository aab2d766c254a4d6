/*
 * Steps Mother Brain from her first-phase body into the second phase, through the rise out of the
 * floor and a head-stretching display. Each step method reads and writes only the
 * MotherBrainEnemyState it is given, and records the next step in AscentPhase, or in
 * Phase2FightPhase for the stretching steps. Most timed steps tick PhaseTimer and return early
 * until it runs out. They then arm the timer for the next step and call that step directly. The
 * instance steps use the injected services for music, earthquake, random numbers, dust clouds and
 * sounds.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainAscent
{
    /// <summary>
    /// These services are only reached from the instance methods StartMotherBrainAscent,
    /// RaiseMotherBrain and the dust helper; the static steps work purely on the state argument.
    /// </summary>
    private readonly EnemyRoomBinding _room;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly RoomEarthquake _earthquake;
    private readonly EnemyPresentation _presentation;
    private readonly EnemyFrameContext _frameContext;
    private readonly MotherBrainEncounter _motherBrainEncounter;

    internal MotherBrainAscent(
        EnemyRoomBinding room,
        EnemyProjectileEngine projectiles,
        RoomEarthquake earthquake,
        EnemyPresentation presentation,
        EnemyFrameContext frameContext,
        MotherBrainEncounter motherBrainEncounter
    )
    {
        _room = room;
        _projectiles = projectiles;
        _earthquake = earthquake;
        _presentation = presentation;
        _frameContext = frameContext;
        _motherBrainEncounter = motherBrainEncounter;
    }

    /// <summary>
    /// No timer is involved here, so a single call moves straight on to SetupPhase2Brain.
    /// </summary>
    internal static void SetupMotherBrainPhaseTwoGraphics(MotherBrainEnemyState state)
    {
        state.Colours.ShowPhaseTwo();
        state.AscentPhase = MotherBrainAscentPhase.SetupPhase2Brain;
        state.BodyParts.Reveal();
    }

    internal static void SetupMotherBrainPhaseTwoBrain(MotherBrainEnemyState state)
    {
        state.BrainAction = MotherBrainBrainAction.ShowsBrainOnNeck;
        // Removing IgnoresSamus from body and head means contact with Samus counts again once the
        // second phase begins.
        state.Body.Contact = state.Body.Contact.Without(EnemyContact.IgnoresSamus);
        state.Head.Contact = state.Head.Contact.Without(EnemyContact.IgnoresSamus);
        // Hexadecimal 0x4650 is 18000, the head's health for the second phase.
        state.Head.Health = 0x4650;
        state.AscentPhase = MotherBrainAscentPhase.PauseForSuspense;
        state.PhaseTimer.LastFor(MotherBrainWaitDefinitions.SuspenseUpdates);
        // Calling the next step straight away spends its first timer tick in this same update
        // rather than losing an update to the hand-off.
        PauseBeforeMotherBrainRises(state);
    }

    internal static void PauseBeforeMotherBrainRises(MotherBrainEnemyState state)
    {
        // While the timer is still running, the phase stays PauseForSuspense, so this method runs
        // again next update until StepRunsOut reports the end.
        if (!state.PhaseTimer.StepRunsOut())
            return;

        state.AscentPhase = MotherBrainAscentPhase.PrepareForRising;
        state.PhaseTimer.LastFor(MotherBrainWaitDefinitions.BeforeRisingUpdates);
        PrepareMotherBrainForRising(state);
    }

    internal static void PrepareMotherBrainForRising(MotherBrainEnemyState state)
    {
        if (!state.PhaseTimer.StepRunsOut())
            return;

        // The floor clip stays on for the whole rise and is cleared in RaiseMotherBrain once the
        // body reaches its final height.
        state.RisingFloorClipActive = true;
        state.Head.Presence = state.Head.Presence.With(EnemyPresence.Hidden);
        MotherBrainEncounterAccess.SetMotherBrainBrainAnimation(
            state,
            MotherBrainHeadSegment.WholeHeadMouthClosed
        );
        state.AscentPhase = MotherBrainAscentPhase.WaitBeforePause;
        state.PhaseTimer.LastFor(MotherBrainWaitDefinitions.BeforePauseUpdates);
        WaitBeforeMotherBrainAscentPause(state);
    }

    internal static void WaitBeforeMotherBrainAscentPause(MotherBrainEnemyState state)
    {
        if (!state.PhaseTimer.StepRunsOut())
            return;

        state.AscentPhase = MotherBrainAscentPhase.ContinuePausing;
        state.PhaseTimer.LastFor(257);
        ContinueMotherBrainAscentPause(state);
    }

    internal static void ContinueMotherBrainAscentPause(MotherBrainEnemyState state)
    {
        if (!state.PhaseTimer.StepRunsOut())
            return;

        // AscentPhase moves to StartMusicAndEarthquake without calling StartMotherBrainAscent,
        // because a static method cannot reach that instance step.
        state.Body.Position = state.Body.Position.WithWhole(MotherBrainFightDefinitions.StandingBodyPosition);
        state.BodyPlacement = MotherBrainBodyPlacement.FollowsBody;
        state.HitboxesEnabled =
            MotherBrainHitboxParts.Body
            | MotherBrainHitboxParts.Brain
            | MotherBrainHitboxParts.Neck;
        state.AscentPhase = MotherBrainAscentPhase.StartMusicAndEarthquake;
    }

    internal void StartMotherBrainAscent(MotherBrainEnemyState state)
    {
        MotherBrainEncounterAccess.SetMotherBrainBodyAnimation(state, MotherBrainBodySegment.Crouched);

        state.Head.AnimationClock.StepOnNextUpdate();
        state.Body.Presence = state.Body.Presence.Without(EnemyPresence.Hidden);
        state.Body.Position = state.Body.Position.WithWhole(MotherBrainFightDefinitions.StandingBodyPosition);
        state.BodyPlacement = MotherBrainBodyPlacement.FollowsBody;
        _motherBrainEncounter.RequestMusic(
            MusicRequest.SelectTrack(MusicTrack.MotherBrainBattle),
            MusicQueueDelay.Shortest
        );
        // The earthquake has no timer here; RaiseMotherBrain stops it explicitly when the body
        // reaches height 188.
        _earthquake.Start(MotherBrainFightDefinitions.RiseShake, 256);
        state.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Rising;
        state.NeckMovementEnabled = true;
        // The lower and upper neck are given opposite movements while the body rises.
        state.LowerNeckMovement = MotherBrainNeckMovement.Raise;
        state.UpperNeckMovement = MotherBrainNeckMovement.Lower;
        state.AscentPhase = MotherBrainAscentPhase.RaiseMotherBrain;
    }

    internal void RaiseMotherBrain(MotherBrainEnemyState state)
    {
        // Movement is tied to the shared frame counter, so on updates the cadence does not mark as
        // due nothing moves and no dust is spawned.
        if (!MotherBrainCadenceDefinitions.AscentStep.IsDue(_frameContext.FrameCounter))
            return;

        SpawnMotherBrainAscentDust(state);
        // Each due step lifts the body 2 pixels. Starting at 199 it goes 197, 195 and so on to
        // 189, then 187, which fails the greater-than-188 test and is clamped back to 188.
        state.Body.Position = state.Body.Position.WithWholeY(state.Body.Position.Y.Whole - 2);
        state.BodyPlacement = MotherBrainBodyPlacement.FollowsBody;
        if (state.Body.Position.Y.Whole > 188)
            return;

        state.Body.Position = state.Body.Position.WithWholeY(188);
        _earthquake.Stop();
        state.RisingFloorClipActive = false;
        MotherBrainEncounterAccess.SetMotherBrainBodyAnimation(
            state,
            MotherBrainBodySegment.StandAfterCrouchSlow
        );
        state.AscentPhase = MotherBrainAscentPhase.WaitUntilUncrouched;
    }

    /// <summary>
    /// Spawns a small or big dust cloud at the next of eight predefined dust positions
    /// and requests the ascent dust sound.
    /// </summary>
    private void SpawnMotherBrainAscentDust(MotherBrainEnemyState state)
    {
        var dustPosition = state.Bursts.NextOf(MotherBrainAscentDustDefinitions.DustPositions);
        int randomValue = _room.Random.Read();
        // A single room random read decides between a big and a small cloud for each step.
        var animation = MotherBrainRandomDefinitions.AscentDustIsBig.IsTakenBy(randomValue)
            ? DustExplosionAnimation.BigDustCloud
            : DustExplosionAnimation.SmallDustCloud;
        _projectiles.SpawnDustOrExplosion(dustPosition, animation);
        _motherBrainEncounter.RequestBodySound(MotherBrainSoundDefinitions.AscentDust);
    }

    internal static void WaitForMotherBrainToFinishUncrouching(MotherBrainEnemyState state)
    {
        // Pose is not changed in this method; it keeps returning each update until Pose reads
        // Standing.
        if (state.Pose != MotherBrainBodyPose.Standing)
            return;

        state.FromFakeDeathGrey.StartAfter(1);
        state.AscentPhase = MotherBrainAscentPhase.TransitionFromGray;
    }

    /// <summary>
    /// Phase2FightPhase here chains three timed steps: the stretch, bringing the head back up, then
    /// finishing. The chain ends in Thinking.
    /// </summary>
    internal static void ShakeMotherBrainHeadMenacingly(MotherBrainEnemyState state)
    {
        if (!state.PhaseTimer.StepRunsOut())
            return;

        MotherBrainEncounterAccess.SetMotherBrainBrainAnimation(
            state,
            MotherBrainHeadSegment.StretchingPhase2
        );
        state.Phase2FightPhase = MotherBrainPhase2FightPhase.StretchingBringHeadUp;
        state.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Slow;
        state.PhaseTimer.LastFor(MotherBrainWaitDefinitions.StretchUpdates);
        BringMotherBrainHeadBackUp(state);
    }

    internal static void BringMotherBrainHeadBackUp(MotherBrainEnemyState state)
    {
        if (!state.PhaseTimer.StepRunsOut())
            return;

        state.LowerNeckMovement = MotherBrainNeckMovement.BobDown;
        state.UpperNeckMovement = MotherBrainNeckMovement.BobUp;
        // The neck bob set just above runs during the AfterStretchUpdates wait before stretching
        // finishes.
        state.Phase2FightPhase = MotherBrainPhase2FightPhase.StretchingFinish;
        state.PhaseTimer.LastFor(MotherBrainWaitDefinitions.AfterStretchUpdates);
        FinishMotherBrainStretching(state);
    }

    internal static void FinishMotherBrainStretching(MotherBrainEnemyState state)
    {
        if (!state.PhaseTimer.StepRunsOut())
            return;

        // Small purple breath is enabled only when the stretch sequence ends, as the fight
        // switches to Thinking.
        state.SmallPurpleBreathGenerationEnabled = true;
        state.Phase2FightPhase = MotherBrainPhase2FightPhase.Thinking;
    }
}
