/*
 * Runs the intro narration's on-screen actors each frame: the typing caret, the eye animation, the
 * text glow, the next-page arrow and the Japanese subtitles, plus the flags that tell the caller
 * when a page waits for input or the intro's final hold has ended. StartPage installs an
 * IntroNarrationPage, and Step then advances it; each new typing frame types one character, which
 * moves the caret, spawns a glow and plays the typewriter sound. Cues from the typing animation
 * show subtitles, blink the caret or finish the page. The rest of the file saves and restores
 * every field through the state graph in one fixed order.
 */
namespace SuperMetroid.Core.Frontend.Intro;

using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Spatial;

/// <summary>
/// The cursor, eye, subtitle controller, text glow, and pending-narration state.
/// </summary>
internal sealed partial class IntroNarrationActors : IStateGraphNode
{
    /// <summary>
    /// The queue that TypeCharacter sends typewriter sounds to.
    /// </summary>
    readonly AudioQueues audio;
    readonly IntroNarrationText text;
    /// <summary>
    /// Plays the blinking segment from construction onward; a page that replaces earlier pages
    /// switches it to the closing segment.
    /// </summary>
    readonly AnimationPlayer<IntroEyeSegment, IntroEyeFrame, NoAnimationCue> eye = AnimationPlayer<IntroEyeSegment, IntroEyeFrame, NoAnimationCue>.Starting(
        IntroEyeAnimations.Segments,
        IntroEyeAnimations.StartingWith(IntroEyeSegment.Blinking));
    /// <summary>
    /// The presentation that each new page is built with; BindNarration can swap it while a page is
    /// running.
    /// </summary>
    IntroNarrationPresentation narrationPresentation;
    /// <summary>
    /// The page being typed. It is null before the first StartPage and after the FinishPage cue,
    /// and while it is null Step does not advance any typing.
    /// </summary>
    IntroNarrationPage? narrationPage;

    readonly CinematicActor<IntroNarrationAnimation, CinematicSpritePose, NoAnimationCue> caretSprite = new(
        default,
        IntroShades.Drawn(IntroSpriteColouring.CrossFadeActors),
        IntroNarrationAnimations.Narration,
        IntroNarrationAnimation.Caret);
    /// <summary>
    /// Flipped on every typed character, spaces included, so that the typewriter sound plays on
    /// every other character at most.
    /// </summary>
    bool typewriterSoundToggle;
    /// <summary>
    /// Created by the first typed character and stepped every frame after that.
    /// </summary>
    CinematicTextGlowSystem? textGlow;
    readonly IntroJapaneseSubtitles subtitles;
    /// <summary>
    /// Set by HideCaret and cleared only by ResetCaret; while it is set, CaretPose reports no pose
    /// even though the sprite keeps animating.
    /// </summary>
    bool caretHidden;

    internal IntroEyeFrame? EyeFrame => eye.Shown;

    /// <summary>
    /// The caret's screen position in pixels. It starts at (8, 24), the same spot ResetCaret
    /// returns it to, and TypeCharacter moves it after each character.
    /// </summary>
    public Offset16<ScreenPixels> Caret { get; private set; } = new(8, 24);

    public IntroNarrationActors(
        IntroNarrationText text,
        IntroJapaneseSubtitles subtitles,
        AudioQueues audio,
        IntroNarrationPresentation narrationPresentation)
    {
        this.subtitles = Ensure.NotNull(subtitles);
        this.text = Ensure.NotNull(text);
        this.audio = Ensure.NotNull(audio);
        this.narrationPresentation = Ensure.NotNull(narrationPresentation);
    }

    /// <summary>
    /// Holds the page that is waiting for a button press. StartPage clears it, and it is set either
    /// when the subtitles report that a page has finished or through the callback that
    /// subtitles.Step receives.
    /// </summary>
    public IntroNarrationPageId? AwaitingInputPage { get; private set; }
    /// <summary>
    /// Becomes true only when a page whose closing ends the intro finishes typing; StartPage resets
    /// it.
    /// </summary>
    public bool FinalHoldEnded { get; private set; }

    /// <summary>
    /// Null while the caret is hidden, so a renderer can skip drawing it.
    /// </summary>
    internal CinematicSpritePose? CaretPose => caretHidden ? null : caretSprite.Shown;

    /// <summary>
    /// Exists only from a non-final page's finish, with subtitles enabled, until AcceptPageTurn
    /// removes it.
    /// </summary>
    internal CinematicActor<IntroNarrationAnimation, CinematicSpritePose, NoAnimationCue>? NextPageArrow { get; private set; }

