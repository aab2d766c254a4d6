using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

/// <summary>
/// Phantoon's death spectacle and post-encounter restoration: the dying
/// swoop, the fade cycles, explosion parade, wavy pixelated fade-out,
/// final vanish, and the Wrecked Ship power-on.
/// </summary>
internal sealed partial class PhantoonDeath
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyPresentation _presentation;
    private readonly EnemyFrameContext _frameContext;
    private readonly EnemyDeathsAndDrops _deathsAndDrops;
    private readonly PhantoonPresentation _phantoonPresentation;
    private readonly PhantoonPatterns _patterns;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyPassEvents _passEvents;

    internal PhantoonDeath(PhantoonDeathDependencies dependencies)
    {
        _audio = dependencies.Audio;
        _passEvents = dependencies.PassEvents;
        _room = dependencies.Room;
        _projectiles = dependencies.Projectiles;
        _presentation = dependencies.Presentation;
        _frameContext = dependencies.FrameContext;
        _deathsAndDrops = dependencies.DeathsAndDrops;
        _phantoonPresentation = dependencies.PhantoonPresentation;
        _patterns = dependencies.Patterns;
    }

    // ------------------------------------------------------------------
    // Death spectacle
    // ------------------------------------------------------------------

    // Dying swoop: the eye keeps tracking Samus while the body swoops toward
    // the death height. Once the body's X lands in [96, 160) the fade cycles
    // begin.
    internal static void RunPhantoonFatalSwoop(RoomEnemyPlace body, PhantoonEnemyState state, SuperMetroid.Core.Samus.SamusState samus)
    {
        PhantoonPatterns.PointPhantoonEyeAtSamus(body, state, samus);
        PhantoonPatterns.MovePhantoonInSwoop(body, state, samus, PhantoonSwoopTarget.DeathHeight);

        ushort originX = body.Position.X.Whole;
        if (originX >= 96 && originX < 160)
        {
            state.Phase = PhantoonPhase.DyingFadeInOut;
        }
    }

    // 10 fade passes total, alternating fade-in and fade-out by the
    // DyingFadeIn cadence. After the last pass the explosion parade starts
    // following a 15-frame wait.
    internal void RunPhantoonDyingFadeCycles(RoomEnemyPlace body, PhantoonEnemyState state)
    {
        // The cadence applied to the pass count chooses the direction, so consecutive passes
        // alternate between fading in and fading out.
        if (PhantoonCadenceDefinitions.DyingFadeIn.IsInSecondHalfAt(state.Death.FadeCycles))
        {
            _phantoonPresentation.AdvancePhantoonFadeIn(body, state, PhantoonColorDefinitions.BodyFadeSteps);
        }
        else
        {
            _patterns.AdvancePhantoonFadeOut(state, PhantoonColorDefinitions.BodyFadeSteps);
        }

        if (!state.BodyFade.IsFinished)
        {
            return;
        }

        state.BodyFade.Resume();
        state.Death.FadeCycles += 1;
        // FadeCycles counts finished passes. It reaches 10 when the tenth pass finishes, and only
        // then does the parade begin.
        if (state.Death.FadeCycles < PhantoonArenaDefinitions.DyingFadeCycles)
        {
            return;
        }

        state.Phase = PhantoonPhase.DyingExplosions;
        state.PhaseWait.LastFor(PhantoonArenaDefinitions.FirstDyingExplosionUpdates);
        state.Death.NextExplosion = PhantoonDeathExplosions.First;
        state.Death.ExplosionPasses = 0;
    }

    // Explosion parade: each step spawns the entry's dust or explosion at its
    // offset from the body and waits the entry's delay. At the end of the
    // table the parade restarts from the first repeated entry; after three
    // passes the final wavy death begins.
    internal void RunPhantoonDyingExplosions(RoomEnemyPlace body, PhantoonEnemyState state)
    {
        // The first explosion waits out the 15 frames set when the fade cycles end. After that,
        // each entry's Delay sets the wait before the next entry.
        if (!state.PhaseWait.StepRunsOut())
        {
            return;
        }

        PhantoonDeathExplosionDefinition current = state.Death.NextExplosion.Entry;
        state.PhaseWait.LastFor(current.Delay);
        Position16<RoomPixels> explosionOrigin = body.Position.Whole + current.Offset;
        _projectiles.SpawnDustOrExplosion(explosionOrigin, current.Type);
        // An explosion type with its own entry in DeathExplosionSounds plays that sound. Every
        // other type falls back to the shared death explosion sound.
        PhantoonAudioRequests.RequestPhantoonCombatSound(_audio, PhantoonSoundDefinitions.DeathExplosionSounds.TryGetValue(current.Type, out SoundEffectId extraSound)
            ? extraSound
            : PhantoonSoundDefinitions.DeathExplosionSound);

        // Entries are chained through Following. When the chain ends, the parade restarts at
        // FirstRepeated rather than First, so any entries before FirstRepeated play only on the
        // first pass.
        if (state.Death.NextExplosion.Following is { } next)
        {
            state.Death.NextExplosion = next;
            return;
        }

        state.Death.NextExplosion = PhantoonDeathExplosions.FirstRepeated;
        state.Death.ExplosionPasses += 1;
        // ExplosionPasses counts completed runs through the chain. It reaches 3 at the end of the
        // third run.
        if (state.Death.ExplosionPasses >= PhantoonDeathExplosionDefinitions.PassCount)
        {
            state.Phase = PhantoonPhase.BeginFinalWavyDeath;
        }
    }

    // Wavy death entry: zeroes the wave amplitude, clears the shrink flag,
    // starts the long body wave, begins pixelation, and removes the eye,
    // tentacles and mouth parts from processing.
    internal void BeginPhantoonWavyPixelatedDeath(PhantoonEnemyState state)
    {
        RoomEnemyPlace mouth = state.Mouth;

        state.Wave.Amplitude = UnsignedSixteenSixteen.Zero;
        state.Wave.AmplitudeShrinking = false;
        state.Wave.PhaseStep = PhantoonWaveDefinitions.PhaseStep;
        state.BodyWave.Begin(PhantoonWaveLength.Long);
        state.Phase = PhantoonPhase.DyingFadeOut;
        state.Death.PixelationSize = PhantoonDeathDefinitions.InitialPixelationSize;
        state.Death.Stage = PhantoonDeathStage.Pixelating;

        HideDyingPart(state.Eye);
        HideDyingPart(state.Tentacles);
        HideDyingPart(mouth);

        PhantoonAudioRequests.RequestPhantoonCombatSound(_audio, PhantoonSoundDefinitions.DyingCry);
    }

    /// <summary>
    /// The part is hidden and made inert but not deleted. Deletion happens only after the ship
    /// power-on completes.
    /// </summary>
    private static void HideDyingPart(RoomEnemyPlace part)
    {
        part.Contact = part.Contact.With(EnemyContact.IgnoresSamus);
        part.Processing = part.Processing.Without(EnemyProcessing.Animates);
        part.Presence = part.Presence.With(EnemyPresence.Hidden);
    }

    // Wavy pixelated death: the wave amplitude keeps growing toward the death
    // amplitude. Pixelation grows on its cadence until the final size, then
    // the body fades out and Phantoon is almost dead.
    internal void RunPhantoonWavyPixelatedDeath(PhantoonEnemyState state)
    {
        // This runs on every call regardless of stage, so the wave amplitude keeps growing during
        // both pixelation and fade-out.
        PhantoonPresentation.AdvancePhantoonWaveAmplitude(state.Wave, PhantoonWaveDefinitions.DeathAmplitudeChange, PhantoonWaveDefinitions.DeathAmplitude);

        PhantoonDeathState death = state.Death;
        switch (death.Stage)
        {
            case PhantoonDeathStage.Pixelating:
                if (!PhantoonCadenceDefinitions.DeathPixelationGrows.IsDue(_frameContext.FrameCounter))
                {
                    break;
                }

                // The size is compared before it is incremented. Starting from 1, fifteen due
                // ticks raise it to 16, and the sixteenth due tick switches to fading out. The
                // switch happens on a due tick, so the fade-out begins on the next call.
                if (death.PixelationSize == PhantoonDeathDefinitions.FinalPixelationSize)
                {
                    death.Stage = PhantoonDeathStage.FadingOut;
                    state.BodyFade.Resume();
                }
                else
                {
                    death.PixelationSize += 1;
                }

                break;
            default:
                _patterns.AdvancePhantoonFadeOut(state, 12);
                if (state.BodyFade.IsFinished)
                {
                    state.Phase = PhantoonPhase.AlmostDead;
                }

                break;
        }

    }

    // Clears the death graphics: resets pixelation, ends the wave, drops
    // translucency, hides the body for good and waits 61 frames before the
    // power-on.
    internal static void ClearPhantoonDeathGraphics(PhantoonEnemyState state)
    {
        // Pixelation returns to the same initial size the wavy death started from.
        state.Death.PixelationSize = PhantoonDeathDefinitions.InitialPixelationSize;
        state.Wave.End();
        state.Translucent = false;
        state.BodyVisibilityRequest = PhantoonBodyVisibilityRequest.HideForGood;
        state.Phase = PhantoonPhase.Dead;
        state.PhaseWait.LastFor(61);
        state.BodyFade.Resume();
        state.BodyParts.Clear();
    }

    // After the wait, steps the Wrecked Ship palette power-on on its cadence.
    // Once complete: scatters the drops, deletes every Phantoon part, records
    // the defeat once, restores the door and selects the elevator music.
    internal void ActivateWreckedShipAfterPhantoon(RoomEnemyPlace body, PhantoonEnemyState state, SuperMetroid.Core.Samus.SamusState samus)
    {
        // This consumes the 61-frame wait set by ClearPhantoonDeathGraphics.
        if (state.PhaseWait.StepKeepsRunning())
        {
            return;
        }

        if (!PhantoonCadenceDefinitions.PowerReturnStep.IsDue(_frameContext.FrameCounter))
        {
            return;
        }

        // Returns false on every power-on step that still has a colour index to apply. Drops,
        // deletion, the defeat record, the door and the music therefore wait until the palette
        // power-on has completed.
        if (!AdvanceWreckedShipPowerOn(state))
        {
            return;
        }

        _deathsAndDrops.SpawnEnemyDropScatter(EnemyDefinitionId.PhantoonBody, 16,
            PhantoonArenaDefinitions.DeathDropOrigin.X,
            EnemyDropScatterDefinitions.NarrowArenaHorizontalScatter,
            PhantoonArenaDefinitions.DeathDropOrigin.Y,
            EnemyDropScatterDefinitions.ArenaBandVerticalScatter,
            samus);

        body.Presence = body.Presence.With(EnemyPresence.Deleted);
        state.Eye.Presence = state.Eye.Presence.With(EnemyPresence.Deleted);
        state.Tentacles.Presence = state.Tentacles.Presence.With(EnemyPresence.Deleted);
        state.Mouth.Presence = state.Mouth.Presence.With(EnemyPresence.Deleted);

        // Once power-on is complete, any later call also reaches this point. The flag makes sure
        // the defeat is recorded only on the first such call.
        if (!state.BossDefeatPersisted)
        {
            _room.Services.Bosses.SetDefeated(DefeatedBosses.AreaBoss);
            state.BossDefeatPersisted = true;
        }

        _passEvents.Publish(new PhantoonDoorChanged(PhantoonDoorChange.RestoredDoor));
        PhantoonAudioRequests.RequestPhantoonMusic(_audio, MusicRequest.SelectTrack(MusicTrack.Elevator));
    }

    internal static bool AdvanceWreckedShipPowerOn(PhantoonEnemyState state)
    {
        // A non-null index means another palette step was taken. A null index means the steps are
        // exhausted, so the full powered palette is applied and completion is reported.
        if (state.ShipPowerOn.TakeStep(PhantoonColorDefinitions.PowerOnSteps) is { } index)
        {
            state.Colours.PowerOn(index);
            return false;
        }

        state.Colours.CompletePowerOn();
        return true;
    }
}

/// <summary>Pixelation sizes used by Phantoon's death.</summary>
internal static partial class PhantoonDeathDefinitions
{
    internal const int InitialPixelationSize = 1;
    internal const int FinalPixelationSize = 16;
}
