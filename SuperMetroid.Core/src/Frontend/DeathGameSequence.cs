/*
 * Runs the death sequence as a small state machine. Step forwards each frame to the Current stage
 * object, which calls back into one private method of this class, and that method advances by
 * replacing Current. The first stage runs one ordinary frame under death ownership and starts a
 * black fade that spares Samus. The second carries that fade until the surroundings are black,
 * then queues the death music. Samus' own sequence waits for the music queue to drain, runs until
 * it completes, and is followed by a session-level darkening, after which the runtime is released
 * and the game-over menu is entered.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Death;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// Owner of the death sequence, in four stages. The final gameplay pass
/// runs exactly once, before fading; after the surroundings black out and
/// Samus' own sequence plus its final fade, the game-over menu takes over.
/// </summary>
internal sealed partial class DeathGameSequence : IGameplayPhase
{
    /// <summary>
    /// Supplies display publishing, the audio queues, the shared DeathFade, the runtime release and
    /// phase switching used by every stage.
    /// </summary>
    private readonly FrontendSession session;

    public DeathGameSequence(FrontendSession session, Stage stage)
    {
        this.session = session;
        // The caller picks the starting stage, so the first Step runs whatever that stage does.
        Current = Ensure.NotNull(stage, nameof(stage));
    }

    /// <summary>
    /// The only mutable state of the sequence. The step methods replace it, and RandomStep and Name
    /// read its Step tag.
    /// </summary>
    internal Stage Current { get; private set; }

    public SuperMetroidGameState State => SuperMetroidGameState.DeathSequence;

    /// <summary>
    /// Only the final black-out reports Advance. Every earlier stage leaves random stepping to the
    /// runtime frames it drives.
    /// </summary>
    public PhaseRandomStep RandomStep => Current.Step switch
    {
        DeathSequenceStep.FinalBlackOut => PhaseRandomStep.Advance,
        _ => PhaseRandomStep.RuntimeOwned,
    };

    public GamePhaseAudio Audio => GamePhaseAudio.Ordinary;

    /// <summary>
    /// In the SamusDying stage a null Runtime (for example, once it has been released) falls to the
    /// default arm, as does any phase other than Begun.
    /// </summary>
    public string Name =>
        Current.Step switch
        {
            DeathSequenceStep.FinalGameplayPass => "Death: final gameplay pass",
            DeathSequenceStep.BlackingOutSurroundings => "Death: surroundings black out",
            DeathSequenceStep.SamusDying => session.Runtime?.Player.Samus.DeathSequence.Phase switch
            {
                SamusDeathSequencePhase.Begun dying => $"Death: {dying}",
                _ => "Death: waiting for music",
            },
            DeathSequenceStep.FinalBlackOut => "Death: final black-out",
            _ => throw new InvalidOperationException($"Undefined {nameof(DeathSequenceStep)} {Current.Step}."),
        };

    public bool IsWaitingOutDisplayFrame => false;

    /// <summary>
    /// Step makes no transitions of its own; the stage's method decides whether Current changes.
    /// </summary>
    public void Step(ControllerButton controllerInput, LoadedGameplay live)
    {
        Current.Run(this, controllerInput, live);
    }

    private void RunFinalGameplayPass(
        ControllerButton controllerInput,
        LoadedGameplay live
    )
    {
        // Runs exactly one normal frame. The frame is published first, and then the fade begins
        // and Samus' beam, hurt timers and knockback are reset before the next stage starts.
        live.Runtime.StepFrame(
            controllerInput,
            new RuntimeFrameRequest
            {
                Owner = GameplayUpdateOwner.Death,
            },
            live.Room
        );
        session.display.PublishGameplay(live);
        var fade = BeginDeathFade(live);
        var samus = live.Runtime.Player.Samus;
        samus.SelectBeam();
        samus.ClearHurtTimers();
        // Knockback is replaced with the value HandBack returns rather than changed in place.
        samus.Knockback = samus.Knockback.HandBack();
        Current = new Stage.BlackingOutSurroundings(fade);
    }

    private void BlackOutSurroundings(
        ControllerButton controllerInput,
        LoadedGameplay live,
        RunningGameplayFade fade
    )
    {
        live.Runtime.StepFrame(
            controllerInput,
            new RuntimeFrameRequest
            {
                Owner = GameplayUpdateOwner.Death,
            },
            live.Room
        );
        // fade.Step reports whether black has been reached. The frame is published on every call,
        // whether or not the fade has finished.
        bool blackedOut = fade.Step();
        session.display.PublishGameplay(live);
        if (blackedOut)
        {
            // The order matters: sound effects are cancelled, the music stops, the death data set
            // is loaded, and the Samus death track is scheduled after FanfareDelay. WaitForMusic
            // later gates on these queued requests.
            session.audio.QueueCancelSoundEffects(SoundRequestPriority.Essential);
            session.audio.QueueMusic(MusicRequest.Stop);
            session.audio.QueueMusic(MusicRequest.LoadDataSet(MusicDataSet.Death));
            session.audio.ScheduleMusic(
                MusicRequest.SelectTrack(MusicTrack.SamusDeath),
                SamusDeathDefinitions.FanfareDelay
            );
            Current = Stage.Stateless.SamusDying;
        }
    }

    private void StepSamusDeath(ControllerButton controllerInput, LoadedGameplay live)
    {
        // A Begun phase means Samus' sequence is running. Any other phase still counts as waiting
        // for the music.
        if (
            live.Runtime.Player.Samus.DeathSequence.Phase is SamusDeathSequencePhase.Begun dying
        )
        {
            StepSamusDying(controllerInput, live, dying);
            return;
        }
        WaitForMusic(controllerInput, live);
    }

    private void WaitForMusic(ControllerButton controllerInput, LoadedGameplay live)
    {
        // While waiting, only the fatal Samus frame is drawn each frame.
        live.Runtime.DeathSequence.DrawFatalSamusFrame(
            controllerInput,
            live.Room,
            live.Runtime.Player.Samus
        );
        session.display.PublishGameplay(live);
        if (!session.audio.HasQueuedMusic)
        {
            // This is gated on an empty music queue, so the dying sequence starts only after the
            // queued stop and load requests have been consumed. It is retried each frame until
            // then.
            live.Runtime.DeathSequence.BeginDeathSequenceAfterMusicWait(
                live.Room,
                live.Runtime.Player.Samus
            );
        }
    }

    private void StepSamusDying(
        ControllerButton controllerInput,
        LoadedGameplay live,
        SamusDeathSequencePhase.Begun dying
    )
    {
        var result = live.Runtime.DeathSequence.StepDeathSequenceFrame(
            controllerInput,
            live.Room,
            live.Runtime.Player.Samus,
            dying
        );
        session.display.PublishGameplay(live);
        // Completed ends this stage. Until then, each frame steps the sequence with the current
        // Begun phase.
        if (result.Completed)
        {
            // Resets the shared fade to full brightness. FinalBlackOut then darkens it one call
            // per frame.
            session.DeathFade.Restart(DisplayBrightness.Full, 1);
            Current = Stage.Stateless.FinalBlackOut;
        }
    }

    private void FinalBlackOut(ControllerButton controllerInput, LoadedGameplay live)
    {
        live.Runtime.RunBlankGameplayFrame(controllerInput);
        session.display.PublishGameplay(live);
        // The display brightness follows the fade level on every frame, including the frame that
        // reaches black.
        bool blackedOut = session.DeathFade.Darken();
        session.SetDisplayBrightness(session.DeathFade.Level);
        if (blackedOut)
        {
            // Gameplay time is unfrozen while the runtime is still reachable through live. Only
            // then is the runtime released, and the menu is entered last.
            live.Runtime.Freeze.GameplayTimeFrozen = false;
            session.ReleaseRuntime();
            session.Enter(session.Phases.GameOverMenu);
        }
    }

    private static RunningGameplayFade BeginDeathFade(LoadedGameplay live)
    {
        // Fades toward black with the Samus spare option, so this fade darkens the surroundings
        // while Samus' own sequence is still to play.
        return live.Runtime.FadeOut.Begin(
            RgbColor.Black,
            7,
            GameplayFadeSpares.Samus
        );
    }

    internal abstract partial class Stage
    {
        /// <summary>
        /// The tag that Name and RandomStep switch on.
        /// </summary>
        internal abstract DeathSequenceStep Step { get; }

        internal abstract void Run(
            DeathGameSequence death,
            ControllerButton controllerInput,
            LoadedGameplay live
        );

        /// <summary>
        /// A private protected constructor restricts subclasses to derived types in this assembly,
        /// such as the two nested stage kinds.
        /// </summary>
        private protected Stage()
        {
        }

        internal sealed partial class BlackingOutSurroundings : Stage
        {
            /// <summary>
            /// The running fade is this stage's own state, so it is a fresh instance per death
            /// rather than a shared singleton.
            /// </summary>
            private RunningGameplayFade fade;

            public BlackingOutSurroundings(RunningGameplayFade fade)
            {
                this.fade = fade;
            }

            internal override DeathSequenceStep Step =>
                DeathSequenceStep.BlackingOutSurroundings;

            internal override void Run(
                DeathGameSequence death,
                ControllerButton controllerInput,
                LoadedGameplay live
            )
            {
                death.BlackOutSurroundings(controllerInput, live, fade);
            }
        }

        internal sealed partial class Stateless : Stage
        {
            /// <summary>
            /// The delegates take the owning sequence as an argument. This lets the static
            /// instances hold no reference to any particular sequence, so they can be shared.
            /// </summary>
            private readonly Action<DeathGameSequence, ControllerButton, LoadedGameplay> _run;

            internal static Stateless FinalGameplayPass { get; } =
                new Stateless(
                    DeathSequenceStep.FinalGameplayPass,
                    (DeathGameSequence death, ControllerButton input, LoadedGameplay live) =>
                        death.RunFinalGameplayPass(input, live)
                );

            internal static Stateless SamusDying { get; } =
                new Stateless(
                    DeathSequenceStep.SamusDying,
                    (DeathGameSequence death, ControllerButton input, LoadedGameplay live) =>
                        death.StepSamusDeath(input, live)
                );

            internal static Stateless FinalBlackOut { get; } =
                new Stateless(
                    DeathSequenceStep.FinalBlackOut,
                    (DeathGameSequence death, ControllerButton input, LoadedGameplay live) =>
                        death.FinalBlackOut(input, live)
                );

            /// <summary>
            /// Being private, the only instances are the three static stages above.
            /// </summary>
            private Stateless(
                DeathSequenceStep step,
                Action<DeathGameSequence, ControllerButton, LoadedGameplay> run
            )
            {
                Step = step;
                _run = run;
            }

            internal override DeathSequenceStep Step { get; }

            internal override void Run(
                DeathGameSequence death,
                ControllerButton controllerInput,
                LoadedGameplay live
            )
            {
                _run(death, controllerInput, live);
            }
        }
    }
}
