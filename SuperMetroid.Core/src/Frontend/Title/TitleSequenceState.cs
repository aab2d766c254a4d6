using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend.Title.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Title;

public sealed partial class TitleSequenceState : IFrontendScreen, IComposedFrontendScene<FloorScene>
{
    /// <summary>
    /// Reassigned by BindSpriteSheets; the constructor calls that method so the field is set before
    /// any frame is drawn.
    /// </summary>
    private InstalledSpriteSheets spriteSheets;
    private readonly AudioQueues audio;
    internal readonly ScreenSprites screenSprites;
    /// <summary>
    /// The initializer is replaced in the constructor by RestartColourEffects, and it is replaced
    /// again after a skip rebuild, which discards any effects still running.
    /// </summary>
    private ColourEffectSystem colourEffects = ColourEffectSystem.ForScreen();
    private readonly ControllerInputState controller = new();
    private TitleGradientPresentation titleGradientPresentation;
    /// <summary>
    /// Fixed-point pan offset. The pan handlers move it by PanVelocity each update, and
    /// BeginTextSequence and ApplyScene reset its whole-pixel part.
    /// </summary>
    private FixedVector<FloorPixels> panPosition;
    /// <summary>
    /// Counts updates since the StartFinalZoom cue, which restarts it; the FinalZoom handler checks
    /// its cadence against this age.
    /// </summary>
    private readonly ElapsedUpdates zoomAge = new();
    private UpdateCountdown logoHold = UpdateCountdown.Ended();
    private UpdateCountdown copyrightHold = UpdateCountdown.Ended();

    /// <summary>
    /// Rebinds the gradient and backdrop only when the screen-content object differs by reference,
    /// so an equal but separate instance still rebinds; sprite sheets are rebound every time.
    /// </summary>
    void IFrontendScreen.BindArtwork(
        GameArtwork previous,
        GameArtwork artwork
    )
    {
        Ensure.NotNull(
            previous,
            nameof(previous)
        );
        Ensure.NotNull(artwork, nameof(artwork));

        if (
            !ReferenceEquals(
                previous.ScreenContent,
                artwork.ScreenContent
            )
        )
        {
            BindTitleGradient(
                artwork.ScreenContent.TitleGradient
            );
            BindTitleBackdrop(
                artwork.ScreenContent.TitleBackdrop
            );
        }

        BindSpriteSheets(artwork.SpriteSheets);
    }

    /// <summary>
    /// MemberNotNull lets the constructor count spriteSheets as assigned once this method has been
    /// called.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.MemberNotNull(nameof(spriteSheets))]
    internal void BindSpriteSheets(
        InstalledSpriteSheets sheets
    )
    {
        spriteSheets = Ensure.NotNull(
            sheets,
            nameof(sheets)
        );
    }

    /// <summary>
    /// Moves NotSkipping → FadingOut → Rebuilding → NotSkipping inside Step.
    /// </summary>
    internal TitleSkipStage SkipStage { get; set; }
    public TitleSequencePhase Phase { get; internal set; }
    /// <summary>
    /// Drawn by PrepareRenderSprites at ActiveOrigin with ActiveShading; ActiveCard below shares
    /// the same origin and shading.
    /// </summary>
    internal TitleSprite? ActiveSprite { get; set; }
    internal TitleCardTyping? ActiveCard { get; set; }
    internal Offset16<ScreenPixels> ActiveOrigin
    {
        get;
        set;
    }
    internal TitleSpriteColouring ActiveColouring
    {
        get;
        set;
    }
    internal bool CopyrightRestored { get; set; }
    internal TitleFloorZoom Zoom { get; set; }
    /// <summary>
    /// Armed by EnterTitleScreen; when it runs out during TitleScreen, the demo fade-out starts.
    /// </summary>
    internal UpdateCountdown IdleTimeout { get; set; } = UpdateCountdown.Ended();
    /// <summary>
    /// Starts on the Year card, and BeginTextSequence restarts it with each sequence's card; its
    /// cues are handled by RunCardCue.
    /// </summary>
    private readonly AnimationPlayer<TitleCard, TitleCardTyping, TitleCardCue> textCard =
        AnimationPlayer<
            TitleCard,
            TitleCardTyping,
            TitleCardCue
        >.Starting(
            TitleCards.Segments,
            TitleCards.Typing(
                TitleCardDefinitions.Year
            )
        );
    public TitleSequenceOutcome? Outcome { get; private set; }
    /// <summary>
    /// Starts black, but the constructor immediately shows full brightness for the opening text.
    /// </summary>
    private readonly ScreenFade fade = new(
        DisplayBrightness.Black
    );

