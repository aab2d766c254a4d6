/*
 * Passes one registry to a fixed run of static __StateRegister calls, one per listed type,
 * covering the frontend artwork, Ceres cinematic, ending and file select namespaces. Types12 is
 * private, so only code inside GeneratedStateGraph, including its other partial parts, can call
 * it. It keeps no state and returns nothing, so every effect comes from the __StateRegister
 * methods it calls. The calls run one after another in the listed order, which is alphabetical by
 * full type name with letter case ignored.
 */
namespace SuperMetroid.Core;

/// <summary>
/// Partial slice of the generated StateGraph code; this registers each listed type with the registry.
/// </summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Takes the registry from its caller and passes that same instance to every call below.
    /// Nothing here checks it for null, so what happens with a null registry depends on each
    /// __StateRegister. The calls are plain and sequential. If one throws, the exception leaves
    /// this method and the types after it are not reached in that run, while types already called
    /// keep whatever their calls did.
    /// </summary>
    private static void Types12(IStateGraphRegistry __registry)
    {
        // Frontend.Artwork types come first because of the alphabetical order. Adding new entries
        // at their sorted spot makes it easy to see whether a type is already listed. A duplicate
        // line would call that type's __StateRegister a second time.
        SuperMetroid.Core.Frontend.Artwork.InstalledScreenContent.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Artwork.ScreenPictureSheetDefinitions.__StateRegister(__registry);
        // The CeresCinematics.Artwork namespace sorts before the other CeresCinematics types
        // because Artwork comes before Ceres. Singular and plural names, such as
        // CeresDestructionActorPlacement and CeresDestructionActorPlacements, are separate types,
        // and each one needs its own line to be registered.
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresDestructionActorPlacement.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresDestructionActorPlacements.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresDestructionArtwork.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresDestructionSpriteDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresFlightActorPlacement.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresFlightActorPlacements.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresFlightArtwork.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresPlacementsByRole.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresRevealActorPlacement.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresRevealActorPlacements.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresSceneSpriteSheet.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresShades.__StateRegister(__registry);
        // The remaining CeresCinematics types use the same registry. Each line is a static call,
        // so every listed type must declare an accessible static __StateRegister that takes an
        // IStateGraphRegistry. Renaming or removing one of these types without changing its line
        // here stops the build instead of failing at run time.
        SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresBlast.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresCinematicCadenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresCinematicPictures.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDepartureState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActor.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorDefinitions.__StateRegister(__registry);
        // JSON converter types and key types are registered the same way as the scene and actor
        // types, so the list is not limited to one kind of type. Deleting a line only drops that
        // type's __StateRegister call, not the type itself.
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRoleJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRoleKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActors.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionCinematicState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionPhase.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionPhaseGroups.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionSceneDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionViewDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresExplosionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresExplosionPlacement.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightActorDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightActorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightActors.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightRenderDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresFlightSceneDefinitions.__StateRegister(__registry);
        // The order ignores letter case, so CeresFloors comes before CeresFloorShotKeys: with case
        // ignored, floors is a prefix of floorshotkeys, and the shorter name sorts first. A strict
        // character-code order would put the capital S first.
        SuperMetroid.Core.Frontend.CeresCinematics.CeresFloors.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresFloorShotKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActor.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActorRoleJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActorRoleKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresSceneActor.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.CeresStationBlast.__StateRegister(__registry);
        // SpaceColonyCaption and the Zebes types follow the Ceres-prefixed ones only because of
        // sort order. Nothing in this method links a type's position to when its content appears
        // on screen.
        SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaption.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionTyping.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealActorRoleJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealActorRoleKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealCaption.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealSlider.__StateRegister(__registry);
        // Ending.Artwork types come before the rest of the Ending namespace for the same
        // alphabetical reason as CeresCinematics.Artwork above.
        SuperMetroid.Core.Frontend.Ending.Artwork.CreditsLineDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRoles.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRollDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRollLine.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRollLines.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingBackdrops.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwnerDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingEffectOwners.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPictureKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingPictureNames.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingRestoredEffects.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingShades.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingSpaceBackdrops.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextSequenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextStyleKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypedTextDrawing.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypewriterDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypewriterText.__StateRegister(__registry);
        // CreditsScroll is the only type directly in the Ending namespace whose name does not
        // start with Ending, and it sorts ahead of the rest because C comes before E. The one
        // hundred calls from EndingActorDefinitions through EndingZebesExplosion follow.
        SuperMetroid.Core.Frontend.Ending.CreditsScroll.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingActorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingActorMotion.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingActorScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingAnimalEscapeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingAnimalPodMotion.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingArtwork.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCadenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCastOrderDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCastPhase.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCastScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCloudDrift.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingColourEffectDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingColours.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCreditsPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCreditsRoll.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCreditsRollScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCreditsSetup.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingCreditsState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingEscapeScenes.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingExplosionDisplayDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingExplosionFadeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingExplosionLayerMotion.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingFinaleExitMotion.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingFloorCastPhase.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingFloorDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingFloorScenePhase.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingFlyaway.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingFlyawayFadeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingFlyawayStarsMotion.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingInventorySnapshot.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingItemPercentageDropScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingLogo.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingLogoActorDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingLogoAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingLogoCrossfadeStep.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingLogoDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingLogoScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingMotionDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingPictureSprite.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingPostCreditsText.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingPostShot.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingPostShotDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingPostShotScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingResultTextLayout.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardActorDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardActors.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardCast.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardGesture.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardGestureScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardJump.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardJumpDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardJumpHead.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardJumpScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardRevealScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardStart.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingRewardStartDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingSceneAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingScreen.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingScreenFloor.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingSequenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingShadeLayeringDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingShipShake.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingShootingStar.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingShootingStarAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingShootingStarDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingShootingStarDefinitions.__StateRegister(__registry);
        // With case ignored, EndingShootingStarFrames, EndingShootingStarPace and
        // EndingShootingStars sort on the letter after Star: f, p, then s. A new type named, for
        // example, with Star followed by an M would go between Frames and Pace.
        SuperMetroid.Core.Frontend.Ending.EndingShootingStarFrames.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingShootingStarPace.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingShootingStars.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingShownText.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingSprite.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingSpriteArt.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingSpriteDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingSpriteRoleDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingSpriteRoleDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingSpriteSheets.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingStage.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingStillMotion.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTextAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTextDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTextSprite.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTextTyping.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTurningFloor.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTypedTextDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTypedTextKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTypewriter.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTypewriterAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTypewriterSetup.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTypewriterTyping.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingTypingScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingWavySamus.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingWavySamusDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingWhiteFlashScene.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Ending.EndingZebesExplosion.__StateRegister(__registry);
        // The FileSelect group ends the list, and its Artwork sub-namespace again comes first. New
        // FileSelect types belong at their alphabetical spot inside this group rather than after
        // the last line.
        SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectParts.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPlacements.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPresentation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPresentationDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectSlotFieldDocument.__StateRegister(__registry);
        // FileCopy-prefixed types in FileSelect sort ahead of FileSelect-prefixed ones because C
        // comes before S at the first letter where the two prefixes differ.
        SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowPlacement.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowRotationStep.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowShades.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowShapeKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileCopyDestinationRow.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileCopyRoutes.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectAreaMapGraphics.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectDataNavigation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectEnergyTankDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectFieldDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectHelmetAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectItemKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectItemRows.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectLayout.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMainNavigation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapAreaOrder.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapEntry.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapIcons.__StateRegister(__registry);
        // This is the last call. When it returns, every listed type has had its __StateRegister
        // run once against the registry passed in, and Types12 has nothing left to do.
        SuperMetroid.Core.Frontend.FileSelect.FileSelectMapLoadAnchors.__StateRegister(__registry);
    }
}
