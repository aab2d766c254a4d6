using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// The before-open routines and their helper:
/// <c>RunPhantoonStartingFlameSpawner</c> (at <c>$A2C24E</c>),
/// <c>RunPhantoonStartingFlamePause</c>, <c>RunPhantoonStartingFlameOrbitWait</c>,
/// <c>RunPhantoonWavyFadeIn</c> and <c>SpawnPhantoonStartingFlame</c>.
/// </summary>
internal sealed partial class PhantoonOpening : IStateGraphNode
{
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyAudioQueue _audio;
    private readonly PhantoonPresentation _presentation;
    private readonly EnemyPassEvents _passEvents;

    // The starting flames' projectile behavior and motions.
    private readonly PhantoonCombat _combat;

    /// <summary>Creates the before-open routine group over its roster and behavior.</summary>
    internal PhantoonOpening(
        EnemyProjectileEngine projectiles,
        EnemyAudioQueue audio,
        PhantoonPresentation presentation,
        EnemyPassEvents passEvents,
        PhantoonCombat combat)
    {
        _combat = combat;
        _projectiles = projectiles;
        _audio = audio;
        _presentation = presentation;
        _passEvents = Ensure.NotNull(passEvents);
    }

    /// <summary>RunPhantoonStartingFlameSpawner at <c>$A2C24E</c>: spawn a flame each time the wait runs out.</summary>
    internal void RunPhantoonStartingFlameSpawner(PhantoonEnemyState state)
    {
        // Each time the wait runs out one flame spawns and the next angle is taken; after
        // the last one the list restarts, the round damage is cleared, the pause begins
        // and the fight door is announced.
        if (!state.PhaseWait.StepRunsOut())
        {
            return;
        }
        PhantoonEnemyState phantoon = state;
        ListStep<TrigonometryAngle> starting = state.StartingFlames.NextFlame;
        // The flame spawns at the current entry's angle before the list advances. If allocation
        // fails, the sound, the 30-frame wait and the advance still happen.
        SpawnPhantoonStartingFlame(phantoon, starting.Entry);
        _audio.QueueEnemySound(PhantoonSoundDefinitions.StartingFlame, PhantoonSoundDefinitions.StartingFlamePriority);
        // Flames spawn 30 frames apart.
        state.PhaseWait.LastFor(30);
        starting = state.StartingFlames.NextFlame;
        // The Following of the entry just used decides whether another flame remains.
        ListStep<TrigonometryAngle>? following = starting.Following;
        if (following is { } continuing)
        {
            state.StartingFlames.NextFlame = continuing;
            return;
        }
        // Rewinding to First means a later pass starts again from the first angle.
        state.StartingFlames.NextFlame = PhantoonStartingFlamesState.First;
        state.Round.Damage = 0;
        // These steps run only once, after the last flame. The pause then lasts 30 frames before
        // RunPhantoonStartingFlamePause sets the 240-frame wait.
        state.Phase = PhantoonPhase.WaitBeforeActivatingStartingFlames;
        state.PhaseWait.LastFor(30);
        _passEvents.Publish(new PhantoonDoorChanged(PhantoonDoorChange.FightDoor));
    }

    /// <summary>
    /// RunPhantoonStartingFlamePause: once the wait runs out, wait 240 frames for the
    /// starting flames to disappear.
    /// </summary>
    internal static void RunPhantoonStartingFlamePause(PhantoonEnemyState state)
    {
        if (!state.PhaseWait.StepRunsOut())
        {
            return;
        }
        state.PhaseWait.LastFor(240);
        state.Phase = PhantoonPhase.WaitForStartingFlamesToDisappear;
    }