    /// <summary>
    /// Deletes the arrow actor and drops the reference, so StepNextPageArrow stops stepping it.
    /// </summary>
    public void AcceptPageTurn()
    {
        NextPageArrow?.Delete();
        NextPageArrow = null;
    }

    public void HideCaret() => caretHidden = true;

    /// <summary>
    /// Maps each page opening to the caret and eye work it needs. The table is built on first use
    /// and kept for this instance, and its lambdas capture this object. Keeping the setup caret
    /// does nothing, restoring the caret resets it, and replacing earlier pages resets the caret
    /// and also restarts the eye on its closing segment.
    /// </summary>
    IdentityTable<IntroNarrationPageOpening, Action> StartPageForIntroNarrationPageOpening => field ??= new(
        new Dictionary<IntroNarrationPageOpening, Action>
        {
            [IntroNarrationPageOpening.KeepsSetupCaret] = () => { },
            [IntroNarrationPageOpening.RestoresCaret] = () => ResetCaret(),
            [IntroNarrationPageOpening.ReplacesEarlierPages] = () =>
            {
                ResetCaret();
                eye.StartKeepingShown(IntroEyeAnimations.StartingWith(IntroEyeSegment.FinalPageClosing));
            },
        });

    /// <summary>
    /// The order matters: text is cleared only for a page that replaces earlier ones, and this
    /// happens before the new page is installed. The wait and final-hold flags are reset before the
    /// opening action runs, so that action sees a freshly installed page.
    /// </summary>
    public void StartPage(IntroNarrationPageId page)
    {
        var opening = IntroNarrationPageDefinitions.Pages[page].Opening;
        if (opening == IntroNarrationPageOpening.ReplacesEarlierPages)
        {
            text.ClearText();
        }
        StartNarration(page);
        AwaitingInputPage = null;
        FinalHoldEnded = false;
        StartPageForIntroNarrationPageOpening[opening]();
    }

    /// <summary>
    /// Steps the caret sprite, the arrow, the subtitles, the eye, the typing and then the glow. The
    /// glow comes after typing, so a glow spawned by this frame's character is stepped in the same
    /// frame. The subtitles get the newly pressed buttons and a callback that marks the current
    /// page as waiting for input.
    /// </summary>
    public void Step(ControllerButton newlyPressed)
    {
        caretSprite.Step();

        StepNextPageArrow();
        subtitles.Step(newlyPressed, MarkAwaitingInput);
        eye.Step();
        if (narrationPage is { } current)
        {
            StepInstalledNarration(current);
        }
        textGlow?.Step(text);
    }

    /// <summary>
    /// Replaces the presentation that later pages use and rebinds any page already running, so both
    /// current and future pages follow the new presentation.
    /// </summary>
    public void BindNarration(IntroNarrationPresentation presentation)
    {
        narrationPresentation = Ensure.NotNull(presentation);
        narrationPage?.Rebind(presentation);
    }

    void StartNarration(IntroNarrationPageId page) => narrationPage = new IntroNarrationPage(page, narrationPresentation);

    /// <summary>
    /// Advances the page's typing animation and runs each cue that it emits through the cue table.
    /// When a new frame comes back, the frame's Letters count is taken as one past the index of the
    /// character to type.
    /// </summary>
    void StepInstalledNarration(IntroNarrationPage page)
    {
        if (page.Typing.StepToNewFrame(cue => CarryOutForIntroNarrationTypingCue[cue](page.Id)) is { } frame)
        {
            TypeCharacter(page.Characters, frame.Letters - 1);
        }
    }

    /// <summary>
    /// Dispatches typing cues, built on first use like the opening table. The FinishPage cue
    /// finishes the page and then clears narrationPage, so later Steps stop typing until StartPage
    /// installs another page.
    /// </summary>
    IdentityTable<IntroNarrationTypingCue, Action<IntroNarrationPageId>> CarryOutForIntroNarrationTypingCue => field ??= new(
        new Dictionary<IntroNarrationTypingCue, Action<IntroNarrationPageId>>
        {
            [IntroNarrationTypingCue.ShowSubtitle] = page => subtitles.BeginPage(page),
            [IntroNarrationTypingCue.BlinkCaret] = _ => SetCaretBlinking(),
            [IntroNarrationTypingCue.FinishPage] = page =>
            {
                FinishInstalledNarration(page);
                narrationPage = null;
            },
        });

