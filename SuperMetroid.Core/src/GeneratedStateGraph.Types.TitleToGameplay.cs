/*
 * Hands one shared registry to a fixed, ordered list of types, so each can run its own state-graph
 * registration hook against it. The single method here, Types14, is private, so only code in
 * another part of the partial GeneratedStateGraph class can call it. Types14 calls each type's
 * static __StateRegister in turn with the same registry. It keeps no state of its own and returns
 * nothing, so every effect of a call lands on the registry or inside the type being registered.
 */
namespace SuperMetroid.Core;

/// <summary>State-graph type registrations.</summary>
public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Makes 200 static __StateRegister calls, one per type, in source order and on the calling
    /// thread, passing each the same registry object. It does not check the registry for null,
    /// catch errors, or skip a type. If any call throws, the calls below it do not run and the
    /// exception reaches whoever called Types14. The calls are grouped by namespace. Within a
    /// namespace, names run in case-insensitive alphabetical order, and a nested namespace's types
    /// come before the parent namespace's own types. A new type inserted by that pattern keeps the
    /// list easy to compare against the namespaces.
    /// </summary>
    private static void Types14(IStateGraphRegistry __registry)
    {
        // The 17 calls from here through TitleTextSequenceDefinition cover Frontend.Title. The one
        // Title.Artwork type comes first, ahead of the 16 types declared directly in
        // Frontend.Title. The ordering is case-insensitive, which is why TitleCards sits before
        // TitleCardTyping: lower-case s sorts before t, although a plain ordinal compare would put
        // capital T first.
        SuperMetroid.Core.Frontend.Title.Artwork.TitleSpriteDrawing.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleBabyAnimation.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleBabyPoseKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleCardDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleCardDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleCardJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleCardKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleCards.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleCardTyping.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleFloors.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleFloorSceneDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleFloorZoom.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleSequenceDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleSequenceState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleSpriteJsonConverter.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleSpriteKeys.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.Title.TitleTextSequenceDefinition.__StateRegister(__registry);
        // The 50 calls from here through YesNoChoiceKeys cover types declared directly in
        // SuperMetroid.Core.Frontend. They come after all of Frontend.Title, following the rule
        // that nested namespaces go first. Every listed type gets the same call whatever its kind,
        // as with the converter and key types above. Any decision about what each type adds is
        // left to that type's own __StateRegister.
        SuperMetroid.Core.Frontend.AttractDemoGameSequence.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.AttractDemoRoute.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.AttractDemoSchedule.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CapturedFrontendFrame.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CapturedGameplayFrames.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresDepartureGameSequence.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.CeresDestructionGameSequence.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.ChosenGameplayOptions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.DeathGameSequence.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.DoorTransitionGameSequence.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.DownwardsElevatorWait.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.EndingCreditsGamePhase.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.EndingGameSequence.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FileSelectGameSequence.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FrontendDisplay.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FrontendFrame.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.FrontendSession.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameArtwork.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameLoadingDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameLoadingWait.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameOverMenuGamePhase.__StateRegister(__registry);
        // GamePhase, GamePhases and then GameplayFadeDefinitions show the ordering at work. A name
        // that is a prefix of another comes first, and after the shared "Game", lower-case h sorts
        // before l.
        SuperMetroid.Core.Frontend.GamePhase.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GamePhases.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameplayFadeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameplayGamePhases.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameplayOptionsChoice.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameplayRuntimeFactory.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameplayRuntimeStart.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameplaySnapshot.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.GameSessionComposer.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.IntroCinematicGamePhase.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.LoadedGameplay.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.LoadingGameSequence.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.PacedFadeSteps.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.PauseGameSequence.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.PhaseGameplay.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.SamusDeathDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.SamusSnapshot.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.SavedGameAppearanceMusicDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.ScreenFade.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.SelectedGameplayOptions.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.SelectedGameStart.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.SequenceStep.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.SessionGameplaySoundState.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.SuperMetroidGame.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.SuperMetroidGameHostServices.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.TimeUpGameSequence.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.TitleGameSequence.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.WhiteWash.__StateRegister(__registry);
        SuperMetroid.Core.Frontend.YesNoChoiceKeys.__StateRegister(__registry);
        // Fx starts here with its two nested namespaces. The 7 Fx.Artwork calls come first, then
        // the 24 Fx.ColourEffects calls from the next group, and only after those the types
        // declared directly in Fx.
        SuperMetroid.Core.Fx.Artwork.AtmosphereArtwork.__StateRegister(__registry);
        SuperMetroid.Core.Fx.Artwork.CeresHazeTints.__StateRegister(__registry);
        SuperMetroid.Core.Fx.Artwork.LiquidArtwork.__StateRegister(__registry);
        SuperMetroid.Core.Fx.Artwork.RoomEffectArtwork.__StateRegister(__registry);
        SuperMetroid.Core.Fx.Artwork.RoomEffectPictures.__StateRegister(__registry);
        SuperMetroid.Core.Fx.Artwork.RoomEffectTintShades.__StateRegister(__registry);
        SuperMetroid.Core.Fx.Artwork.RoomEffectTintShading.__StateRegister(__registry);
        // The 24 calls from here through StepCountedFadeProgress cover Fx.ColourEffects. The
        // ColourEffect-prefixed names run first only because they sort alphabetically ahead of
        // CrateriaLightningDefinitions and the rest.
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectCondition.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectCue.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectEnemyColourDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectFrame.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectFramesOnOwners.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectHeatAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectHeatData.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectInputs.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectListedOrders.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectRoomColourDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectSamusColourDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectScreenColourDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectShades.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectShownFrames.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectSoundPriorities.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ColourEffectTarget.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.CrateriaLightningDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.EnemyGlowStart.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.GradualFadeSteps.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.HeatPhase.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ShownColourEffectFrame.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.ShownEnemyGlow.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffects.StepCountedFadeProgress.__StateRegister(__registry);
        // The 73 calls from here through WaveCycle cover types declared directly in
        // SuperMetroid.Core.Fx, the largest group in this method. They run only after both Fx
        // sub-namespaces above have finished registering against the same registry.
        SuperMetroid.Core.Fx.AtmosphereDrift.__StateRegister(__registry);
        SuperMetroid.Core.Fx.AtmosphereDriftDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.AtmosphereEffectOverlay.__StateRegister(__registry);
        SuperMetroid.Core.Fx.BlockAnimationFrames.__StateRegister(__registry);
        SuperMetroid.Core.Fx.BlockAnimationLoopDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.BlockAnimationLoops.__StateRegister(__registry);
        SuperMetroid.Core.Fx.CeresHazeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.CeresHazeStrength.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffectDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffectFrames.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffectSessionState.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ColourEffectSystem.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ConveyorBlock.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ConveyorBlockDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.DoorRoomEffect.__StateRegister(__registry);
        SuperMetroid.Core.Fx.FirefleaDarkness.__StateRegister(__registry);
        SuperMetroid.Core.Fx.FirefleaFlashAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Fx.FirefleaFlashShade.__StateRegister(__registry);
        SuperMetroid.Core.Fx.FirefleaFxDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.FirefleaFxState.__StateRegister(__registry);
        SuperMetroid.Core.Fx.FxOverlayPictureResolution.__StateRegister(__registry);
        SuperMetroid.Core.Fx.IntervalClock.__StateRegister(__registry);
        SuperMetroid.Core.Fx.LatchedScrollingSky.__StateRegister(__registry);
        SuperMetroid.Core.Fx.LavaAcidWaveDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.LiquidEffectOverlay.__StateRegister(__registry);
        SuperMetroid.Core.Fx.LiquidTideDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.LiquidTideMotion.__StateRegister(__registry);
        SuperMetroid.Core.Fx.NoRoomEffectOverlay.__StateRegister(__registry);
        SuperMetroid.Core.Fx.OverlayBehindRoomBlend.__StateRegister(__registry);
        SuperMetroid.Core.Fx.OverlayOverRoomBlend.__StateRegister(__registry);
        SuperMetroid.Core.Fx.QuicksandDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.QuicksandObjects.__StateRegister(__registry);
        SuperMetroid.Core.Fx.QuicksandReactions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.QuicksandSurfacePhysics.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomBlockAnimations.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomColourEffect.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomEarthquake.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomEarthquakeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomEffectBlend.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomEffectBlendDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomEffectDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomEffectOverlay.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomEffectOverlayLook.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomFxDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomFxLoadSource.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomFxOverlayFrame.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomFxOverlayRenderSnapshot.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomFxOverlayState.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomFxSelection.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomFxTypeDefinition.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomFxTypeDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomFxTypeKeys.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomFxTypes.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomLavaOrAcid.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomLiquid.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomLiquidSurfaceLine.__StateRegister(__registry);
        // RoomShakeFrameResult sorts after RoomLiquidSurfaceLine and before RoomWater, because the
        // comparison goes letter by letter after the shared "Room" prefix: S falls between L and
        // W. The same letter-by-letter rule places every other Room-prefixed Fx type in this run.
        SuperMetroid.Core.Fx.RoomShakeFrameResult.__StateRegister(__registry);
        SuperMetroid.Core.Fx.RoomWater.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ScrollingSkyBandDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ScrollingSkyLayer.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ScrollingSkyState.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ShownRoomEffectOverlay.__StateRegister(__registry);
        SuperMetroid.Core.Fx.ShownSkyBand.__StateRegister(__registry);
        SuperMetroid.Core.Fx.SkyBand.__StateRegister(__registry);
        SuperMetroid.Core.Fx.SkyDrift.__StateRegister(__registry);
        SuperMetroid.Core.Fx.SpecialAirCollisionReaction.__StateRegister(__registry);
        SuperMetroid.Core.Fx.SpecialAirInsideReaction.__StateRegister(__registry);
        SuperMetroid.Core.Fx.SpecialAirReactionEffects.__StateRegister(__registry);
        SuperMetroid.Core.Fx.SpecialAirReactions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.TextureDrift.__StateRegister(__registry);
        SuperMetroid.Core.Fx.WaterfallRoomDisplayRules.__StateRegister(__registry);
        SuperMetroid.Core.Fx.WaterWaveDefinitions.__StateRegister(__registry);
        SuperMetroid.Core.Fx.WaveCycle.__StateRegister(__registry);
        // The 29 calls from here to the end cover SuperMetroid.Core.Gameplay. There are no nested
        // namespaces in this group, so the list runs straight through in alphabetical order.
        SuperMetroid.Core.Gameplay.AcceptedFrameInput.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.ActiveAssists.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.AmmoLoanGuard.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.CeresPerspectiveFloors.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.GameplayAssists.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.GameplayDisplayLatch.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.GameplayDisplayState.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.GameplayLatchedBossBody.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.GameplayLatchedScene.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.GameplayLatchedTints.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.GameplayOptions.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.GameplayRenderSnapshot.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.GameplayTimeFreeze.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.LatchBeforeFirstRoom.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.LatchedFirefleaDarkness.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.LibraryImageBackground.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.LoaderSamusPlacement.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.NoRoomBackground.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.OrdinaryRoomFrameLatch.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.PerspectiveFloor.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.PerspectiveFloorFrameLatch.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.RoomBackgrounds.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.RoomFrameLatch.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.RoomPlaneBackground.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.SamusLoadout.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.SavedEncounterReset.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.ShownRoomBackground.__StateRegister(__registry);
        SuperMetroid.Core.Gameplay.SkyBackground.__StateRegister(__registry);
        // This is the last registration in Types14. Once it returns, all 200 types listed here
        // have had their hook run against the registry, in the order written, and control goes
        // back to the caller.
        SuperMetroid.Core.Gameplay.XrayRevealBackground.__StateRegister(__registry);
    }
}
