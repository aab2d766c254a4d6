/*
 * Runs Mother Brain's third-phase death as a state machine, from her retreat to the back of the
 * room through the brain's fall, the corpse greying and rotting away, and on to the escape
 * sequence. Run is called once per update and switches on _state.DeathPhase to one handler. Each
 * handler checks a timer, a walk or a fade, then sets the next DeathPhase and usually arms
 * Encounter.PhaseTimer for it. Handlers never play sounds, change palettes or spawn objects
 * themselves; they fill the shared requests object for the caller to carry out. _bursts paces the
 * explosions and is restarted before each new explosion series.
 */
#nullable enable

using System;
using System.Collections.Generic;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal sealed partial class MotherBrainThirdPhaseDeath : IStateGraphNode
{
    /// <summary>
    /// Shared late-fight state: holds DeathPhase, which Run switches on, along with the brain's
    /// position and fall speed and the walk requests.
    /// </summary>
    private readonly MotherBrainLateFightState _state;
    /// <summary>
    /// Burst cycle shared by the death explosions and the escape door dust: it supplies both the
    /// interval countdown and the rotating pick from a table, so restarting it resets both.
    /// </summary>
    private readonly MotherBrainBurstCycle _bursts;

    /// <summary>
    /// Reached through _state on every access, so it always reflects the encounter that _state
    /// currently holds.
    /// </summary>
    private MotherBrainEnemyState Encounter => _state.Encounter;

    /// <summary>
    /// Owned here and stepped only by RotCorpse, once per update, until it reports that rotting is
    /// finished.
    /// </summary>
    internal readonly MotherBrainCorpseRottingState CorpseRotting = new();

    internal MotherBrainThirdPhaseDeath(MotherBrainLateFightState state, MotherBrainBurstCycle bursts)
    {
        _state = state;
        _bursts = Ensure.NotNull(bursts, nameof(bursts));
    }

    /// <summary>
    /// Does nothing on updates where the burst interval has not run out. Otherwise it takes the
    /// next group from the burst cycle and appends one request for each anchor of that group to the
    /// caller's list, which is never cleared here. Each anchor draws its own random number for its
    /// animation, so random numbers are used only on updates that fire.
    /// </summary>
    internal void GenerateDeathExplosions(
        MotherBrainDeathExplosionStyle style,
        Func<int> nextRandomNumber,
        List<MotherBrainDeathExplosionRequest> requests)
    {
        var definition = MotherBrainDeathExplosionStyles.Of(style);
        if (!_bursts.IntervalRunsOut(definition.IntervalUpdates))
        {
            return;
        }

        var group = _bursts.NextOf(MotherBrainDeathExplosionDefinitions.Groups);
        foreach (var anchor in definition.Anchors(group))
        {
            var randomWord = nextRandomNumber();
            var animation = definition.Animation(randomWord);
            requests.Add(
                new MotherBrainDeathExplosionRequest(anchor, animation, MotherBrainSoundDefinitions.Explosion));
        }
    }

    /// <summary>
    /// Fires once every 4 updates of the burst interval and returns null on all other updates.
    /// Positions rotate through the escape door dust table.
    /// </summary>
    private DustExplosionRequest? GenerateEscapeDoorExplosion(Func<int> nextRandomNumber)
    {
        if (!_bursts.IntervalRunsOut(4))
        {
            return null;
        }

        var position = _bursts.NextOf(MotherBrainDeathDefinitions.EscapeDoorDustPositions);
        // The random number only chooses between the two large-circle animations.
        var animation = MotherBrainRandomDefinitions.EscapeDoorDustSmokes.IsTakenBy(nextRandomNumber())
            ? DustExplosionAnimation.LargeCircleTopCentre
            : DustExplosionAnimation.LargeCircleCentre;
        return new DustExplosionRequest(position, animation, MotherBrainSoundDefinitions.Explosion);
    }

    /// <summary>
    /// Contact with Samus and all hitboxes are switched off on every call, before the walk result
    /// is known. The method returns false until the 40-pixel backward walk at medium speed is
    /// reported done. It then returns true and starts the exploding idle, which lasts 0x81 updates.
    /// </summary>
    internal bool RetreatToBackOfRoom()
    {
        Encounter.Body.Contact = Encounter.Body.Contact.With(EnemyContact.IgnoresSamus);
        Encounter.Head.Contact = Encounter.Head.Contact.With(EnemyContact.IgnoresSamus);
        Encounter.HitboxesEnabled = MotherBrainHitboxParts.None;

        if (!_state.RequestWalkBackward(40, MotherBrainWalkSpeed.Medium))
        {
            return false;
        }

        _state.DeathPhase = MotherBrainDeathPhase.IdleWhilstExploding;
        Encounter.PhaseTimer.LastFor(0x81);
        return true;
    }

    /// <summary>
    /// Smoky explosions continue until the 0x81 timer runs out. The stumble phase is entered
    /// without re-arming the timer, because StumbleForward waits on its walk rather than on the
    /// timer.
    /// </summary>
    internal bool ExplodeAtBackOfRoom(RainbowBeamAttackFrame frame, MotherBrainRainbowBeamStepRequests requests)
    {
        GenerateDeathExplosions(MotherBrainDeathExplosionStyle.Smoky, frame.NextRandomNumber, requests.DeathExplosions);

        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.DeathPhase = MotherBrainDeathPhase.StumbleToMiddleOfRoom;
        }

        return false;
    }

    /// <summary>
    /// Explosions keep going while the 96-pixel forward walk at really-fast speed is under way. On
    /// arrival the head switches to drooling, both neck segments lower at the fast turn rate, and
    /// 0x21 updates are given for the brain to come away.
    /// </summary>
    internal bool StumbleForward(RainbowBeamAttackFrame frame, MotherBrainRainbowBeamStepRequests requests)
    {
        GenerateDeathExplosions(MotherBrainDeathExplosionStyle.Smoky, frame.NextRandomNumber, requests.DeathExplosions);

        if (_state.RequestWalkForward(96, MotherBrainWalkSpeed.ReallyFast))
        {
            _state.SetHeadAnimation(MotherBrainHeadSegment.DyingDrool);
            Encounter.LowerNeckMovement = MotherBrainNeckMovement.Lower;
            Encounter.UpperNeckMovement = MotherBrainNeckMovement.Lower;
            Encounter.NeckTurnPerUpdate = MotherBrainNeckTurnDefinitions.Fast;
            _state.DeathPhase = MotherBrainDeathPhase.BrainComesAway;
            Encounter.PhaseTimer.LastFor(0x21);
        }

        return false;
    }

    /// <summary>
    /// When the 0x21 timer runs out, the neck stops moving, drool and breath generation and health
    /// colours are switched off, and the brain-detached effect is requested. The burst cycle is
    /// restarted so the Mixed explosions that follow begin a fresh interval and group rotation.
    /// </summary>
    internal bool LetGoOfBrain(RainbowBeamAttackFrame frame, MotherBrainRainbowBeamStepRequests requests)
    {
        GenerateDeathExplosions(MotherBrainDeathExplosionStyle.Smoky, frame.NextRandomNumber, requests.DeathExplosions);

        if (Encounter.PhaseTimer.StepRunsOut())
        {
            Encounter.LowerNeckMovement = MotherBrainNeckMovement.None;
            Encounter.UpperNeckMovement = MotherBrainNeckMovement.None;
            Encounter.DroolGenerationEnabled = false;
            Encounter.SmallPurpleBreathGenerationEnabled = false;
            _state.HealthColoursEnabled = false;
            requests.Start(MotherBrainStepEffect.BrainDetached);
            _bursts.Restart();
            _state.DeathPhase = MotherBrainDeathPhase.ExplodesBeforeBodyFades;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Mixed explosions continue. When the timer runs out, the body fade is scheduled to start
    /// after 1 update and the method returns true.
    /// </summary>
    internal bool WaitBeforeBodyFades(RainbowBeamAttackFrame frame, MotherBrainRainbowBeamStepRequests requests)
    {
        GenerateDeathExplosions(MotherBrainDeathExplosionStyle.Mixed, frame.NextRandomNumber, requests.DeathExplosions);

        if (Encounter.PhaseTimer.StepRunsOut())
        {
            Encounter.DeathBodyFade.StartAfter(1);
            _state.DeathPhase = MotherBrainDeathPhase.FadeOutBody;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Explosions are requested on every update of this phase, whether or not the fade produces a
    /// page.
    /// </summary>
    internal bool FadeOutBody(RainbowBeamAttackFrame frame, MotherBrainRainbowBeamStepRequests requests)
    {
        GenerateDeathExplosions(MotherBrainDeathExplosionStyle.Mixed, frame.NextRandomNumber, requests.DeathExplosions);

        // The body flickers on every update, including the one whose page is the last: its
        // hitboxes go away only after that page has been drawn.
        requests.Start(MotherBrainStepEffect.BodyFlickers);

        // While the fade yields pages, each one is passed on to be drawn. If it yields no page and
        // is not over yet, this update only explodes and flickers.
        if (Encounter.DeathBodyFade.Step() is { } page)
        {
            requests.DeathFadeImage = page;
        }
        else if (Encounter.DeathBodyFade.IsOver)
        {
            // Once the fade is over, the body is hidden, stops animating, stops colliding by frame
            // hitboxes and has its animation clock halted. The final explosions then last 0x11
            // updates.
            requests.Start(MotherBrainStepEffect.BodyCleared);
            Encounter.Body.Presence = Encounter.Body.Presence.With(EnemyPresence.Hidden);
            Encounter.Body.Processing = Encounter.Body.Processing.Without(EnemyProcessing.Animates);
            Encounter.Body.CollidesByFrameHitboxes = false;
            Encounter.Body.AnimationClock.Halt();
            _state.DeathPhase = MotherBrainDeathPhase.FinalFewExplosions;
            Encounter.PhaseTimer.LastFor(0x11);
        }

        return false;
    }

    /// <summary>
    /// Mixed explosions continue until the 0x11 timer runs out; the next phase, DropBrain, needs no
    /// timer.
    /// </summary>
    internal bool ExplodeAfterBodyFades(RainbowBeamAttackFrame frame, MotherBrainRainbowBeamStepRequests requests)
    {
        GenerateDeathExplosions(MotherBrainDeathExplosionStyle.Mixed, frame.NextRandomNumber, requests.DeathExplosions);

        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.DeathPhase = MotherBrainDeathPhase.RealizeDecapitation;
        }

        return false;
    }

    /// <summary>
    /// Runs for a single update. Fall speed is reset to zero so the fall in the next phase starts
    /// from rest.
    /// </summary>
    internal bool DropBrain()
    {
        _state.SetHeadAnimation(MotherBrainHeadSegment.Decapitated);
        Encounter.BrainAction = MotherBrainBrainAction.ShowsBrainAlone;
        _state.BrainFallSpeed = SignedEightEight.Zero;
        _state.DeathPhase = MotherBrainDeathPhase.BrainFallsToGround;
        return true;
    }

    /// <summary>
    /// Each update adds the fixed acceleration to the fall speed and moves the brain down by only
    /// the whole-pixel part of that speed. As a result, the first few updates can move it 0 pixels
    /// while the fractional speed builds up.
    /// </summary>
    internal bool FallBrainToFloor(MotherBrainRainbowBeamStepRequests requests)
    {
        _state.BrainFallSpeed += MotherBrainDeathDefinitions.BrainFallAcceleration;
        var wholeFallPixels = _state.BrainFallSpeed.WholePixels;

        var fallenPosition = _state.BrainPosition + new Offset16<RoomPixels>(0, wholeFallPixels);
        // A step that would reach or pass the floor clamps the brain to BrainFloorY instead of
        // using fallenPosition. It then requests a 20-update landing earthquake and gives 6
        // updates to settle.
        if (fallenPosition.Y >= MotherBrainFightDefinitions.BrainFloorY)
        {
            requests.StartEarthquake(MotherBrainDeathDefinitions.BrainLandingEarthquake, 20);
            _state.MoveBrainTo(_state.BrainPosition.WithY(MotherBrainFightDefinitions.BrainFloorY));
            _state.DeathPhase = MotherBrainDeathPhase.BrainSettles;
            Encounter.PhaseTimer.LastFor(6);
        }
        else
        {
            _state.MoveBrainTo(fallenPosition);
        }

        return false;
    }

    /// <summary>
    /// Once the 6-update settle timer runs out, the corpse lies still for 0x21 updates.
    /// </summary>
    internal bool SettleCorpse()
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.DeathPhase = MotherBrainDeathPhase.LiesStillBeforeGreying;
            Encounter.PhaseTimer.LastFor(0x21);
        }

        return false;
    }

    /// <summary>
    /// When the timer runs out, greying is scheduled to start after 1 update. FadeToGrey then waits
    /// on the greying fade rather than on the timer.
    /// </summary>
    internal bool WaitBeforeCorpseGreys()
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            Encounter.CorpseGreying.StartAfter(1);
            _state.DeathPhase = MotherBrainDeathPhase.FadeToGrey;
        }

        return false;
    }

    /// <summary>
    /// After greying is over, the head takes its corpse animation and the tip-over phase lasts
    /// 0x101 updates.
    /// </summary>
    internal bool GreyCorpse(MotherBrainRainbowBeamStepRequests requests)
    {
        // The page that shows the greyed sprite is drawn before this step; the change of
        // animation waits for the next one.
        if (Encounter.CorpseGreying.Step() is { } page)
        {
            requests.CorpseFadeImage = page;
        }
        else if (Encounter.CorpseGreying.IsOver)
        {
            _state.SetHeadAnimation(MotherBrainHeadSegment.Corpse);
            _state.DeathPhase = MotherBrainDeathPhase.CorpseTipsOver;
            Encounter.PhaseTimer.LastFor(0x101);
        }

        return false;
    }

    /// <summary>
    /// After 0x101 updates, rotting begins and the head stops reacting to Samus and loses its
    /// hitboxes. The body was already cleared in RetreatToBackOfRoom.
    /// </summary>
    internal bool TipCorpseOver()
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.DeathPhase = MotherBrainDeathPhase.CorpseRotsAway;
            Encounter.Head.Contact = Encounter.Head.Contact.With(EnemyContact.IgnoresSamus);
            Encounter.HitboxesEnabled = MotherBrainHitboxParts.None;
        }

        return false;
    }

    /// <summary>
    /// Each update passes the brain position, the frame's random seed and the enemy pass count to
    /// the rotting state, and appends whatever dust requests it returns. Once rotting ends, the
    /// head is hidden and frozen just as the body was, the current music is stopped and escape
    /// music requested, and a 0x15-update pause begins; this update returns true.
    /// </summary>
    internal bool RotCorpse(RainbowBeamAttackFrame frame, MotherBrainRainbowBeamStepRequests requests)
    {
        var rotted = CorpseRotting.Step(_state.BrainPosition, frame.RandomNumberSeed, frame.EnemyPassCount);
        requests.CorpseDustRequests.AddRange(rotted.DustRequests);

        if (rotted.StillRotting)
        {
            return false;
        }

        Encounter.Head.Presence = Encounter.Head.Presence.With(EnemyPresence.Hidden);
        Encounter.Head.Processing = Encounter.Head.Processing.Without(EnemyProcessing.Animates);
        Encounter.Head.CollidesByFrameHitboxes = false;
        Encounter.Head.AnimationClock.Halt();
        requests.Start(MotherBrainStepEffect.MusicStop);
        requests.Start(MotherBrainStepEffect.EscapeMusic);
        _state.DeathPhase = MotherBrainDeathPhase.PauseBeforeEscape;
        Encounter.PhaseTimer.LastFor(0x15);
        return true;
    }

    /// <summary>
    /// Once the pause runs out, the brain is moved to the zero position and a 7-update hold begins.
    /// </summary>
    internal bool PauseBeforeEscape()
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.MoveBrainTo(Position16<RoomPixels>.Zero);
            _state.DeathPhase = MotherBrainDeathPhase.HoldBeforeEscape;
            Encounter.PhaseTimer.LastFor(7);
        }

        return false;
    }

    /// <summary>
    /// Once the hold runs out, this returns true and gives StartEscape a 2-update timer.
    /// </summary>
    internal bool HoldBeforeEscape()
    {
        if (!Encounter.PhaseTimer.StepRunsOut())
        {
            return false;
        }

        _state.DeathPhase = MotherBrainDeathPhase.StartEscape;
        Encounter.PhaseTimer.LastFor(2);
        return true;
    }

    /// <summary>
    /// Once the 2-update timer runs out, the escape music, an indefinite earthquake, four
    /// red-flashing colour effects and the typewriter setup are all requested together. The 0x21
    /// timer armed here is read only by the Japanese subtitle phase; the typewriter phase ignores
    /// it.
    /// </summary>
    internal bool StartEscape(RainbowBeamAttackFrame frame, MotherBrainRainbowBeamStepRequests requests)
    {
        if (!Encounter.PhaseTimer.StepRunsOut())
        {
            return false;
        }

        requests.Start(MotherBrainStepEffect.EscapeMusicTrack);
        requests.StartIndefiniteEarthquake(MotherBrainDeathDefinitions.EscapeEarthquake);
        requests.EscapeColourEffectRequests.Add(ColourEffectId.TourianShutterRedFlashing);
        requests.EscapeColourEffectRequests.Add(ColourEffectId.TourianBackgroundRedFlashing);
        requests.EscapeColourEffectRequests.Add(ColourEffectId.TourianGeneralLevelRedFlashing);
        requests.EscapeColourEffectRequests
            .Add(ColourEffectId.TourianRedFlashingArkanoidBlocksAndRedOrbs);
        requests.Start(MotherBrainStepEffect.EscapeTypewriterSetup);
        Encounter.PhaseTimer.LastFor(0x21);
        _state.DeathPhase = frame.Language == TextLanguage.Japanese
            ? MotherBrainDeathPhase.ShowsEscapeSubtitle
            : MotherBrainDeathPhase.TypeOutZebesEscapeText;
        return false;
    }

    /// <summary>
    /// Returns true on every update, including those still waiting on the 0x21 timer. The subtitle
    /// effect is requested on the same update that the typing phase is entered.
    /// </summary>
    internal bool ShowTimeBombSubtitle(MotherBrainRainbowBeamStepRequests requests)
    {
        if (Encounter.PhaseTimer.StepRunsOut())
        {
            _state.DeathPhase = MotherBrainDeathPhase.TypeOutZebesEscapeText;
            requests.Start(MotherBrainStepEffect.EscapeSubtitle);
        }

        return true;
    }

    /// <summary>
    /// Waits for the frame to report that the typewriter has finished, then gives the door bursts
    /// 0x21 updates.
    /// </summary>
    internal bool TypeEscapeText(RainbowBeamAttackFrame frame)
    {
        if (frame.TypewriterFinished)
        {
            _state.DeathPhase = MotherBrainDeathPhase.EscapeDoorBursts;
            Encounter.PhaseTimer.LastFor(0x21);
        }

        return false;
    }

    /// <summary>
    /// EscapeDoorExplosion is overwritten on every update, so it holds null on updates where the
    /// dust interval has not fired.
    /// </summary>
    internal bool BurstDoorAndStartTimer(RainbowBeamAttackFrame frame, MotherBrainRainbowBeamStepRequests requests)
    {
        requests.EscapeDoorExplosion = GenerateEscapeDoorExplosion(frame.NextRandomNumber);

        if (Encounter.PhaseTimer.StepKeepsRunning())
        {
            return false;
        }

        // Once the timer ends, the release, escape timer, defeat record and time-bomb event are
        // requested together, and the burst cycle is restarted.
        requests.Start(MotherBrainStepEffect.GetUpRelease);
        requests.Start(MotherBrainStepEffect.EscapeTimerStart);
        requests.Start(MotherBrainStepEffect.DefeatRecord);
        requests.Start(MotherBrainStepEffect.ZebesTimebombEvent);
        _state.DeathPhase = MotherBrainDeathPhase.BlowUpEscapeDoor;
        _bursts.Restart();
        return false;
    }

    /// <summary>
    /// Runs for a single update. It adds one particle spawn for each door fragment and requests the
    /// door block as an escape-door room object, then enters the final phase.
    /// </summary>
    internal bool BlowUpEscapeDoor(MotherBrainRainbowBeamStepRequests requests)
    {
        foreach (var fragment in MotherBrainDoorFragmentDefinitions.Fragments)
        {
            requests.EscapeDoorParticleSpawns.Add(new MotherBrainEscapeDoorParticleSpawnRequest(fragment));
        }

        _state.DeathPhase = MotherBrainDeathPhase.KeepEarthquakeGoing;
        requests.EscapeDoorObject = new RoomObjectSpawnRequest<MotherBrainRoomMutation>(
            MotherBrainDeathDefinitions.EscapeDoorBlock,
            MotherBrainRoomMutation.EscapeDoor);
        return false;
    }

    /// <summary>
    /// Final phase: it never changes DeathPhase. It only asks for the earthquake to continue
    /// whenever the frame reports that the room earthquake has stopped.
    /// </summary>
    internal static bool KeepEarthquakeGoing(
        RainbowBeamAttackFrame frame,
        MotherBrainRainbowBeamStepRequests requests)
    {
        if (frame.RoomEarthquakeStopped)
        {
            requests.KeepEarthquakeGoing();
        }

        return false;
    }

    /// <summary>
    /// Runs exactly one handler per update and returns that handler's result. A DeathPhase value
    /// with no handler throws rather than stalling the sequence.
    /// </summary>
    internal bool Run(
        RainbowBeamAttackFrame frame,
        MotherBrainRainbowBeamStepRequests requests)
    {
        return _state.DeathPhase switch
        {
            MotherBrainDeathPhase.MoveToBackOfRoom => RetreatToBackOfRoom(),
            MotherBrainDeathPhase.IdleWhilstExploding => ExplodeAtBackOfRoom(frame, requests),
            MotherBrainDeathPhase.StumbleToMiddleOfRoom => StumbleForward(frame, requests),
            MotherBrainDeathPhase.BrainComesAway => LetGoOfBrain(frame, requests),
            MotherBrainDeathPhase.ExplodesBeforeBodyFades => WaitBeforeBodyFades(frame, requests),
            MotherBrainDeathPhase.FadeOutBody => FadeOutBody(frame, requests),
            MotherBrainDeathPhase.FinalFewExplosions => ExplodeAfterBodyFades(frame, requests),
            MotherBrainDeathPhase.RealizeDecapitation => DropBrain(),
            MotherBrainDeathPhase.BrainFallsToGround => FallBrainToFloor(requests),
            MotherBrainDeathPhase.BrainSettles => SettleCorpse(),
            MotherBrainDeathPhase.LiesStillBeforeGreying => WaitBeforeCorpseGreys(),
            MotherBrainDeathPhase.FadeToGrey => GreyCorpse(requests),
            MotherBrainDeathPhase.CorpseTipsOver => TipCorpseOver(),
            MotherBrainDeathPhase.CorpseRotsAway => RotCorpse(frame, requests),
            MotherBrainDeathPhase.PauseBeforeEscape => PauseBeforeEscape(),
            MotherBrainDeathPhase.HoldBeforeEscape => HoldBeforeEscape(),
            MotherBrainDeathPhase.StartEscape => StartEscape(frame, requests),
            MotherBrainDeathPhase.ShowsEscapeSubtitle => ShowTimeBombSubtitle(requests),
            MotherBrainDeathPhase.TypeOutZebesEscapeText => TypeEscapeText(frame),
            MotherBrainDeathPhase.EscapeDoorBursts => BurstDoorAndStartTimer(frame, requests),
            MotherBrainDeathPhase.BlowUpEscapeDoor => BlowUpEscapeDoor(requests),
            MotherBrainDeathPhase.KeepEarthquakeGoing => KeepEarthquakeGoing(frame, requests),
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(MotherBrainDeathPhase)} {_state.DeathPhase}."),
        };
    }
}