    /// <summary>
    /// For a next character at column 3, row 5, the caret moves to (24, 32), eight pixels above
    /// that character's row. After the last character on row 5, the caret goes to (8, 48), the
    /// start of the row below. A glow appears at the typed character's cell before the text
    /// receives it.
    /// </summary>
    void TypeCharacter(IntroNarrationCharacter[] animation, int index)
    {
        var c = animation[index];
        IntroNarrationCharacter? next = index + 1 < animation.Length ? animation[index + 1] : null;
        (textGlow ??= new()).Spawn(c.Column, c.Row);
        Caret = next is { } n ? new(n.Column * 8, n.Row * 8 - 8) : new(8, (c.Row + 1) * 8);

        typewriterSoundToggle = !typewriterSoundToggle;
        // Spaces still flip the toggle but never make a sound.
        if (!c.IsSpace && typewriterSoundToggle)
        {
            audio.QueueSound(IntroCinematicDefinitions.Sounds.Typewriter, IntroCinematicDefinitions.Sounds.SoundPriority);
        }
        text.Type(c);
    }

    /// <summary>
    /// A page that ends the intro only raises FinalHoldEnded; it gets no blinking caret, no arrow
    /// and no wait. Any other page blinks the caret, shows the arrow if subtitles are enabled, and
    /// waits for input at once if the subtitles say their page is finished too.
    /// </summary>
    void FinishInstalledNarration(IntroNarrationPageId page)
    {
        if (IntroNarrationPageDefinitions.Pages[page].Closing == IntroNarrationPageClosing.EndsIntro)
        {
            FinalHoldEnded = true;
            return;
        }

        SetCaretBlinking();
        if (subtitles.Enabled)
        {
            SpawnNextPageArrow();
        }
        if (subtitles.FinishPage(page))
        {
            MarkAwaitingInput(page);
        }
    }

    void MarkAwaitingInput(IntroNarrationPageId page) => AwaitingInputPage = page;

    /// <summary>
    /// Shows the caret again, puts it back at its starting position and restarts the plain caret
    /// animation.
    /// </summary>
    void ResetCaret()
    {
        caretHidden = false;
        Caret = new(8, 24);
        caretSprite.Start(IntroNarrationAnimation.Caret);
    }

    /// <summary>
    /// Places a fresh arrow actor at (128, 216), which replaces any arrow already there.
    /// </summary>
    void SpawnNextPageArrow() => NextPageArrow = new(
        new(128, 216),
        IntroShades.Drawn(IntroSpriteColouring.CrossFadeActors),
        IntroNarrationAnimations.Narration,
        IntroNarrationAnimation.NextPageArrow);

    /// <summary>
    /// While the subtitles report that their first hold is counted, the arrow is restarted on its
    /// delayed animation before being stepped.
    /// </summary>
    void StepNextPageArrow()
    {
        if (NextPageArrow is not { } arrow)
        {
            return;
        }
        if (subtitles.HoldFirstCounted)
        {
            arrow.Start(IntroNarrationAnimation.NextPageArrowDelayed);
        }
        arrow.Step();
    }

