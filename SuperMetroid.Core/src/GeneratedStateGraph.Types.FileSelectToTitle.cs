/*
 * Registers two hundred frontend types with one state-graph registry by calling each type's static
 * __StateRegister in turn and passing along the IStateGraphRegistry it was given. The types come
 * from the FileSelect, GameOver, Intro, Map, Menus, Options, Pause and Title namespaces under
 * SuperMetroid.Core.Frontend. Those namespaces run alphabetically, each Artwork sub-namespace
 * comes ahead of its parent namespace's own types, and type names are alphabetical within each
 * namespace. The method keeps no state of its own, so anything a call records ends up in the
 * registry that every call shares.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Hands __registry unchanged to each __StateRegister call and never checks it for null, so a
    /// null registry reaches the first callee as it is. The calls are plain statements in sequence
    /// with no try or catch. If one throws, every type after it in the list stays unregistered and
    /// the exception goes on to whoever called Types13. Each type appears once, so each
    /// __StateRegister runs exactly once per call of Types13. A new type's call fits the list's
    /// ordering if it goes in at its alphabetical place within its namespace, with Artwork types
    /// kept ahead of the parent namespace's own.
    /// </summary>
    private static void Types13(IStateGraphRegistry __registry)
    {
        // The first group is fourteen calls from SuperMetroid.Core.Frontend.FileSelect, which has
        // no Artwork sub-namespace here. FileSelect sorts ahead of every other frontend namespace
        // in the list, so these come first. The run goes from FileSelectMapMenuState through
        // ShownFileSelectSave. Names that share a stem, such as FileSelectMapWindow,
        // FileSelectMapWindowMotion and FileSelectMapWindowMotions, are distinct types and each
        // gets its own call.
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapMenuState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapNavigation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapPhaseDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapWindow.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapWindowMotion.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapWindowMotions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMenuState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectPhase.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectPromptLetter.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectRoomMapGraphics.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectStationMarker.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.SelectedFileSelectPage.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.ShownFileSelectPage.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.ShownFileSelectSave.__StateRegister(__registry);
        // Nine GameOver calls follow. The five types in GameOver.Artwork, GameOverBabyShades
        // through GameOverPresentationNames, come before the four declared directly in GameOver,
        // matching the Artwork-first ordering used in every namespace that has one.
        SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverBabyShades.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPlacements.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPresentationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPresentationNames.__StateRegister(__registry);
        // These are the four types declared directly in SuperMetroid.Core.Frontend.GameOver,
        // listed alphabetically from GameOverBabyAnimation to GameOverMenuState after that
        // namespace's Artwork types.
        SuperMetroid.Core.Frontend.GameOver.GameOverBabyAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameOver.GameOverBabyLook.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameOver.GameOverMenuDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameOver.GameOverMenuState.__StateRegister(__registry);
        // The Intro group is the largest, with seventy-four calls. Nine come from Intro.Artwork,
        // CinematicSpriteFamilyKeys through IntroShades, and they precede the sixty-five declared
        // directly in Intro.
        SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteFamilyKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteSheet.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.Artwork.IntroCinematicArtwork.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationCharacter.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationLine.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPageIdKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.Artwork.IntroShades.__StateRegister(__registry);
        // Here the sixty-five types declared directly in SuperMetroid.Core.Frontend.Intro begin,
        // alphabetical from CinematicPoseActors to IntroTextGlowStep. Singular and plural pairs,
        // such as IntroBabyActorDefinition and IntroBabyActorDefinitions or
        // IntroNarrationPageDefinition and IntroNarrationPageDefinitions, are separate types and
        // are each registered once.
        SuperMetroid.Core.Frontend.Intro.CinematicPoseActors.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.CinematicSpritePoseKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.CinematicTextGlowDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.CinematicTextGlowSystem.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroBabyActorDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroBabyActorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroBabyAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryCollision.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryCollisionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroCadenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroCeresFlightState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroCinematicDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroCinematicOverreads.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroCinematicState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroCinematicStep.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroCrossfade.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroCrossfadeTick.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEggEffectAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEggEffectDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEggFallCurve.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEggMotion.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEggMotionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEggParticle.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEggParticleActors.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEggShellPiece.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEggSlimeLaunch.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEyeAnimationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEyeAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroEyeFrameKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroJapaneseSubtitles.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroLaboratoryDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroMotherBrainAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroMotherBrainCollision.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroMotherBrainCollisionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroMotherBrainDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroMotherBrainExplosionPlacement.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroMotherBrainExplosionSystem.__StateRegister(__registry);
        // The Intro list stays alphabetical here. IntroMotherBrainFlashback sorts before
        // IntroMotherBrainSpriteState, and the IntroNarration types follow in turn.
        SuperMetroid.Core.Frontend.Intro.IntroMotherBrainFlashback.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroMotherBrainSpriteState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroNarrationActors.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroNarrationAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroNarrationPage.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroNarrationPageDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroNarrationPageDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroNarrationPictures.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroNarrationText.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroNarrationTyping.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroNarrationTypingAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroRinka.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroRinkaAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroRinkaDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroRinkaLaunch.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroRinkaLaunchWave.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroRinkaSystem.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroSamusDemoMovement.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroScenePageKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroScenePages.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroScenePictures.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroScientistCutsceneState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroTextCell.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroTextGlowAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Intro.IntroTextGlowStep.__StateRegister(__registry);
        // The Map group has thirty-five calls. The twelve types in Map.Artwork,
        // AreaMapPresentation through WorldMapLabelPositions, are listed first. That is why the
        // Map namespace's own AreaMapPictures comes after WorldMapLabelPositions, even though
        // AreaMapPictures alone would sort near the top.
        SuperMetroid.Core.Frontend.Map.Artwork.AreaMapPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.Artwork.MapArrowPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.Artwork.MapArrowVisual.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.Artwork.MapHighlightCycle.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.Artwork.MapHighlightFrame.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.Artwork.MapLandmarkPositions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.Artwork.MapSaveMarkerPositions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteShades.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.Artwork.MapSpriteSheet.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.Artwork.MapStationPositions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.Artwork.MenuBackdrops.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.Artwork.WorldMapLabelPositions.__StateRegister(__registry);
        // Here the twenty-three types declared directly in SuperMetroid.Core.Frontend.Map begin,
        // alphabetical from AreaMapPictures to MapStationDiscoveryRules. MapStationDiscoveryRule
        // and MapStationDiscoveryRules are two types with a call each.
        SuperMetroid.Core.Frontend.Map.AreaMapPictures.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapArrowDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapBossMarker.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapElevatorLabel.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapFrameDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapFrameOpening.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapFraming.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapFramingDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapHighlightAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapLandmarkDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapLandmarks.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapSaveMarkers.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapScroll.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapScrollControls.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapScrollDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapScrollDirectionKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapScrollLimits.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapScrollStep.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapSpriteColourings.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapSpriteDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapSpriteDrawnColourings.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapStationDiscoveryRule.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Map.MapStationDiscoveryRules.__StateRegister(__registry);
        // The seven Menus calls come next. Menus has no Artwork sub-namespace in this list, so the
        // run goes straight from MenuMissileAnimation to TimeUpDefinitions.
        SuperMetroid.Core.Frontend.Menus.MenuMissileAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Menus.MenuMissileAnimationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Menus.MenuMissileFrames.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Menus.MenuSceneComposer.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Menus.MenuScreen.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Menus.PlacedFrame.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Menus.TimeUpDefinitions.__StateRegister(__registry);
        // The Options group has fourteen calls. The four types in Options.Artwork,
        // GameOptionsNames through GameOptionsPresentationDefinitions, precede the ten declared
        // directly in Options.
        SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsNames.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsPlacements.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsPresentationDefinitions.__StateRegister(__registry);
        // The ten types declared directly in SuperMetroid.Core.Frontend.Options begin here,
        // alphabetical from GameOptionsControllerRow to ShownOptionsPage.
        SuperMetroid.Core.Frontend.Options.GameOptionsControllerRow.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.GameOptionsCursorPolicy.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.GameOptionsDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.GameOptionsMenuState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.GameOptionsPageRows.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.GameOptionsPrimaryRowKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.GameOptionsRow.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.GameOptionsScreen.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.GameOptionsSpecialRowKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Options.ShownOptionsPage.__StateRegister(__registry);
        // The Pause group has forty-three calls. The sixteen types in Pause.Artwork,
        // PauseEquipmentLabelDefinition through PauseWireframeKeys, come before the twenty-seven
        // declared directly in Pause.
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelIdKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabels.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveArrowDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveArrowPulseFrame.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveArrowShades.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankFrame.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankParts.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorAnchors.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorLook.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframe.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeKeys.__StateRegister(__registry);
        // Here the twenty-seven types declared directly in SuperMetroid.Core.Frontend.Pause begin,
        // alphabetical from BeamPauseUpgrade to ShownReserveDisplay. Names without the Pause
        // prefix, such as BeamPauseUpgrade and ItemPauseUpgrade, sort by their own first letters.
        SuperMetroid.Core.Frontend.Pause.BeamPauseUpgrade.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.ItemPauseUpgrade.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.MapIndicatorPulse.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseButtonLabelKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShadeKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseCadenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseEquipmentControl.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseEquipmentControls.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseEquipmentLabelStateKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseEquipmentPictures.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseEquipmentRules.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseFadeTiming.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseFramePictures.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseInventory.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseMapIndicatorAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseMenuEntry.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseMenuState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PausePageTransition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseReserveControl.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseReserveEnergyDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseScreen.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseUpgrade.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.PauseUpgradeControl.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.ShownEquipmentLabel.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.ShownEquipmentPage.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.ShownReserveArrowKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Pause.ShownReserveDisplay.__StateRegister(__registry);
        // The last group is four calls from Title.Artwork, TitleGradientFormat through
        // TitleSpriteDefinitions. No types from the Title namespace itself are registered here, so
        // once these calls return, Types13 has made all of its registrations.
        SuperMetroid.Core.Frontend.Title.Artwork.TitleGradientFormat.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.Artwork.TitleGradientPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.Artwork.TitleShades.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.Artwork.TitleSpriteDefinitions.__StateRegister(__registry);
    }
}
