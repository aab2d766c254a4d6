/*
 * Registers 200 enum types from the Escape, Frontend, Fx, Gameplay, Hud and Input namespaces with
 * a state-graph registry. Enums3 makes one Enum<T> call per type, passing three things: the enum
 * as the generic argument, a value built from that enum's fully qualified name, and a boolean
 * flag. The method keeps no fields and reads nothing back, so the registry passed in is the only
 * state it changes. Every call passes false except the last one, for ControllerButton, which
 * passes true.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// With no access modifier, Enums3 is private to GeneratedStateGraph; because the class is
    /// partial, code in any part of it can call this method. Its only input is the registry and it
    /// returns nothing, so all of its effect goes through Enum&lt;T&gt; calls on that registry. A
    /// null registry throws NullReferenceException at the first call, before any type is
    /// registered. The calls run strictly top to bottom and any value Enum&lt;T&gt; returns is
    /// ignored, so no call here depends on an earlier one.
    /// </summary>
    static void Enums3(IStateGraphRegistry __registry)
    {
        // The first three calls cover the Escape namespace: two types from Escape.Artwork, then
        // EscapeTimerPhase. In every call the string is the type's full name, written out as a
        // literal. Renaming or moving the enum makes the compiler flag the generic argument, but
        // it never touches the string, so the two must be edited together to stay equal.
        __registry.Enum<SuperMetroid.Core.Escape.Artwork.EscapeTimerGlyph>(new("SuperMetroid.Core.Escape.Artwork.EscapeTimerGlyph"), false);
        __registry.Enum<SuperMetroid.Core.Escape.Artwork.EscapeTypewriterMessageId>(new("SuperMetroid.Core.Escape.Artwork.EscapeTypewriterMessageId"), false);
        // EscapeTimerPhase is declared in Escape itself, so its string drops the Artwork segment.
        // The string is always the namespace, a dot and the type name: "SuperMetroid.Core.Escape"
        // plus "." plus "EscapeTimerPhase".
        __registry.Enum<SuperMetroid.Core.Escape.EscapeTimerPhase>(new("SuperMetroid.Core.Escape.EscapeTimerPhase"), false);
        // Both attract types are declared directly in Frontend rather than in a sub-namespace, so
        // their strings end at Frontend plus the type name. The fully qualified generic arguments
        // mean the file needs no using directives and cannot bind to a same-named type elsewhere.
        __registry.Enum<SuperMetroid.Core.Frontend.AttractDemoStep>(new("SuperMetroid.Core.Frontend.AttractDemoStep"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.AttractPlaybackEnd>(new("SuperMetroid.Core.Frontend.AttractPlaybackEnd"), false);
        // Fourteen calls, up to ZebesRevealActorRole, belong to Ceres cinematics: one from
        // CeresCinematics.Artwork, then thirteen from CeresCinematics itself. Each passes false,
        // like every other call before the last.
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresSpriteColouring>(new("SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresSpriteColouring"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimation>(new("SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresCue>(new("SuperMetroid.Core.Frontend.CeresCinematics.CeresCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresDeparturePhase>(new("SuperMetroid.Core.Frontend.CeresCinematics.CeresDeparturePhase"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRole>(new("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRole"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionOutcome>(new("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionOutcome"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionView>(new("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionView"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresExplosionSpawnerCue>(new("SuperMetroid.Core.Frontend.CeresCinematics.CeresExplosionSpawnerCue"), false);
        // CeresFloorShot is a separate type from EndingFloorShot further down. Each is registered
        // under its own namespace string, so the two names never collide even though their type
        // names are alike.
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresFloorShot>(new("SuperMetroid.Core.Frontend.CeresCinematics.CeresFloorShot"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActorRole>(new("SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActorRole"), false);
        // The two SpaceColonyCaption types and the two Zebes types that follow sit in
        // CeresCinematics despite their names. Their strings have to use that namespace, because
        // the string follows where the type is declared, not what it is called.
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionCue>(new("SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionText>(new("SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionText"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.ZebesActorsMotion>(new("SuperMetroid.Core.Frontend.CeresCinematics.ZebesActorsMotion"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealActorRole>(new("SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealActorRole"), false);
        // DeathSequenceStep and DoorTransitionStep are declared straight in Frontend, between the
        // Ceres and Ending groups. Each string is "SuperMetroid.Core.Frontend" plus "." plus the
        // type name.
        __registry.Enum<SuperMetroid.Core.Frontend.DeathSequenceStep>(new("SuperMetroid.Core.Frontend.DeathSequenceStep"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.DoorTransitionStep>(new("SuperMetroid.Core.Frontend.DoorTransitionStep"), false);
        // The Ending group has thirty calls, the second largest here after Intro: nine from
        // Ending.Artwork, followed by twenty-one from Ending.
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.Artwork.CreditsLineStyle>(new("SuperMetroid.Core.Frontend.Ending.Artwork.CreditsLineStyle"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourLoad>(new("SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourLoad"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPicture>(new("SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPicture"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade>(new("SuperMetroid.Core.Frontend.Ending.Artwork.EndingFade"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.Artwork.EndingFlash>(new("SuperMetroid.Core.Frontend.Ending.Artwork.EndingFlash"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.Artwork.EndingScenery>(new("SuperMetroid.Core.Frontend.Ending.Artwork.EndingScenery"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring>(new("SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpriteColouring"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextSequence>(new("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextSequence"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle>(new("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyle"), false);
        // From here through EndingTypewriterCue the twenty-one types live in Ending itself, so the
        // Artwork segment disappears from both the generic argument and the string on each line.
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingExplosionDisplay>(new("SuperMetroid.Core.Frontend.Ending.EndingExplosionDisplay"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingFloorShot>(new("SuperMetroid.Core.Frontend.Ending.EndingFloorShot"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingLogoAnimation>(new("SuperMetroid.Core.Frontend.Ending.EndingLogoAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingLogoCue>(new("SuperMetroid.Core.Frontend.Ending.EndingLogoCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingPostCreditsPanel>(new("SuperMetroid.Core.Frontend.Ending.EndingPostCreditsPanel"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingReward>(new("SuperMetroid.Core.Frontend.Ending.EndingReward"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingRewardActor>(new("SuperMetroid.Core.Frontend.Ending.EndingRewardActor"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingRewardAnimation>(new("SuperMetroid.Core.Frontend.Ending.EndingRewardAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingRewardDress>(new("SuperMetroid.Core.Frontend.Ending.EndingRewardDress"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingRewardGestureCue>(new("SuperMetroid.Core.Frontend.Ending.EndingRewardGestureCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingRewardJumpCue>(new("SuperMetroid.Core.Frontend.Ending.EndingRewardJumpCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingRewardJumpMotion>(new("SuperMetroid.Core.Frontend.Ending.EndingRewardJumpMotion"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingSceneAnimation>(new("SuperMetroid.Core.Frontend.Ending.EndingSceneAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingSceneCue>(new("SuperMetroid.Core.Frontend.Ending.EndingSceneCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingShootingStarLook>(new("SuperMetroid.Core.Frontend.Ending.EndingShootingStarLook"), false);
        // EndingSpriteFamily is its own type, apart from CinematicSpriteFamily in Intro.Artwork.
        // Each keeps its own registration and string.
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingSpriteFamily>(new("SuperMetroid.Core.Frontend.Ending.EndingSpriteFamily"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingSpriteLayer>(new("SuperMetroid.Core.Frontend.Ending.EndingSpriteLayer"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingSpriteRole>(new("SuperMetroid.Core.Frontend.Ending.EndingSpriteRole"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingStarsMotion>(new("SuperMetroid.Core.Frontend.Ending.EndingStarsMotion"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingTypedText>(new("SuperMetroid.Core.Frontend.Ending.EndingTypedText"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingTypewriterCue>(new("SuperMetroid.Core.Frontend.Ending.EndingTypewriterCue"), false);
        // FileSelect contributes nineteen calls. AreaMapBackgroundGlow comes first, then four from
        // FileSelect.Artwork, then fourteen more from FileSelect up to RoomMapContent. Although
        // their names mention maps, AreaMapBackgroundGlow and RoomMapContent are FileSelect types,
        // and their strings say so.
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.AreaMapBackgroundGlow>(new("SuperMetroid.Core.Frontend.FileSelect.AreaMapBackgroundGlow"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectAnchor>(new("SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectAnchor"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectBorder>(new("SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectBorder"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPage>(new("SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPage"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPatch>(new("SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPatch"), false);
        // The fourteen calls from here to RoomMapContent all name types declared directly in
        // FileSelect, with no Artwork segment.
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowShape>(new("SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowShape"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileCopyRoute>(new("SuperMetroid.Core.Frontend.FileSelect.FileCopyRoute"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectConfirmationAnswer>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectConfirmationAnswer"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectCursorPage>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectCursorPage"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectDataMode>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectDataMode"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectHelmetFrame>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectHelmetFrame"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectHelmetSegment>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectHelmetSegment"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectItem>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectItem"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectMapEntryPhase>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectMapEntryPhase"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectMapNavigationPhase>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectMapNavigationPhase"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectMapOutcome>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectMapOutcome"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectMenuOutcome>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectMenuOutcome"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectSaveChange>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectSaveChange"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.RoomMapContent>(new("SuperMetroid.Core.Frontend.FileSelect.RoomMapContent"), false);
        // GameDataLoadRoute and GameLoadingCompletion are again declared directly in Frontend, not
        // in a sub-namespace. Their strings carry no extra segment before the type name.
        __registry.Enum<SuperMetroid.Core.Frontend.GameDataLoadRoute>(new("SuperMetroid.Core.Frontend.GameDataLoadRoute"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.GameLoadingCompletion>(new("SuperMetroid.Core.Frontend.GameLoadingCompletion"), false);
        // Six GameOver types follow, from GameOverBabyColouring to GameOverMenuPhase. There is no
        // Artwork sub-namespace in this group, and each call passes false.
        __registry.Enum<SuperMetroid.Core.Frontend.GameOver.GameOverBabyColouring>(new("SuperMetroid.Core.Frontend.GameOver.GameOverBabyColouring"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.GameOver.GameOverBabyFrame>(new("SuperMetroid.Core.Frontend.GameOver.GameOverBabyFrame"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment>(new("SuperMetroid.Core.Frontend.GameOver.GameOverBabySegment"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.GameOver.GameOverBabySound>(new("SuperMetroid.Core.Frontend.GameOver.GameOverBabySound"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.GameOver.GameOverMenuOutcome>(new("SuperMetroid.Core.Frontend.GameOver.GameOverMenuOutcome"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.GameOver.GameOverMenuPhase>(new("SuperMetroid.Core.Frontend.GameOver.GameOverMenuPhase"), false);
        // GamePhaseAudio, GameplayFadeTarget and GameplayRuntimePurpose are Frontend types, not
        // Gameplay types. Only SamusColourEffects and SamusDrawOwner further down are registered
        // under the Gameplay namespace string.
        __registry.Enum<SuperMetroid.Core.Frontend.GamePhaseAudio>(new("SuperMetroid.Core.Frontend.GamePhaseAudio"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.GameplayFadeTarget>(new("SuperMetroid.Core.Frontend.GameplayFadeTarget"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.GameplayRuntimePurpose>(new("SuperMetroid.Core.Frontend.GameplayRuntimePurpose"), false);
        // Intro is the largest group in the method, with thirty-five calls: three from
        // Intro.Artwork, then thirty-two from Intro through MetroidEggBehavior.
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteFamily>(new("SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteFamily"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId>(new("SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageId"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.Artwork.IntroSpriteColouring>(new("SuperMetroid.Core.Frontend.Intro.Artwork.IntroSpriteColouring"), false);
        // The thirty-two calls from here on name types declared in Intro itself. Several
        // near-namesakes, such as IntroEyeFrame and IntroEyeSegment or IntroNarrationPageClosing
        // and IntroNarrationPageOpening, are distinct types, each with its own string.
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.CinematicActorPlay>(new("SuperMetroid.Core.Frontend.Intro.CinematicActorPlay"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.CinematicSpritePose>(new("SuperMetroid.Core.Frontend.Intro.CinematicSpritePose"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.ConfusedBabyMotion>(new("SuperMetroid.Core.Frontend.Intro.ConfusedBabyMotion"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroBabyAnimation>(new("SuperMetroid.Core.Frontend.Intro.IntroBabyAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryDemoPhase>(new("SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryDemoPhase"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroCeresFlightPhase>(new("SuperMetroid.Core.Frontend.Intro.IntroCeresFlightPhase"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroCinematicPhase>(new("SuperMetroid.Core.Frontend.Intro.IntroCinematicPhase"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroCrossfadeScene>(new("SuperMetroid.Core.Frontend.Intro.IntroCrossfadeScene"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroDiscoveryCue>(new("SuperMetroid.Core.Frontend.Intro.IntroDiscoveryCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroEggEffectAnimation>(new("SuperMetroid.Core.Frontend.Intro.IntroEggEffectAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroEggShellFragment>(new("SuperMetroid.Core.Frontend.Intro.IntroEggShellFragment"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDropPhase>(new("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDropPhase"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroEyeFrame>(new("SuperMetroid.Core.Frontend.Intro.IntroEyeFrame"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroEyeSegment>(new("SuperMetroid.Core.Frontend.Intro.IntroEyeSegment"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroIllustration>(new("SuperMetroid.Core.Frontend.Intro.IntroIllustration"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroLaboratoryCue>(new("SuperMetroid.Core.Frontend.Intro.IntroLaboratoryCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroLaboratoryScene>(new("SuperMetroid.Core.Frontend.Intro.IntroLaboratoryScene"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroMotherBrainAnimation>(new("SuperMetroid.Core.Frontend.Intro.IntroMotherBrainAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroMotherBrainCue>(new("SuperMetroid.Core.Frontend.Intro.IntroMotherBrainCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroMotherBrainExplosionAnimation>(new("SuperMetroid.Core.Frontend.Intro.IntroMotherBrainExplosionAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroMotherBrainPhase>(new("SuperMetroid.Core.Frontend.Intro.IntroMotherBrainPhase"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroNarrationAnimation>(new("SuperMetroid.Core.Frontend.Intro.IntroNarrationAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroNarrationPageClosing>(new("SuperMetroid.Core.Frontend.Intro.IntroNarrationPageClosing"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroNarrationPageOpening>(new("SuperMetroid.Core.Frontend.Intro.IntroNarrationPageOpening"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroNarrationTypingCue>(new("SuperMetroid.Core.Frontend.Intro.IntroNarrationTypingCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroRinkaAnimation>(new("SuperMetroid.Core.Frontend.Intro.IntroRinkaAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroRinkaCue>(new("SuperMetroid.Core.Frontend.Intro.IntroRinkaCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroRinkaFlight>(new("SuperMetroid.Core.Frontend.Intro.IntroRinkaFlight"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroSamusDisplay>(new("SuperMetroid.Core.Frontend.Intro.IntroSamusDisplay"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroScenePage>(new("SuperMetroid.Core.Frontend.Intro.IntroScenePage"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroTextGlowSegment>(new("SuperMetroid.Core.Frontend.Intro.IntroTextGlowSegment"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Intro.MetroidEggBehavior>(new("SuperMetroid.Core.Frontend.Intro.MetroidEggBehavior"), false);
        // Map has eight calls: two from Map.Artwork, then six from Map up to MapStationKind.
        __registry.Enum<SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteColouring>(new("SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteColouring"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteScreen>(new("SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteScreen"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Map.MapElevatorDestination>(new("SuperMetroid.Core.Frontend.Map.MapElevatorDestination"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Map.MapHighlightCue>(new("SuperMetroid.Core.Frontend.Map.MapHighlightCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Map.MapHighlightSegment>(new("SuperMetroid.Core.Frontend.Map.MapHighlightSegment"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Map.MapScrollDirection>(new("SuperMetroid.Core.Frontend.Map.MapScrollDirection"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Map.MapSpriteId>(new("SuperMetroid.Core.Frontend.Map.MapSpriteId"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Map.MapStationKind>(new("SuperMetroid.Core.Frontend.Map.MapStationKind"), false);
        // Menus adds two types and Options six more. No Options type lives in an Artwork
        // sub-namespace, so every string here ends in Options plus the type name.
        __registry.Enum<SuperMetroid.Core.Frontend.Menus.MenuMissileFrame>(new("SuperMetroid.Core.Frontend.Menus.MenuMissileFrame"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Menus.MenuMissileSegment>(new("SuperMetroid.Core.Frontend.Menus.MenuMissileSegment"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Options.GameOptionsMenuOutcome>(new("SuperMetroid.Core.Frontend.Options.GameOptionsMenuOutcome"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Options.GameOptionsPage>(new("SuperMetroid.Core.Frontend.Options.GameOptionsPage"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Options.GameOptionsPhase>(new("SuperMetroid.Core.Frontend.Options.GameOptionsPhase"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Options.GameOptionsPrimaryRow>(new("SuperMetroid.Core.Frontend.Options.GameOptionsPrimaryRow"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Options.GameOptionsSpecialRow>(new("SuperMetroid.Core.Frontend.Options.GameOptionsSpecialRow"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Options.GameOptionsToggle>(new("SuperMetroid.Core.Frontend.Options.GameOptionsToggle"), false);
        // PauseStep is a Frontend type, not part of the Pause namespace that follows. Its string
        // has no Pause segment before the type name, and that is what keeps it apart from the
        // Pause types.
        __registry.Enum<SuperMetroid.Core.Frontend.PauseStep>(new("SuperMetroid.Core.Frontend.PauseStep"), false);
        // Pause has eighteen calls: five from Pause.Artwork, then thirteen from Pause through
        // ShownReserveArrow.
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelId>(new("SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelId"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelWidth>(new("SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelWidth"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorSegment>(new("SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorSegment"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeBoots>(new("SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeBoots"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeSuit>(new("SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeSuit"), false);
        // MapIndicatorCue and MapIndicatorSegment are declared in Pause, not in Map, so their
        // strings use the Pause namespace. Moving them to Map would mean editing both the generic
        // argument and the string on these lines.
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.MapIndicatorCue>(new("SuperMetroid.Core.Frontend.Pause.MapIndicatorCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.MapIndicatorSegment>(new("SuperMetroid.Core.Frontend.Pause.MapIndicatorSegment"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.PauseAnimationPhase>(new("SuperMetroid.Core.Frontend.Pause.PauseAnimationPhase"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.PauseButtonHighlight>(new("SuperMetroid.Core.Frontend.Pause.PauseButtonHighlight"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.PauseButtonLabel>(new("SuperMetroid.Core.Frontend.Pause.PauseButtonLabel"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShade>(new("SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShade"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.PauseEquipmentCategory>(new("SuperMetroid.Core.Frontend.Pause.PauseEquipmentCategory"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.PauseEquipmentLabelState>(new("SuperMetroid.Core.Frontend.Pause.PauseEquipmentLabelState"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.PausePageTransitionStage>(new("SuperMetroid.Core.Frontend.Pause.PausePageTransitionStage"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.PauseReserveTankVisual>(new("SuperMetroid.Core.Frontend.Pause.PauseReserveTankVisual"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.PauseScreenMode>(new("SuperMetroid.Core.Frontend.Pause.PauseScreenMode"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.ReserveArrowState>(new("SuperMetroid.Core.Frontend.Pause.ReserveArrowState"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Pause.ShownReserveArrow>(new("SuperMetroid.Core.Frontend.Pause.ShownReserveArrow"), false);
        // PhaseGameplayNeed, PhaseRandomStep and TitleStep sit directly in Frontend. TitleStep in
        // particular is separate from the Title namespace that starts on the next line.
        __registry.Enum<SuperMetroid.Core.Frontend.PhaseGameplayNeed>(new("SuperMetroid.Core.Frontend.PhaseGameplayNeed"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.PhaseRandomStep>(new("SuperMetroid.Core.Frontend.PhaseRandomStep"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.TitleStep>(new("SuperMetroid.Core.Frontend.TitleStep"), false);
        // Title has ten calls: one from Title.Artwork, then nine from Title up to TitleSprite.
        __registry.Enum<SuperMetroid.Core.Frontend.Title.Artwork.TitleSpriteColouring>(new("SuperMetroid.Core.Frontend.Title.Artwork.TitleSpriteColouring"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Title.TitleBabyPose>(new("SuperMetroid.Core.Frontend.Title.TitleBabyPose"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Title.TitleBabySegment>(new("SuperMetroid.Core.Frontend.Title.TitleBabySegment"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Title.TitleCard>(new("SuperMetroid.Core.Frontend.Title.TitleCard"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Title.TitleCardCue>(new("SuperMetroid.Core.Frontend.Title.TitleCardCue"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Title.TitleOpeningMusic>(new("SuperMetroid.Core.Frontend.Title.TitleOpeningMusic"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Title.TitleSequenceOutcome>(new("SuperMetroid.Core.Frontend.Title.TitleSequenceOutcome"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Title.TitleSequencePhase>(new("SuperMetroid.Core.Frontend.Title.TitleSequencePhase"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Title.TitleSkipStage>(new("SuperMetroid.Core.Frontend.Title.TitleSkipStage"), false);
        __registry.Enum<SuperMetroid.Core.Frontend.Title.TitleSprite>(new("SuperMetroid.Core.Frontend.Title.TitleSprite"), false);
        // YesNoChoice is the last Frontend type. From here on the calls leave Frontend for the Fx,
        // Gameplay, Hud and Input namespaces.
        __registry.Enum<SuperMetroid.Core.Frontend.YesNoChoice>(new("SuperMetroid.Core.Frontend.YesNoChoice"), false);
        // Fx covers twenty-one calls in four parts: two from Fx.Artwork, two from Fx, six from
        // Fx.ColourEffects, then eleven more from Fx up to SpecialAirInsideSand.
        __registry.Enum<SuperMetroid.Core.Fx.Artwork.RoomEffectTint>(new("SuperMetroid.Core.Fx.Artwork.RoomEffectTint"), false);
        __registry.Enum<SuperMetroid.Core.Fx.Artwork.TourianStatueBlockPicture>(new("SuperMetroid.Core.Fx.Artwork.TourianStatueBlockPicture"), false);
        __registry.Enum<SuperMetroid.Core.Fx.BlockAnimation>(new("SuperMetroid.Core.Fx.BlockAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Fx.CeresHazeTint>(new("SuperMetroid.Core.Fx.CeresHazeTint"), false);
        // The six types here belong to Fx.ColourEffects, an extra namespace level. For example,
        // the string for ColourEffectId is "SuperMetroid.Core.Fx.ColourEffects" plus "." plus
        // "ColourEffectId".
        __registry.Enum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"), false);
        __registry.Enum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectHeatSuit>(new("SuperMetroid.Core.Fx.ColourEffects.ColourEffectHeatSuit"), false);
        __registry.Enum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectId>(new("SuperMetroid.Core.Fx.ColourEffects.ColourEffectId"), false);
        __registry.Enum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectSegment>(new("SuperMetroid.Core.Fx.ColourEffects.ColourEffectSegment"), false);
        __registry.Enum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart>(new("SuperMetroid.Core.Fx.ColourEffects.ColourEffectStart"), false);
        __registry.Enum<SuperMetroid.Core.Fx.ColourEffects.TorizoBellyGlow>(new("SuperMetroid.Core.Fx.ColourEffects.TorizoBellyGlow"), false);
        // The eleven calls from ConveyorCarryCondition onward return to Fx itself. The
        // ColourEffects segment is therefore absent from these strings.
        __registry.Enum<SuperMetroid.Core.Fx.ConveyorCarryCondition>(new("SuperMetroid.Core.Fx.ConveyorCarryCondition"), false);
        __registry.Enum<SuperMetroid.Core.Fx.FirefleaFlashSegment>(new("SuperMetroid.Core.Fx.FirefleaFlashSegment"), false);
        __registry.Enum<SuperMetroid.Core.Fx.HeatHazeDirection>(new("SuperMetroid.Core.Fx.HeatHazeDirection"), false);
        __registry.Enum<SuperMetroid.Core.Fx.LiquidTide>(new("SuperMetroid.Core.Fx.LiquidTide"), false);
        __registry.Enum<SuperMetroid.Core.Fx.RainWind>(new("SuperMetroid.Core.Fx.RainWind"), false);
        __registry.Enum<SuperMetroid.Core.Fx.RoomColourEffectProgress>(new("SuperMetroid.Core.Fx.RoomColourEffectProgress"), false);
        __registry.Enum<SuperMetroid.Core.Fx.RoomFxOverlayMotion>(new("SuperMetroid.Core.Fx.RoomFxOverlayMotion"), false);
        __registry.Enum<SuperMetroid.Core.Fx.RoomFxType>(new("SuperMetroid.Core.Fx.RoomFxType"), false);
        __registry.Enum<SuperMetroid.Core.Fx.RoomVisorAnimation>(new("SuperMetroid.Core.Fx.RoomVisorAnimation"), false);
        __registry.Enum<SuperMetroid.Core.Fx.SpecialAirCollisionEffect>(new("SuperMetroid.Core.Fx.SpecialAirCollisionEffect"), false);
        __registry.Enum<SuperMetroid.Core.Fx.SpecialAirInsideSand>(new("SuperMetroid.Core.Fx.SpecialAirInsideSand"), false);
        // Only these two types are registered under Gameplay. SamusColourEffects is a Gameplay
        // type and is separate from the Fx.ColourEffects types above.
        __registry.Enum<SuperMetroid.Core.Gameplay.SamusColourEffects>(new("SuperMetroid.Core.Gameplay.SamusColourEffects"), false);
        __registry.Enum<SuperMetroid.Core.Gameplay.SamusDrawOwner>(new("SuperMetroid.Core.Gameplay.SamusDrawOwner"), false);
        // Hud has ten calls, from GameplayMessageBoxPhase to MinimapShade. The GameplayMessage
        // types are Hud types, so their strings use the Hud namespace.
        __registry.Enum<SuperMetroid.Core.Hud.GameplayMessageBoxPhase>(new("SuperMetroid.Core.Hud.GameplayMessageBoxPhase"), false);
        __registry.Enum<SuperMetroid.Core.Hud.GameplayMessageConfirmation>(new("SuperMetroid.Core.Hud.GameplayMessageConfirmation"), false);
        __registry.Enum<SuperMetroid.Core.Hud.GameplayMessagePanelButtonBinding>(new("SuperMetroid.Core.Hud.GameplayMessagePanelButtonBinding"), false);
        __registry.Enum<SuperMetroid.Core.Hud.HudAmmoCounter>(new("SuperMetroid.Core.Hud.HudAmmoCounter"), false);
        __registry.Enum<SuperMetroid.Core.Hud.HudEnergyTank>(new("SuperMetroid.Core.Hud.HudEnergyTank"), false);
        __registry.Enum<SuperMetroid.Core.Hud.HudIcon>(new("SuperMetroid.Core.Hud.HudIcon"), false);
        __registry.Enum<SuperMetroid.Core.Hud.HudIconCover>(new("SuperMetroid.Core.Hud.HudIconCover"), false);
        __registry.Enum<SuperMetroid.Core.Hud.HudIconShade>(new("SuperMetroid.Core.Hud.HudIconShade"), false);
        __registry.Enum<SuperMetroid.Core.Hud.HudReserveIndicator>(new("SuperMetroid.Core.Hud.HudReserveIndicator"), false);
        __registry.Enum<SuperMetroid.Core.Hud.MinimapShade>(new("SuperMetroid.Core.Hud.MinimapShade"), false);
        // Input has the final two calls. ControllerAction passes false like all the others.
        __registry.Enum<SuperMetroid.Core.Input.ControllerAction>(new("SuperMetroid.Core.Input.ControllerAction"), false);
        // ControllerButton is the only one of the 200 calls that passes true. This method gives
        // the flag no meaning of its own, so its effect depends entirely on how the registry's
        // Enum<T> uses it. Switching it, or passing true on another line, changes only what the
        // registry is told about that one type.
        __registry.Enum<SuperMetroid.Core.Input.ControllerButton>(new("SuperMetroid.Core.Input.ControllerButton"), true);
    }
}