    internal void SetCaretBlinking() => caretSprite.Start(IntroNarrationAnimation.CaretBlinking);
    /// <summary>
    /// Write entry point for the state graph; it writes only this type's own fields.
    /// </summary>
    void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors(__writer);
    }

    /// <summary>
    /// Declares fourteen fields and writes them in the same order that the restoring constructor
    /// reads them. Any field added, removed or reordered here must change in both places, and in
    /// the field count, identically.
    /// </summary>
    void __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors(IStateGraphWriter __writer)
    {
        __writer.Fields(14);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_0);
        __writer.Write(audio);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_1);
        __writer.Write(text);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_2);
        __writer.Write(eye);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_3);
        __writer.Write(narrationPresentation);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_4);
        __writer.Write(narrationPage);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_5);
        __writer.Write(caretSprite);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_6);
        __writer.WriteScalar<bool>(typewriterSoundToggle);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_7);
        __writer.Write(textGlow);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_8);
        __writer.Write(subtitles);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_9);
        __writer.Write(AwaitingInputPage);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_10);
        __writer.WriteScalar<bool>(FinalHoldEnded);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_11);
        __writer.WriteScalar<bool>(caretHidden);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_12);
        __writer.Write(NextPageArrow);
        __writer.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_13);
        __writer.WriteValue<Offset16<ScreenPixels>>(Caret);
    }

    /// <summary>
    /// Visits only the object-valued children; the bools, the waiting page and the caret offset are
    /// plain values and are left out.
    /// </summary>
    void __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_0, audio);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_1, text);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_2, eye);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_3, narrationPresentation);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_4, narrationPage);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_5, caretSprite);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_7, textGlow);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_8, subtitles);
        __visitor.Child(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_12, NextPageArrow);
    }

    void __StateVisit_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors(__visitor);
    }

    /// <summary>
    /// Restores an instance from saved state. It announces the new object to the reader before
    /// reading anything, then reads the fourteen fields back in the writer's order.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    IntroNarrationActors(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(14);
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_0);
        audio = __reader.Read<AudioQueues>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_1);
        text = __reader.Read<IntroNarrationText>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_2);
        eye = __reader.Read<AnimationPlayer<IntroEyeSegment, IntroEyeFrame, NoAnimationCue>>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_3);
        narrationPresentation = __reader.Read<IntroNarrationPresentation>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_4);
        narrationPage = __reader.Read<IntroNarrationPage>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_5);
        caretSprite = __reader.Read<CinematicActor<IntroNarrationAnimation, CinematicSpritePose, NoAnimationCue>>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_6);
        typewriterSoundToggle = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_7);
        textGlow = __reader.Read<CinematicTextGlowSystem>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_8);
        subtitles = __reader.Read<IntroJapaneseSubtitles>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_9);
        AwaitingInputPage = __reader.Read<IntroNarrationPageId?>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_10);
        FinalHoldEnded = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_11);
        caretHidden = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_12);
        NextPageArrow = __reader.Read<CinematicActor<IntroNarrationAnimation, CinematicSpritePose, NoAnimationCue>>();
        __reader.Field(__StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_13);
        Caret = __reader.Read<Offset16<ScreenPixels>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers this type once per registry; when Begin reports the type is already known, it
    /// returns at once. It then registers the node's writer, its reader, which builds through the
    /// restoring constructor, and its visitor, along with the enums and generic types that its
    /// fields use.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(IntroNarrationActors)))
        {
            return;
        }

        __registry.Node<IntroNarrationActors>(
            new("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors(__writer),
            __reader => new IntroNarrationActors(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors(__visitor),
            null);
        __registry.Enum<IntroEyeSegment>(new("SuperMetroid.Core.Frontend.Intro.IntroEyeSegment", Array.Empty<Type>()), false);
        __registry.Enum<IntroEyeFrame>(new("SuperMetroid.Core.Frontend.Intro.IntroEyeFrame", Array.Empty<Type>()), false);
        __registry.Enum<NoAnimationCue>(new("SuperMetroid.Core.Animation.NoAnimationCue", Array.Empty<Type>()), false);
        AnimationPlayer<IntroEyeSegment, IntroEyeFrame, NoAnimationCue>.__StateRegister(__registry);
        __registry.Enum<IntroNarrationAnimation>(new("SuperMetroid.Core.Frontend.Intro.IntroNarrationAnimation", Array.Empty<Type>()), false);
        __registry.Enum<CinematicSpritePose>(new("SuperMetroid.Core.Frontend.Intro.CinematicSpritePose", Array.Empty<Type>()), false);
        CinematicActor<IntroNarrationAnimation, CinematicSpritePose, NoAnimationCue>.__StateRegister(__registry);
        __registry.Enum<IntroNarrationPageId>(new("SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId", Array.Empty<Type>()), false);
        Offset16<ScreenPixels>.__StateRegister(__registry);
        // Registers MarkAwaitingInput by name, so a delegate bound to it on an instance of this
        // class, such as the subtitle callback, can be recorded and found again.
        __registry.Method<Action<IntroNarrationPageId>>(
            "SuperMetroid.Core.Frontend.Intro.IntroNarrationActors::MarkAwaitingInput(SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId)",
            __target => __target is IntroNarrationActors __typed ? __typed.MarkAwaitingInput : null);
    }
    /// <summary>
    /// Field keys that name each saved member by type and member name; the writer, reader and
    /// visitor refer to members through these keys.
    /// </summary>
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_0 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "audio");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_1 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "text");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_2 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "eye");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_3 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "narrationPresentation");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_4 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "narrationPage");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_5 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "caretSprite");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_6 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "typewriterSoundToggle");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_7 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "textGlow");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_8 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "subtitles");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_9 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "AwaitingInputPage");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_10 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "FinalHoldEnded");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_11 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "caretHidden");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_12 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "NextPageArrow");
    static readonly StateGraphField __StateField_SuperMetroid_Core_Frontend_Intro_IntroNarrationActors_13 = new StateGraphField("SuperMetroid.Core.Frontend.Intro.IntroNarrationActors", "Caret");
}
