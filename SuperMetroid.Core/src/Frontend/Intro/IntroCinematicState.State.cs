/*
 * Serialises, restores and walks the state of IntroCinematicState through a state-graph writer,
 * reader and visitor. The writer method and the reading constructor handle the same 33 fields in
 * one fixed order, each preceded by its StateGraphField label, so the two must always change
 * together. The visitor reports 28 of those fields as children and leaves out the enum, int and
 * crossfade-tick fields. __StateRegister ties the pieces together. It registers the type's name,
 * writer, reader factory and visitor with the registry, along with the names of the three enums
 * the fields use.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Intro;

partial class IntroCinematicState
{
    /// <summary>
    /// The class has no base class, so its restore order is only its own fields. The registered
    /// writer lambda enters serialisation through this method.
    /// </summary>
    void __StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroCinematicState(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroCinematicState(__writer);
    }

    /// <summary>
    /// Emits a field count and then one label/value pair per field. The reading constructor
    /// consumes the same labels in the same order. Adding, removing or reordering a field here
    /// needs the same change there, in the count on both sides, in the visitor if the field is a
    /// child, and in the static labels below.
    /// </summary>
    void __StateWriteOwn_SuperMetroid_Core_Frontend_Intro_IntroCinematicState(IStateGraphWriter __writer)
    {
        // 33 is the number of Field calls that follow; the reading constructor announces the same
        // count with Fields(33).
        __writer.Fields(33);
        __writer.Field(__StateField_projectileSheets);
        __writer.Write(projectileSheets);
        __writer.Field(__StateField_Random);
        __writer.Write(Random);
        __writer.Field(__StateField_UnauthoredBoostCadence);
        __writer.Write(UnauthoredBoostCadence);
        __writer.Field(__StateField_CharacterArtwork);
        __writer.Write(CharacterArtwork);
        __writer.Field(__StateField_flashbackSamusArtwork);
        __writer.Write(flashbackSamusArtwork);
        __writer.Field(__StateField_flashbackSamusColours);
        __writer.Write(flashbackSamusColours);
        __writer.Field(__StateField_NarrationPresentation);
        __writer.Write(NarrationPresentation);
        __writer.Field(__StateField_audio);
        __writer.Write(audio);
        __writer.Field(__StateField_narrationText);
        __writer.Write(narrationText);
        __writer.Field(__StateField_screenSprites);
        __writer.Write(screenSprites);
        __writer.Field(__StateField_controller);
        __writer.Write(controller);
        __writer.Field(__StateField_flashbackProjectiles);
        __writer.Write(flashbackProjectiles);
        __writer.Field(__StateField_samusOverreads);
        __writer.Write(samusOverreads);
        __writer.Field(__StateField_shellFallPastCurve);
        __writer.Write(shellFallPastCurve);
        __writer.Field(__StateField_flashbackBombProjectiles);
        __writer.Write(flashbackBombProjectiles);
        __writer.Field(__StateField_flashbackAudioRequests);
        __writer.Write(flashbackAudioRequests);
        __writer.Field(__StateField_CurrentNarration);
        __writer.Write(CurrentNarration);
        __writer.Field(__StateField_subtitles);
        __writer.Write(subtitles);
        __writer.Field(__StateField_crossfade);
        __writer.Write(crossfade);
        // illustration is a nullable enum and goes through Write. The non-nullable enums
        // flashbackSamusDisplay and Page use WriteEnum, and the reader mirrors each choice.
        __writer.Field(__StateField_illustration);
        __writer.Write(illustration);
        __writer.Field(__StateField_ColourEffects);
        __writer.Write(ColourEffects);
        __writer.Field(__StateField_MotherBrainFlashback);
        __writer.Write(MotherBrainFlashback);
        __writer.Field(__StateField_flashbackSamusDisplay);
        __writer.WriteEnum(flashbackSamusDisplay);
        __writer.Field(__StateField_CurrentBabyDiscovery);
        __writer.Write(CurrentBabyDiscovery);
        __writer.Field(__StateField_CurrentScientistCutscene);
        __writer.Write(CurrentScientistCutscene);
        __writer.Field(__StateField_CurrentCeresFlight);
        __writer.Write(CurrentCeresFlight);
        __writer.Field(__StateField_crossfadeTick);
        __writer.Write(crossfadeTick);
        __writer.Field(__StateField_frameCounter);
        // The frame counter is a plain int, written as a scalar and read back with
        // ReadScalar<int>.
        __writer.WriteScalar(frameCounter);
        __writer.Field(__StateField_fade);
        __writer.Write(fade);
        __writer.Field(__StateField_timer);
        __writer.Write(timer);
        __writer.Field(__StateField_step);
        __writer.Write(step);
        __writer.Field(__StateField_Page);
        __writer.WriteEnum(Page);
        __writer.Field(__StateField_SceneSheets);
        __writer.Write(SceneSheets);
    }

    /// <summary>
    /// Reports 28 of the 33 written fields as children, in write order. illustration,
    /// flashbackSamusDisplay, crossfadeTick, frameCounter and Page are written and read but not
    /// visited.
    /// </summary>
    void __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroCinematicState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_projectileSheets, projectileSheets);
        __visitor.Child(__StateField_Random, Random);
        __visitor.Child(__StateField_UnauthoredBoostCadence, UnauthoredBoostCadence);
        __visitor.Child(__StateField_CharacterArtwork, CharacterArtwork);
        __visitor.Child(__StateField_flashbackSamusArtwork, flashbackSamusArtwork);
        __visitor.Child(__StateField_flashbackSamusColours, flashbackSamusColours);
        __visitor.Child(__StateField_NarrationPresentation, NarrationPresentation);
        __visitor.Child(__StateField_audio, audio);
        __visitor.Child(__StateField_narrationText, narrationText);
        __visitor.Child(__StateField_screenSprites, screenSprites);
        __visitor.Child(__StateField_controller, controller);
        __visitor.Child(__StateField_flashbackProjectiles, flashbackProjectiles);
        __visitor.Child(__StateField_samusOverreads, samusOverreads);
        __visitor.Child(__StateField_shellFallPastCurve, shellFallPastCurve);
        __visitor.Child(__StateField_flashbackBombProjectiles, flashbackBombProjectiles);
        __visitor.Child(__StateField_flashbackAudioRequests, flashbackAudioRequests);
        __visitor.Child(__StateField_CurrentNarration, CurrentNarration);
        __visitor.Child(__StateField_subtitles, subtitles);
        __visitor.Child(__StateField_crossfade, crossfade);
        __visitor.Child(__StateField_ColourEffects, ColourEffects);
        __visitor.Child(__StateField_MotherBrainFlashback, MotherBrainFlashback);
        __visitor.Child(__StateField_CurrentBabyDiscovery, CurrentBabyDiscovery);
        __visitor.Child(__StateField_CurrentScientistCutscene, CurrentScientistCutscene);
        __visitor.Child(__StateField_CurrentCeresFlight, CurrentCeresFlight);
        __visitor.Child(__StateField_fade, fade);
        __visitor.Child(__StateField_timer, timer);
        __visitor.Child(__StateField_step, step);
        __visitor.Child(__StateField_SceneSheets, SceneSheets);
    }

    /// <summary>
    /// Entry point used by the registered visitor lambda; with no base class it visits only the own
    /// fields.
    /// </summary>
    void __StateVisit_SuperMetroid_Core_Frontend_Intro_IntroCinematicState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Frontend_Intro_IntroCinematicState(__visitor);
    }

    /// <summary>
    /// SetsRequiredMembers lets this constructor stand without an object initializer for the
    /// required members Random, UnauthoredBoostCadence and NarrationPresentation, which it assigns
    /// from the stream.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    IntroCinematicState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is handed to the reader before any field is read, so the reader already
        // holds it while the children below are read.
        __reader.Created(this);
        // Must match the 33 announced by the writer, and the Field/Read pairs below must follow
        // the writer's order exactly.
        __reader.Fields(33);
        __reader.Field(__StateField_projectileSheets);
        // The field initializers of the main declaration (colours, text, controller, crossfade,
        // colour effects, fade, sheets, timer) have already run. Each read below replaces that
        // value, readonly fields included, which a constructor may assign. projectileSheets is
        // taken as stored rather than rebuilt from SceneSheets.
        projectileSheets = __reader.Read<SuperMetroid.Core.Samus.Artwork.ProjectileSheets>();
        __reader.Field(__StateField_Random);
        Random = __reader.Read<SuperMetroid.Core.Compatibility.SharedRandom>();
        __reader.Field(__StateField_UnauthoredBoostCadence);
        UnauthoredBoostCadence = __reader.Read<SuperMetroid.Core.Compatibility.UnauthoredBoostCadence>();
        __reader.Field(__StateField_CharacterArtwork);
        // Set through the plain property, not BindCharacterArtwork, so no Ceres flight is rebound
        // while restoring.
        CharacterArtwork = __reader.Read<IntroCinematicArtwork>();
        __reader.Field(__StateField_flashbackSamusArtwork);
        flashbackSamusArtwork = __reader.Read<SuperMetroid.Core.Samus.Artwork.SamusArtworkBinding>();
        __reader.Field(__StateField_flashbackSamusColours);
        flashbackSamusColours = __reader.Read<SuperMetroid.Core.Samus.Colours.SamusColours>();
        __reader.Field(__StateField_NarrationPresentation);
        // The property setter also calls CurrentNarration?.BindNarration. CurrentNarration is only
        // read further down, so during restore it is still null and no rebind happens here.
        NarrationPresentation = __reader.Read<IntroNarrationPresentation>();
        __reader.Field(__StateField_audio);
        audio = __reader.Read<SuperMetroid.Core.Audio.AudioQueues>();
        __reader.Field(__StateField_narrationText);
        narrationText = __reader.Read<IntroNarrationText>();
        __reader.Field(__StateField_screenSprites);
        screenSprites = __reader.Read<ScreenSprites>();
        __reader.Field(__StateField_controller);
        controller = __reader.Read<SuperMetroid.Core.Input.ControllerInputState>();
        __reader.Field(__StateField_flashbackProjectiles);
        flashbackProjectiles = __reader.Read<SamusProjectileSystem>();
        __reader.Field(__StateField_samusOverreads);
        samusOverreads = __reader.Read<SuperMetroid.Core.Samus.SamusOverreadServices>();
        __reader.Field(__StateField_shellFallPastCurve);
        shellFallPastCurve = __reader.Read<SuperMetroid.Core.Compatibility.ShellFragmentFallPastCurve>();
        __reader.Field(__StateField_flashbackBombProjectiles);
        flashbackBombProjectiles = __reader.Read<SamusBombProjectileSystem>();
        __reader.Field(__StateField_flashbackAudioRequests);
        flashbackAudioRequests = __reader.Read<SuperMetroid.Core.Audio.GameplaySoundRequests>();
        __reader.Field(__StateField_CurrentNarration);
        CurrentNarration = __reader.Read<IntroNarrationActors?>();
        __reader.Field(__StateField_subtitles);
        subtitles = __reader.Read<IntroJapaneseSubtitles>();
        __reader.Field(__StateField_crossfade);
        crossfade = __reader.Read<IntroCrossfade>();
        __reader.Field(__StateField_illustration);
        illustration = __reader.Read<IntroIllustration?>();
        __reader.Field(__StateField_ColourEffects);
        ColourEffects = __reader.Read<ColourEffectSystem>();
        __reader.Field(__StateField_MotherBrainFlashback);
        MotherBrainFlashback = __reader.Read<IntroMotherBrainFlashback?>();
        __reader.Field(__StateField_flashbackSamusDisplay);
        flashbackSamusDisplay = __reader.ReadEnum<IntroSamusDisplay>();
        __reader.Field(__StateField_CurrentBabyDiscovery);
        CurrentBabyDiscovery = __reader.Read<IntroBabyDiscoveryState?>();
        __reader.Field(__StateField_CurrentScientistCutscene);
        CurrentScientistCutscene = __reader.Read<IntroScientistCutsceneState?>();
        __reader.Field(__StateField_CurrentCeresFlight);
        CurrentCeresFlight = __reader.Read<IntroCeresFlightState?>();
        __reader.Field(__StateField_crossfadeTick);
        crossfadeTick = __reader.Read<IntroCrossfadeTick?>();
        __reader.Field(__StateField_frameCounter);
        // Restoring the counter keeps the movement, animation and behaviour calls that take it in
        // step with the count at the time of writing.
        frameCounter = __reader.ReadScalar<int>();
        __reader.Field(__StateField_fade);
        fade = __reader.Read<ScreenFade>();
        __reader.Field(__StateField_timer);
        timer = __reader.Read<UpdateCountdown>();
        __reader.Field(__StateField_step);
        // step carries the stage and the narration or scene objects it holds, so the next Step
        // resumes at that case of its switch.
        step = __reader.Read<IntroCinematicStep>();
        __reader.Field(__StateField_Page);
        Page = __reader.ReadEnum<IntroNarrationPageId>();
        __reader.Field(__StateField_SceneSheets);
        // SceneSheets comes last, after projectileSheets and the Samus binding that the live code
        // derives from it. Each of these is restored from the stream rather than re-derived.
        SceneSheets = __reader.Read<SuperMetroid.Core.Assets.InstalledSpriteSheets>();
    }

    /// <summary>
    /// Explicit IStateGraphNode implementation that forwards to the static registration.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) =>
        __StateRegister(__registry);

    /// <summary>
    /// Registers this node type, then the three enums its fields are written with.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method returns without registering anything further.
        if (!__registry.Begin(typeof(IntroCinematicState)))
            return;
        // The node entry pairs the type's full name with three lambdas: a writer that starts from
        // the restore-order method, a factory that runs the reading constructor, and a visitor
        // that starts from the visit entry point.
        __registry.Node(
            new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroCinematicState"),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Frontend_Intro_IntroCinematicState(__writer),
            (__reader) => new IntroCinematicState(__reader, default),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Frontend_Intro_IntroCinematicState(__visitor));
        // Enum names are full type names; IntroNarrationPageId's name includes the Artwork
        // namespace it is declared in.
        __registry.Enum<IntroIllustration>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroIllustration"));
        __registry.Enum<IntroSamusDisplay>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroSamusDisplay"));
        __registry.Enum<IntroNarrationPageId>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId"));
    }

    /// <summary>
    /// Each label pairs the declaring type's full name with the member name, and the same instance
    /// is used by writer, reader and visitor for that field. These are plain strings, so renaming a
    /// member leaves its label unchanged unless the string is edited too.
    /// </summary>
    static readonly StateGraphField __StateField_projectileSheets = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "projectileSheets");
    static readonly StateGraphField __StateField_Random = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "Random");
    static readonly StateGraphField __StateField_UnauthoredBoostCadence = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "UnauthoredBoostCadence");
    static readonly StateGraphField __StateField_CharacterArtwork = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "CharacterArtwork");
    static readonly StateGraphField __StateField_flashbackSamusArtwork = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "flashbackSamusArtwork");
    static readonly StateGraphField __StateField_flashbackSamusColours = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "flashbackSamusColours");
    static readonly StateGraphField __StateField_NarrationPresentation = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "NarrationPresentation");
    static readonly StateGraphField __StateField_audio = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "audio");
    static readonly StateGraphField __StateField_narrationText = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "narrationText");
    static readonly StateGraphField __StateField_screenSprites = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "screenSprites");
    static readonly StateGraphField __StateField_controller = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "controller");
    static readonly StateGraphField __StateField_flashbackProjectiles = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "flashbackProjectiles");
    static readonly StateGraphField __StateField_samusOverreads = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "samusOverreads");
    static readonly StateGraphField __StateField_shellFallPastCurve = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "shellFallPastCurve");
    static readonly StateGraphField __StateField_flashbackBombProjectiles = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "flashbackBombProjectiles");
    static readonly StateGraphField __StateField_flashbackAudioRequests = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "flashbackAudioRequests");
    static readonly StateGraphField __StateField_CurrentNarration = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "CurrentNarration");
    static readonly StateGraphField __StateField_subtitles = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "subtitles");
    static readonly StateGraphField __StateField_crossfade = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "crossfade");
    static readonly StateGraphField __StateField_illustration = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "illustration");
    static readonly StateGraphField __StateField_ColourEffects = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "ColourEffects");
    static readonly StateGraphField __StateField_MotherBrainFlashback = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "MotherBrainFlashback");
    static readonly StateGraphField __StateField_flashbackSamusDisplay = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "flashbackSamusDisplay");
    static readonly StateGraphField __StateField_CurrentBabyDiscovery = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "CurrentBabyDiscovery");
    static readonly StateGraphField __StateField_CurrentScientistCutscene = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "CurrentScientistCutscene");
    static readonly StateGraphField __StateField_CurrentCeresFlight = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "CurrentCeresFlight");
    static readonly StateGraphField __StateField_crossfadeTick = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "crossfadeTick");
    static readonly StateGraphField __StateField_frameCounter = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "frameCounter");
    static readonly StateGraphField __StateField_fade = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "fade");
    static readonly StateGraphField __StateField_timer = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "timer");
    static readonly StateGraphField __StateField_step = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "step");
    static readonly StateGraphField __StateField_Page = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "Page");
    static readonly StateGraphField __StateField_SceneSheets = new("SuperMetroid.Core.Frontend.Intro.IntroCinematicState", "SceneSheets");
}