    /// <summary>
    /// RunPhantoonStartingFlameOrbitWait: once the wait runs out, turn translucency on,
    /// show the body, set the intro wave amplitude, resume the body fade, request the boss
    /// music and begin the short body wave.
    /// </summary>
    internal void RunPhantoonStartingFlameOrbitWait(PhantoonEnemyState state)
    {
        if (!state.PhaseWait.StepRunsOut())
        {
            return;
        }
        state.Translucent = true;
        state.Phase = PhantoonPhase.WavyFadeIn;
        state.BodyVisibilityRequest = PhantoonBodyVisibilityRequest.Show;
        // RunPhantoonWavyFadeIn counts this 120-frame wait down. If it runs out before the
        // amplitude settles, the amplitude starts shrinking.
        state.PhaseWait.LastFor(PhantoonArenaDefinitions.WavyFadeInUpdates);
        state.Wave.Amplitude = PhantoonWaveDefinitions.IntroAmplitude;
        // The fade-in starts with shrinking off.
        state.Wave.AmplitudeShrinking = false;
        state.BodyFade.Resume();
        PhantoonAudioRequests.RequestPhantoonMusic(_audio, MusicRequest.SelectTrack(MusicTrack.KraidAndPhantoonBattle));
        state.Wave.PhaseStep = PhantoonWaveDefinitions.PhaseStep;
        state.BodyWave.Begin(PhantoonWaveLength.Short);
    }

    /// <summary>
    /// RunPhantoonWavyFadeIn: advance the fade-in by 12 adjustments, move the scroll
    /// amplitude toward its intro limit, and enter the first-pattern pick with a
    /// thirty-frame hold once it settles.
    /// </summary>
    internal void RunPhantoonWavyFadeIn(RoomEnemyPlace body, PhantoonEnemyState state)
    {
        // Until the amplitude settles, a run-out wait turns the amplitude to shrinking.
        _presentation.AdvancePhantoonFadeIn(body, state, PhantoonColorDefinitions.BodyFadeSteps);
        // The fade advances on every call, including the one on which the amplitude settles.
        if (PhantoonPresentation.AdvancePhantoonWaveAmplitude(
                state.Wave,
                PhantoonWaveDefinitions.IntroAmplitudeChange,
                PhantoonWaveDefinitions.IntroAmplitude))
        {
            // The settled path returns before the wait is stepped, so the 30-frame hold is the
            // only wait left for the pattern pick.
            state.Phase = PhantoonPhase.PickFirstRoundPattern;
            state.BodyVisibilityRequest = PhantoonBodyVisibilityRequest.Show;
            state.PhaseWait.LastFor(PhantoonArenaDefinitions.FirstRoundPickUpdates);
            return;
        }
        // The wait is stepped only while the amplitude has not settled.
        if (state.PhaseWait.StepRunsOut())
        {
            state.Wave.AmplitudeShrinking = true;
        }
    }

    /// <summary>
    /// SpawnPhantoonStartingFlame: allocate a starting flame, drop its position fractions,
    /// stop it, start its orbit at the given angle, place it 48 pixels from the body and
    /// start its intro wait.
    /// </summary>
    internal void SpawnPhantoonStartingFlame(PhantoonEnemyState phantoon, TrigonometryAngle start)
    {
        // The flame sits on the body-derived ring at the given angle and carries its orbit state.
        RoomEnemyPlace body = phantoon.Body;
        EnemyProjectile? flame = _projectiles.AllocateEnemyProjectile(
            RoomEnemyProjectileKind.PhantoonStartingFlame,
            _combat.StartingFlame,
            SpriteGraphics.SpawnedBy(phantoon.BodyOccupant, body.Shading),
            new PhantoonFlameAnimation(_combat.StartingFlame, PhantoonFlameSegment.StartingFlame));
        // A failed allocation leaves no flame and no orbit state.
        if (flame is null)
        {
            return;
        }
        flame.Position = flame.Position.WithoutFractions();
        flame.Velocity = PixelVelocity<RoomPixels>.Zero;
        // The orbit state is built first because placement reads its Angle. The flame sits 48
        // pixels from the body at that angle.
        PhantoonOrbitingFlameState orbit = new PhantoonOrbitingFlameState(phantoon, start);
        _combat.StartingFlame.Orbits.Start(flame, orbit);
        PhantoonCombat.PositionPhantoonFlameAroundBody(flame, body, orbit.Angle, 48);
        // The intro wait begins only after the flame is stopped and placed.
        flame.StartMotion(_combat.StartingFlame.IntroWaiting);
    }
}