    internal DisplayBrightness Brightness => fade.Level;
    private readonly ShowingAnimationPlayer<
        TitleBabySegment,
        TitleBabyPose,
        NoAnimationCue
    > baby = TitleBabyAnimation.Start();

    internal TitleBabyPose BabyPose => baby.Showing;

    /// <summary>
    /// Text-card phases draw no floor, and every later phase does; a value outside the listed cases
    /// throws.
    /// </summary>
    private static bool ShowsFloor(
        TitleSequencePhase phase
    )
    {
        return phase switch
        {
            TitleSequencePhase.YearText
            or TitleSequencePhase.NintendoText
            or TitleSequencePhase.PresentsText
            or TitleSequencePhase.MetroidThreeText => false,
            TitleSequencePhase.LowerPan
            or TitleSequencePhase.UpperPan
            or TitleSequencePhase.DownwardPan
            or TitleSequencePhase.FinalZoom
            or TitleSequencePhase.TitleLogoFade
            or TitleSequencePhase.CopyrightFade
            or TitleSequencePhase.TitleScreenFadeIn
            or TitleSequencePhase.TitleScreen
            or TitleSequencePhase.TitleScreenFadeOutToFileSelect
            or TitleSequencePhase.TitleScreenFadeOutToDemo => true,
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(TitleSequencePhase)} {phase}."
            ),
        };
    }

    /// <summary>
    /// The gradient layer appears only from FinalZoom onwards, so the pans show the floor without
    /// it.
    /// </summary>
    private static bool ShowsGradient(
        TitleSequencePhase phase
    )
    {
        return phase switch
        {
            TitleSequencePhase.YearText
            or TitleSequencePhase.NintendoText
            or TitleSequencePhase.PresentsText
            or TitleSequencePhase.MetroidThreeText
            or TitleSequencePhase.LowerPan
            or TitleSequencePhase.UpperPan
            or TitleSequencePhase.DownwardPan => false,
            TitleSequencePhase.FinalZoom
            or TitleSequencePhase.TitleLogoFade
            or TitleSequencePhase.CopyrightFade
            or TitleSequencePhase.TitleScreenFadeIn
            or TitleSequencePhase.TitleScreen
            or TitleSequencePhase.TitleScreenFadeOutToFileSelect
            or TitleSequencePhase.TitleScreenFadeOutToDemo => true,
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(TitleSequencePhase)} {phase}."
            ),
        };
    }

    /// <summary>
    /// The public entry point queues the opening music; ReturnFromDemo uses the private overload to
    /// skip it.
    /// </summary>
    public TitleSequenceState(
        AudioQueues audio,
        TitleGradientPresentation titleGradientPresentation,
        RgbColor titleBackdrop,
        InstalledSpriteSheets spriteSheets
    )
        : this(
            audio,
            TitleOpeningMusic.Queue,
            titleGradientPresentation,
            titleBackdrop,
            spriteSheets
        ) { }

    private TitleSequenceState(
        AudioQueues audio,
        TitleOpeningMusic openingMusic,
        TitleGradientPresentation titleGradientPresentation,
        RgbColor titleBackdrop,
        InstalledSpriteSheets spriteSheets
    )
    {
        this.audio = Ensure.NotNull(
            audio,
            nameof(audio)
        );
        BindSpriteSheets(
            Ensure.NotNull(
                spriteSheets,
                nameof(spriteSheets)
            )
        );
        this.titleGradientPresentation = Ensure.NotNull(
            titleGradientPresentation,
            nameof(titleGradientPresentation)
        );
        Backdrop = titleBackdrop;
        // Queues the data-set load before the track selection.
        if (
            openingMusic
            == TitleOpeningMusic.Queue
        )
        {
            audio.QueueMusic(
                MusicRequest.LoadDataSet(
                    MusicDataSet.TitleSequence
                )
            );
            audio.QueueMusic(
                MusicRequest.SelectTrack(
                    MusicTrack
                        .TitleOpening
                )
            );
        }

        // Creates the sprite list, starts the tube-light and display effects, shows full
        // brightness and begins the Year text, so the first Step runs the YearText phase.
        screenSprites = new ScreenSprites();
        RestartColourEffects();
        fade.Show(DisplayBrightness.Full);
        BeginTextSequence(
            TitleSequenceDefinitions
                .TextSequences
                .Year
        );
    }

    /// <summary>
    /// Builds a state that opens straight on the title-screen layout from black. The
    /// TitleScreenFadeIn handler brightens it, and EnterTitleScreen then arms the idle timeout,
    /// which this path leaves ended until that point.
    /// </summary>
    internal static TitleSequenceState ReturnFromDemo(
        AudioQueues audio,
        TitleGradientPresentation titleGradientPresentation,
        RgbColor titleBackdrop,
        InstalledSpriteSheets spriteSheets
    )
    {
        TitleSequenceState title = new(
            audio,
            TitleOpeningMusic.Skip,
            titleGradientPresentation,
            titleBackdrop,
            spriteSheets
        );
        title.EnterImmediateTitleScreen();
        title.fade.Restart(
            DisplayBrightness.Black,
            0
        );
        title.Phase =
            TitleSequencePhase.TitleScreenFadeIn;
        return title;
    }

    internal void BindTitleGradient(
        TitleGradientPresentation presentation
    )
    {
        titleGradientPresentation = Ensure.NotNull(
            presentation,
            nameof(presentation)
        );
    }

    internal void BindTitleBackdrop(
        RgbColor backdrop
    )
    {
        Backdrop = backdrop;
    }

    /// <summary>
    /// Each update latches input and takes a skip press from newly pressed confirm buttons. It then
    /// either rebuilds after a finished skip or runs the current phase's handler and any skip fade.
    /// The baby animation and colour effects step afterwards on every path.
    /// </summary>
    public void Step(
        ControllerButton controllerInput
    )
    {
        controller.Latch(controllerInput);
        bool skipPressed =
            ControllerButtons.HasAny(
                controller.NewlyPressed,
                TitleSequenceDefinitions
                    .Timing
                    .ConfirmButtons
            );
        bool rebuild =
            SkipStage
            == TitleSkipStage.Rebuilding;
        // In the rebuild update no phase handler runs; the layout is reset and the fade-in starts
        // at a one-update cadence.
        if (rebuild)
        {
            EnterImmediateTitleScreen();
            fade.StepEvery(1);
            Phase =
                TitleSequencePhase.TitleScreenFadeIn;
            SkipStage =
                TitleSkipStage.NotSkipping;
        }
        else
        {
            StepRunningStep(skipPressed);
            // The handler has already run with this same press. A skip starts only if none is in
            // progress and the phase accepts one, which also keeps a title-screen confirm from
            // being taken as a skip.
            if (
                skipPressed
                && SkipStage
                    == TitleSkipStage
                        .NotSkipping
                && AcceptsSkip(Phase)
            )
            {
                fade.StepEvery(1);
                SkipStage =
                    TitleSkipStage.FadingOut;
            }

            // Checked in the same update the skip begins, so darkening starts at once. The phase
            // handler keeps advancing underneath the fade until the rebuild.
            if (
                SkipStage
                == TitleSkipStage.FadingOut
            )
            {
                StepSkipFadeOut();
            }
        }

        baby.Step();
        colourEffects.StepScreen();
        // Restarting after StepScreen drops any effects left from the skipped sequence, such as
        // the logo fade, so the new effects begin fresh on the next update.
        if (rebuild)
        {
            RestartColourEffects();
        }
    }

    /// <summary>
    /// Built once on first use; maps each phase to its per-update handler, which receives the
    /// confirm flag. The text phases ignore that flag.
    /// </summary>
    private IdentityTable<
        TitleSequencePhase,
        Action<bool>
    > StepRunningStepForTitleSequencePhase =>
        field ??= new IdentityTable<
            TitleSequencePhase,
            Action<bool>
        >(
            new Dictionary<
                TitleSequencePhase,
                Action<bool>
            >
            {
                [TitleSequencePhase.YearText] =
                    confirmPressed =>
                        StepTextSequence(),
                [TitleSequencePhase.NintendoText] =
                    confirmPressed =>
                        StepTextSequence(),
                [TitleSequencePhase.PresentsText] =
                    confirmPressed =>
                        StepTextSequence(),
                [TitleSequencePhase.MetroidThreeText] =
                    confirmPressed =>
                        StepTextSequence(),
                [TitleSequencePhase.LowerPan] =
                    confirmPressed =>
                    {
                        // Pans left; once the whole-pixel X falls below -7 (that is, -8 or lower),
                        // the Nintendo text begins and pan motion stops.
                        panPosition =
                            panPosition.WithX(
                                panPosition.X
                                    - TitleSequenceDefinitions
                                        .Scenes
                                        .PanVelocity
                            );
                        if (
                            panPosition.X.WholePixels
                            < -7
                        )
                        {
                            BeginTextSequence(
                                TitleSequenceDefinitions
                                    .TextSequences
                                    .Nintendo
                            );
                        }
                    },
                [TitleSequencePhase.UpperPan] =
                    confirmPressed =>
                    {
                        panPosition =
                            panPosition.WithX(
                                panPosition.X
                                    - TitleSequenceDefinitions
                                        .Scenes
                                        .PanVelocity
                            );
                        // Continues left until whole-pixel X passes -176, then moves to the
                        // Presents text.
                        if (
                            panPosition.X.WholePixels
                            < -176
                        )
                        {
                            BeginTextSequence(
                                TitleSequenceDefinitions
                                    .TextSequences
                                    .Presents
                            );
                        }
                    },
                [TitleSequencePhase.DownwardPan] =
                    confirmPressed =>
                    {
                        panPosition =
                            panPosition.WithY(
                                panPosition.Y
                                    + TitleSequenceDefinitions
                                        .Scenes
                                        .PanVelocity
                            );
                        // Pans downward until whole-pixel Y reaches 163, then starts the
                        // MetroidThree text.
                        if (
                            panPosition.Y.WholePixels
                            >= 163
                        )
                        {
                            BeginTextSequence(
                                TitleSequenceDefinitions
                                    .TextSequences
                                    .MetroidThree
                            );
                        }
                    },
                [TitleSequencePhase.FinalZoom] =
                    confirmPressed =>
                    {
                        // The cadence is tested on the age before it is counted, so the first
                        // update after the restart checks age 0. On updates that are not due,
                        // nothing else happens.
                        bool fx =
                            TitleSequenceDefinitions
                                .Scenes
                                .FinalZoomCadence
                                .IsDue(
                                    zoomAge.Age
                                );
                        zoomAge.Count();
                        if (!fx)
                        {
                            return;
                        }

                        // Grown yields the next zoom step, or a non-TitleFloorZoom result once no
                        // further step applies; in that case the logo appears and its fade effect
                        // starts.
                        if (
                            Zoom.Grown()
                            is TitleFloorZoom by
                        )
                        {
                            Zoom = by;
                            return;
                        }

                        ActiveSprite =
                            TitleSprite
                                .SuperMetroidLogo;
                        ActiveOrigin =
                            TitleSequenceDefinitions
                                .Sprites
                                .LogoOrigin;
                        ActiveColouring =
                            TitleSpriteColouring
                                .Logo;
                        Phase =
                            TitleSequencePhase
                                .TitleLogoFade;
                        logoHold =
                            UpdateCountdown.For(
                                TitleSequenceDefinitions.Timing.LogoHoldFrames
                            );
                        colourEffects.StartScreen(
                            ColourEffectId
                                .FadeInSuperMetroidTitleLogo
                        );
                    },
                [TitleSequencePhase.TitleLogoFade] =
                    confirmPressed =>
                    {
                        if (logoHold.Step())
                        {
                            Phase =
                                TitleSequencePhase
                                    .CopyrightFade;
                            copyrightHold =
                                UpdateCountdown.For(
                                    32
                                );
                            colourEffects.StartScreen(
                                ColourEffectId
                                    .FadeInNintendoCopyright
                            );
                        }
                    },
                [TitleSequencePhase.CopyrightFade] =
                    confirmPressed =>
                    {
                        if (
                            copyrightHold
                                .Step()
                        )
                        {
                            EnterTitleScreen();
                        }
                    },
                [TitleSequencePhase.TitleScreenFadeIn] =
                    confirmPressed =>
                    {
                        // Brightens in steps of 2 until the fade reports completion, then settles
                        // on the title screen.
                        if (fade.Brighten(2))
                        {
                            EnterTitleScreen();
                        }
                    },
                [TitleSequencePhase.TitleScreen] =
                    confirmPressed =>
                    {
                        // The idle timeout is checked first, so if it expires in the same update
                        // as a confirm press, the demo is chosen.
                        if (
                            IdleTimeout
                                .Step()
                        )
                        {
                            Phase =
                                TitleSequencePhase
                                    .TitleScreenFadeOutToDemo;
                            fade.StepEvery(2);
                        }
                        else if (
                            confirmPressed
                        )
                        {
                            Phase =
                                TitleSequencePhase
                                    .TitleScreenFadeOutToFileSelect;
                            fade.StepEvery(2);
                        }
                    },
                [TitleSequencePhase.TitleScreenFadeOutToFileSelect] =
                    confirmPressed =>
                    {
                        // Outcome is set only once the darkening reports completion; until then
                        // the state stays in this fade phase.
                        if (fade.Darken())
                        {
                            Outcome =
                                TitleSequenceOutcome
                                    .FileSelect;
                        }
                    },
                [TitleSequencePhase.TitleScreenFadeOutToDemo] =
                    confirmPressed =>
                    {
                        if (fade.Darken())
                        {
                            Outcome =
                                TitleSequenceOutcome
                                    .Demo;
                        }
                    },
            }
        );

    /// <summary>
    /// Dispatches the current Phase through the handler table.
    /// </summary>
    private void StepRunningStep(
        bool confirmPressed
    )
    {
        StepRunningStepForTitleSequencePhase[
            Phase
        ].Invoke(confirmPressed);
    }

    /// <summary>
    /// Skipping is allowed through FinalZoom only; from the logo fade onwards the screen is already
    /// reaching its title layout.
    /// </summary>
    private static bool AcceptsSkip(
        TitleSequencePhase phase
    )
    {
        return phase switch
        {
            TitleSequencePhase.YearText
            or TitleSequencePhase.NintendoText
            or TitleSequencePhase.PresentsText
            or TitleSequencePhase.MetroidThreeText
            or TitleSequencePhase.LowerPan
            or TitleSequencePhase.UpperPan
            or TitleSequencePhase.DownwardPan
            or TitleSequencePhase.FinalZoom => true,
            TitleSequencePhase.TitleLogoFade
            or TitleSequencePhase.CopyrightFade
            or TitleSequencePhase.TitleScreenFadeOutToDemo
            or TitleSequencePhase.TitleScreenFadeOutToFileSelect
            or TitleSequencePhase.TitleScreenFadeIn
            or TitleSequencePhase.TitleScreen => false,
            _ => throw new InvalidOperationException(
                $"Undefined {nameof(TitleSequencePhase)} {phase}."
            ),
        };
    }

    /// <summary>
    /// Does nothing until Darken(2) reports black. It then queues the title-screen track and marks
    /// the state for rebuilding on the next Step.
    /// </summary>
    private void StepSkipFadeOut()
    {
        if (!fade.Darken(2))
        {
            return;
        }

        audio.QueueMusic(
            MusicRequest.SelectTrack(
                MusicTrack.TitleScreen
            )
        );
        SkipStage = TitleSkipStage.Rebuilding;
    }

    /// <summary>
    /// Replaces the whole effect system, then starts the baby-tube light and flickering-display
    /// effects that FloorShading reads.
    /// </summary>
    private void RestartColourEffects()
    {
        colourEffects =
            ColourEffectSystem.ForScreen();
        colourEffects.StartScreen(
            ColourEffectId
                .TitleScreenBabyMetroidTubeLight
        );
        colourEffects.StartScreen(
            ColourEffectId
                .TitleScreenFlickeringDisplays
        );
    }

    /// <summary>
    /// Sprites are prepared first so Draws reflects the current state. The floor is placed only in
    /// the phases ShowsFloor allows, using the current zoom and whole-pixel pan and the baby pose,
    /// and the gradient follows ShowsGradient.
    /// </summary>
    public FloorScene ComposeScene()
    {
        PrepareRenderSprites();
        bool owns = ShowsFloor(Phase);
        return new FloorScene(
            new FramePaint(
                Backdrop,
                screenSprites.Draws
            ),
            owns
                ? new PlacedFloor(
                    FloorView.Turned(
                        TitleSequenceDefinitions
                            .Scenes
                            .Rotation,
                        Zoom.FloorZoom,
                        TitleSequenceDefinitions
                            .Scenes
                            .FloorCentre,
                        panPosition.Whole,
                        FloorOverflowMode
                            .Transparent
                    ),
                    TitleFloors
                        .Of(
                            spriteSheets!,
                            BabyPose
                        )
                        .Shaded(
                            FloorShading
                        )
                )
                : null,
            Brightness,
            ShowsGradient(Phase)
                ? new ScreenGradientLayer(
                    ResolveTitleGradient()
                )
                : null
        );
    }

    private RgbColor Backdrop { get; set; }

    /// <summary>
    /// Starts from standard shading and layers on the current frame of each running floor effect;
    /// an effect that is not running adds nothing.
    /// </summary>
    internal PictureShading FloorShading
    {
        get
        {
            PictureShading shading =
                PictureShading.Standard;
            if (
                colourEffects.FrameOf(
                    ColourEffectColours.BabyMetroidTubeLight
                )
                is { } tube
            )
            {
                shading =
                    shading.With(
                        ColourEffectShades.Of(
                            ColourEffectColours.BabyMetroidTubeLight,
                            tube
                        )
                    );
            }

            if (
                colourEffects.FrameOf(
                    ColourEffectColours.TitleScreenDisplays
                )
                is { } screen
            )
            {
                shading =
                    shading.With(
                        ColourEffectShades.Of(
                            ColourEffectColours.TitleScreenDisplays,
                            screen
                        )
                    );
            }

            return shading;
        }
    }

    internal PictureShading CopyrightShading =>
        Faded(
            TitleSpriteColouring.Copyright,
            CopyrightRestored
                ? PictureShading.Shaded(
                    TitleShades.Drawn(
                        TitleSpriteColouring
                            .Copyright
                    )
                )
                    .With(
                        TitleShades.RestoredCopyright
                    )
                : PictureShading.Shaded(
                    TitleShades.Drawn(
                        TitleSpriteColouring
                            .Copyright
                    )
                )
        );

    /// <summary>
    /// Active sprite and card shading is the drawn shading for ActiveColouring, overlaid by its
    /// fade effect where one applies.
    /// </summary>
    internal PictureShading ActiveShading =>
        Faded(
            ActiveColouring,
            PictureShading.Shaded(
                TitleShades.Drawn(
                    ActiveColouring
                )
            )
        );

    /// <summary>
    /// Overlays a colour-effect frame only when the colouring has a mapped effect colour and that
    /// effect currently yields a frame; otherwise the drawn shading is returned unchanged.
    /// </summary>
    private PictureShading Faded(
        TitleSpriteColouring colouring,
        PictureShading drawn
    )
    {
        if (
            TitleSequenceDefinitions
                .Sprites
                .FadedColours
                .TryGetValue(
                    colouring,
                    out ColourEffectColours colour
                )
            && colourEffects.FrameOf(colour)
                is { } frame
        )
        {
            return drawn.With(
                ColourEffectShades.Of(
                    colour,
                    frame
                )
            );
        }

        return drawn;
    }

    /// <summary>
    /// The gradient is chosen by the current zoom step, so it changes as the final zoom grows.
    /// </summary>
    private ScreenGradient ResolveTitleGradient()
    {
        return titleGradientPresentation.Resolve(
            Zoom
        );
    }

    internal void PrepareRenderSprites()
    {
        SpriteSheet sheet =
            spriteSheets.Get(
                SpriteSheetId.Title
            );
        screenSprites.BeginFrame();
        if (
            ActiveSprite is { } sprite
        )
        {
            TitleSpriteDrawing.DrawSprite(
                sheet,
                sprite,
                screenSprites,
                ActiveOrigin,
                ActiveShading
            );
        }

        if (ActiveCard is { } card)
        {
            TitleSpriteDrawing.DrawCard(
                sheet,
                card,
                screenSprites,
                ActiveOrigin,
                ActiveShading
            );
        }

        if (
            Phase
                is TitleSequencePhase
                    .CopyrightFade
                or TitleSequencePhase.TitleScreenFadeIn
                or TitleSequencePhase.TitleScreen
                or TitleSequencePhase.TitleScreenFadeOutToFileSelect
                or TitleSequencePhase.TitleScreenFadeOutToDemo
        )
        {
            TitleSpriteDrawing.DrawSprite(
                sheet,
                TitleSprite.NintendoCopyright,
                screenSprites,
                TitleSequenceDefinitions
                    .Sprites
                    .CopyrightOrigin,
                CopyrightShading
            );
        }

        screenSprites.FinishFrame();
    }

    /// <summary>
    /// If a cue fired this step, ActiveCard is not refreshed from the player, so the null set by
    /// RemoveCard or ApplyScene remains in place.
    /// </summary>
    private void StepTextSequence()
    {
        bool cued = false;
        textCard.Step(cue =>
        {
            cued = true;
            RunCardCue(cue);
        });
        if (!cued)
        {
            ActiveCard = textCard.Shown;
        }
    }

    /// <summary>
    /// Built once on first use; the pan and zoom cues switch to the matching floor scene, and
    /// RemoveCard hides the card.
    /// </summary>
    private IdentityTable<
        TitleCardCue,
        Action
    > RunCardCueForTitleCardCue =>
        field ??= new IdentityTable<
            TitleCardCue,
            Action
        >(
            new Dictionary<
                TitleCardCue,
                Action
            >
            {
                [TitleCardCue.StartLowerPan] =
                    () =>
                        ApplyScene(
                            TitleSequenceDefinitions
                                .Scenes
                                .LowerPan
                        ),
                [TitleCardCue.StartUpperPan] =
                    () =>
                        ApplyScene(
                            TitleSequenceDefinitions
                                .Scenes
                                .UpperPan
                        ),
                [TitleCardCue.StartDownwardPan] =
                    () =>
                        ApplyScene(
                            TitleSequenceDefinitions
                                .Scenes
                                .DownwardPan
                        ),
                [TitleCardCue.StartFinalZoom] =
                    () =>
                    {
                        // The age restarts before the scene changes so that the first FinalZoom
                        // update tests the cadence from zero.
                        zoomAge.Restart();
                        ApplyScene(
                            TitleSequenceDefinitions
                                .Scenes
                                .FinalZoom
                        );
                    },
                [TitleCardCue.RemoveCard] =
                    () =>
                        ActiveCard = null,
            }
        );

    private void RunCardCue(
        TitleCardCue cue
    )
    {
        RunCardCueForTitleCardCue[
            cue
        ]();
    }

    /// <summary>
    /// The card stays hidden until the first StepTextSequence shows it. The pan keeps its
    /// whole-pixel position but drops any sub-pixel fraction.
    /// </summary>
    private void BeginTextSequence(
        TitleTextSequenceDefinition definition
    )
    {
        Phase = definition.Phase;
        textCard.Start(
            TitleCards.Typing(
                definition.Card
            )
        );
        ActiveSprite = null;
        ActiveCard = null;
        ActiveOrigin = definition.Origin;
        ActiveColouring =
            definition.Colouring;
        panPosition =
            FixedVector<
                FloorPixels
            >.FromWholePixels(
                panPosition.Whole
            );
    }

    /// <summary>
    /// Sets the title layout only; callers choose the phase and fade themselves.
    /// </summary>
    private void EnterImmediateTitleScreen()
    {
        CopyrightRestored = true;
        ActiveCard = null;
        ActiveSprite =
            TitleSprite
                .SuperMetroidLogo;
        ActiveOrigin =
            TitleSequenceDefinitions
                .Sprites
                .LogoOrigin;
        ActiveColouring =
            TitleSpriteColouring.Logo;
        panPosition = panPosition.WithWhole(
            Offset16<FloorPixels>.Zero
        );
        Zoom = TitleFloorZoom.OwnSize;
    }

    private void EnterTitleScreen()
    {
        EnterImmediateTitleScreen();
        Phase =
            TitleSequencePhase.TitleScreen;
        IdleTimeout = UpdateCountdown.For(
            TitleSequenceDefinitions.Timing.TitleScreenIdleTimeoutFrames
        );
        fade.Show(DisplayBrightness.Full);
    }

    /// <summary>
    /// Switches to a floor phase and sets its zoom and whole-pixel pan start, clearing any sprite
    /// or card left from the text sequence.
    /// </summary>
    private void ApplyScene(
        TitleFloorSceneDefinition
            definition
    )
    {
        Phase = definition.Phase;
        Zoom = definition.Zoom;
        panPosition =
            panPosition.WithWhole(
                definition.Position
            );
        ActiveSprite = null;
        ActiveCard = null;
    }
}
