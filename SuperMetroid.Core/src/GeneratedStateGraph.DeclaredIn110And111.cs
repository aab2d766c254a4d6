/*
 * Maps a namespace-qualified type name to the registration work for that one type, through two
 * lookup methods with the same contract. Each method takes a name and an IStateGraphRegistry. On a
 * match it performs that name's registration against the registry and returns true; otherwise it
 * leaves the registry alone and returns false. Most names are handed to the type's own static
 * __StateRegister, while enum names go to the registry's Enum<T> with a StateGraphName built from
 * the same text. No state is kept between calls, and no name is a label in both methods, so at
 * most one of them answers true for a given string.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Answers one lookup against the first group of names. The only side effect is on __registry,
    /// and it happens only on a match. That effect is one static __StateRegister call for most
    /// entries, or one Enum&lt;T&gt; call for the enum entries gathered at the end. In this method,
    /// a true result means exactly one registration step ran, and false means the registry was not
    /// used at all.
    /// </summary>
    private static bool DeclaredIn110(string name, IStateGraphRegistry __registry)
    {
        // A switch on a string compares with ordinary string equality, which is exact and
        // case-sensitive, and a null name matches no label and goes to default. The compiler
        // refuses two identical labels in one switch, so each name can be listed only once here,
        // and the order of the cases has no effect on which one runs. For example,
        // "SuperMetroid.Core.Spatial.axis", or the correct name with a trailing space, returns
        // false.
        switch (name) {
            // Each label spells out the same qualified name as the type called beneath it. The
            // compiler checks the call but not the label, which is plain text. If a type is moved
            // or renamed, its label has to be edited by hand, or lookups by the new name fall
            // through to default.
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorAnimationState":
                SuperMetroid.Core.Areas.Ceres.CeresDoorAnimationState.__StateRegister(__registry);
                // Returning straight after the call ends the switch. C# does not let one case run
                // on into the next, so every section must end in a jump such as this return to
                // compile. True is the signal that this name was recognised.
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresElevatorShaftRoomMainResult":
                SuperMetroid.Core.Areas.Ceres.CeresElevatorShaftRoomMainResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresGetawayChamberWallEntity":
                SuperMetroid.Core.Areas.Ceres.CeresGetawayChamberWallEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.MusicClipEntry":
                SuperMetroid.Core.Audio.MusicClipEntry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonObjectDrawDefinitions":
                SuperMetroid.Core.Bosses.Draygon.DraygonCannonObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneBehaviorDependencies":
                SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneBehaviorDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneEntity":
                SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBrainAnimation":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBrainAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectileDependencies":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectileDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.Artwork.InstalledPhantoonDoorFrames":
                SuperMetroid.Core.Bosses.Phantoon.Artwork.InstalledPhantoonDoorFrames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoStance":
                SuperMetroid.Core.Bosses.Torizo.TorizoStance.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.AbsentLiquidSurfaceDepth":
                SuperMetroid.Core.Compatibility.AbsentLiquidSurfaceDepth.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.FollowUpAfterStruckPart":
                SuperMetroid.Core.Compatibility.FollowUpAfterStruckPart.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.PuyoCeilingTurnFromLastDraw":
                SuperMetroid.Core.Compatibility.PuyoCeilingTurnFromLastDraw.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Atomic.AtomicAnimations":
                SuperMetroid.Core.Enemies.Atomic.AtomicAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheEnemyState":
                SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamStage":
                SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamStage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Owtch.OwtchCue":
                SuperMetroid.Core.Enemies.Owtch.OwtchCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Skultera.SkulteraAnimations":
                SuperMetroid.Core.Enemies.Skultera.SkulteraAnimations.__StateRegister(__registry);
                return true;
            // Names are matched whole, never by prefix. This label and the Enemies.Atomic one
            // above both start with "SuperMetroid.Core.Enemies.", yet a lookup of just
            // "SuperMetroid.Core.Enemies" matches neither and returns false.
            case "SuperMetroid.Core.Enemies.EnemyCollisionDependencies":
                SuperMetroid.Core.Enemies.EnemyCollisionDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemySpeciesRegistry":
                SuperMetroid.Core.Enemies.EnemySpeciesRegistry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresSceneActor":
                SuperMetroid.Core.Frontend.CeresCinematics.CeresSceneActor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionTyping":
                SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionTyping.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwnerDefinitions":
                SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwnerDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingAnimalEscapeDefinitions":
                SuperMetroid.Core.Frontend.Ending.EndingAnimalEscapeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroEggFallCurve":
                SuperMetroid.Core.Frontend.Intro.IntroEggFallCurve.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroNarrationPictures":
                SuperMetroid.Core.Frontend.Intro.IntroNarrationPictures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapScrollDefinitions":
                SuperMetroid.Core.Frontend.Map.MapScrollDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleFloors":
                SuperMetroid.Core.Frontend.Title.TitleFloors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.BlockAnimationLoopDefinitions":
                SuperMetroid.Core.Fx.BlockAnimationLoopDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.LatchedScrollingSky":
                SuperMetroid.Core.Fx.LatchedScrollingSky.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.CeresPerspectiveFloors":
                SuperMetroid.Core.Gameplay.CeresPerspectiveFloors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.GameplayMessageBoxDefinitions":
                SuperMetroid.Core.Hud.GameplayMessageBoxDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.HudPictures":
                SuperMetroid.Core.Hud.HudPictures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Input.DemoPlaybackPosition":
                SuperMetroid.Core.Input.DemoPlaybackPosition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundLayer":
                SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundLayer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomTerrainBlock":
                SuperMetroid.Core.Rooms.LevelData.RoomTerrainBlock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBombedRevealDrawDefinitions":
                SuperMetroid.Core.Rooms.RoomObjects.RoomObjectBombedRevealDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ScrollTriggerSetup":
                SuperMetroid.Core.Rooms.RoomObjects.ScrollTriggerSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.ShinesparkDepartureAngles":
                SuperMetroid.Core.Samus.Abilities.ShinesparkDepartureAngles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.SamusGrappleMovement":
                SuperMetroid.Core.Samus.Grapple.SamusGrappleMovement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.PlanePixels":
                SuperMetroid.Core.Spatial.PlanePixels.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.MessageBoxFlowDependencies":
                SuperMetroid.Core.World.MessageBoxFlowDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.TourianStatueSequence":
                SuperMetroid.Core.World.TourianStatueSequence.__StateRegister(__registry);
                return true;
            // Enum entries take a different path, and nothing on the enum type itself is called.
            // The registry's generic Enum<T> receives the enum as T, plus a new StateGraphName
            // made from a literal identical to the case label. It also receives false as the
            // second argument, as in every enum case in both methods. The label and the literal
            // are separate strings, so both have to change together when the enum moves.
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFrame":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFrame>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidFrame"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSegment":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSegment"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectSegment":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.MaridiaSnails.OumSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.MaridiaSnails.OumSegment>(new StateGraphName("SuperMetroid.Core.Enemies.MaridiaSnails.OumSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampWiggleStop":
                __registry.Enum<SuperMetroid.Core.Enemies.Powamp.PowampWiggleStop>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampWiggleStop"), false);
                return true;
            case "SuperMetroid.Core.Samus.Death.SamusDeathFlashSegment":
                __registry.Enum<SuperMetroid.Core.Samus.Death.SamusDeathFlashSegment>(new StateGraphName("SuperMetroid.Core.Samus.Death.SamusDeathFlashSegment"), false);
                return true;
            // Tracing one lookup: the name "SuperMetroid.Core.Spatial.Axis" skips every label
            // above and lands here. Enum<SuperMetroid.Core.Spatial.Axis> is called once with a
            // StateGraphName holding that same text, and the method returns true. Asking a second
            // time makes the call again, because nothing here remembers an earlier lookup.
            case "SuperMetroid.Core.Spatial.Axis":
                __registry.Enum<SuperMetroid.Core.Spatial.Axis>(new StateGraphName("SuperMetroid.Core.Spatial.Axis"), false);
                return true;
            // Any unmatched name, null included, reaches this branch before any registry call, so
            // a false result guarantees __registry was not used.
            default:
                return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn110 over a second, separate set of names: on a match it registers
    /// and returns true, otherwise it returns false without touching __registry. One entry differs
    /// in shape and performs two registrations for a single name. So in this method a true result
    /// can mean either one or two calls on the registry.
    /// </summary>
    private static bool DeclaredIn111(string name, IStateGraphRegistry __registry)
    {
        // Matching is again exact and case-sensitive, and the order of cases is free. The compiler
        // only checks for duplicate labels within a single switch. A new name should therefore be
        // added to just one of the two methods, to keep a given string answered by at most one of
        // them.
        switch (name) {
            case "SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisDefinitions":
                SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamVentsHoldingPlace":
                SuperMetroid.Core.Areas.Ceres.CeresSteamVentsHoldingPlace.__StateRegister(__registry);
                return true;
            // Like every non-enum entry, ShownColour is reached only by its full namespace path.
            // The switch gives no weight to the last segment alone, so types sharing a short name
            // in different namespaces each need their own full label.
            case "SuperMetroid.Core.Assets.ShownColour":
                SuperMetroid.Core.Assets.ShownColour.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.ClipLibraryPlayback":
                SuperMetroid.Core.Audio.ClipLibraryPlayback.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomirePartListingDefinitions":
                SuperMetroid.Core.Bosses.Crocomire.CrocomirePartListingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomirePowerBombReactions":
                SuperMetroid.Core.Bosses.Crocomire.CrocomirePowerBombReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidBehavior":
                SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRandomDefinitions":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRandomDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteDefinitions":
                SuperMetroid.Core.Bosses.MotherBrain.ZebetiteDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructWarning":
                SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructWarning.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragmentState":
                SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragmentState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoColours":
                SuperMetroid.Core.Bosses.Torizo.TorizoColours.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoSecretCode":
                SuperMetroid.Core.Bosses.Torizo.TorizoSecretCode.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoShadeDefinitions":
                SuperMetroid.Core.Bosses.Torizo.TorizoShadeDefinitions.__StateRegister(__registry);
                return true;
            // HeldBossCountdown sits directly under Bosses rather than in a per-boss namespace,
            // but its label is still the full path. Neither "Bosses.HeldBossCountdown" nor
            // "HeldBossCountdown" by itself would match it.
            case "SuperMetroid.Core.Bosses.HeldBossCountdown":
                SuperMetroid.Core.Bosses.HeldBossCountdown.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.BreathBubbleAndLavaSprayWaits":
                SuperMetroid.Core.Compatibility.BreathBubbleAndLavaSprayWaits.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ReturningClawSpeed":
                SuperMetroid.Core.Compatibility.ReturningClawSpeed.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.RidleyTailMissileTarget":
                SuperMetroid.Core.Compatibility.RidleyTailMissileTarget.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SuitPickupClosingLineWrap":
                SuperMetroid.Core.Compatibility.SuitPickupClosingLineWrap.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Boulder.BoulderSpawnSettings":
                SuperMetroid.Core.Enemies.Boulder.BoulderSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimations":
                SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.MultiviolaEnemyState":
                SuperMetroid.Core.Enemies.Crawlers.MultiviolaEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Elevator.ElevatorSpawnSettings":
                SuperMetroid.Core.Enemies.Elevator.ElevatorSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneSpawnSettings":
                SuperMetroid.Core.Enemies.FuneNamihe.FuneSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampSpawnSettings":
                SuperMetroid.Core.Enemies.Powamp.PowampSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.AngledFlightState":
                SuperMetroid.Core.Enemies.Projectiles.AngledFlightState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStep":
                SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.GerutaEntity":
                SuperMetroid.Core.Enemies.Rios.GerutaEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sbug.SbugBehavior":
                SuperMetroid.Core.Enemies.Sbug.SbugBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotEnemyState":
                SuperMetroid.Core.Enemies.WorkRobots.WorkRobotEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior":
                SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyHitboxProbe":
                SuperMetroid.Core.Enemies.EnemyHitboxProbe.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyShotLethal":
                SuperMetroid.Core.Enemies.EnemyShotLethal.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpeciesOwnReactions":
                SuperMetroid.Core.Enemies.SpeciesOwnReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.CreditsLineDefinition":
                SuperMetroid.Core.Frontend.Ending.Artwork.CreditsLineDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingShades":
                SuperMetroid.Core.Frontend.Ending.Artwork.EndingShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingScreen":
                SuperMetroid.Core.Frontend.Ending.EndingScreen.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPlacements":
                SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPlacements.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop":
                SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDrop.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Menus.PlacedFrame":
                SuperMetroid.Core.Frontend.Menus.PlacedFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.MinimapCell":
                SuperMetroid.Core.Hud.MinimapCell.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.MinimapMapCell":
                SuperMetroid.Core.Hud.MinimapMapCell.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Input.ControllerButtonKeys":
                SuperMetroid.Core.Input.ControllerButtonKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.GameplayRenderDefinitions":
                SuperMetroid.Core.Rendering.GameplayRenderDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.BlockReactionDefinitions":
                SuperMetroid.Core.Rooms.LevelData.BlockReactionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.ShotBlockReactionDefinitions":
                SuperMetroid.Core.Rooms.LevelData.ShotBlockReactionDefinitions.__StateRegister(__registry);
                return true;
            // This is the one name whose match does two things, in this order. First the class
            // registers itself through __StateRegister, and then its nested type Draw is passed to
            // Enum<T>. Both happen before the single return true.
            case "SuperMetroid.Core.Rooms.RoomObjects.OldTourianEscapeShaftWallObjectDefinitions":
                SuperMetroid.Core.Rooms.RoomObjects.OldTourianEscapeShaftWallObjectDefinitions.__StateRegister(__registry);
                // The nested name is written with '+', the separator .NET uses for nested types in
                // reflection names, while the C# type argument uses '.'. Draw has no label of its
                // own in either method. A lookup of
                // "SuperMetroid.Core.Rooms.RoomObjects.OldTourianEscapeShaftWallObjectDefinitions+Draw"
                // therefore returns false, and Draw is registered only through its enclosing
                // class's name.
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.OldTourianEscapeShaftWallObjectDefinitions.Draw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.OldTourianEscapeShaftWallObjectDefinitions+Draw"), false);
                return true;
            // From here the single-call shape resumes. The
            // OldTourianEscapeShaftWallObjectDefinitions case above is the only case in either
            // method with more than one statement before its return.
            case "SuperMetroid.Core.Rooms.RoomObjects.TerrainChange":
                SuperMetroid.Core.Rooms.RoomObjects.TerrainChange.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayRevealPlane":
                SuperMetroid.Core.Samus.Abilities.XrayRevealPlane.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceNameKeys":
                SuperMetroid.Core.Samus.Poses.SamusAnimationPlaceNameKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseTransition":
                SuperMetroid.Core.Samus.Poses.SamusPoseTransition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.BeamChargeDefinitions":
                SuperMetroid.Core.Samus.Projectiles.BeamChargeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.PowerBombRadius":
                SuperMetroid.Core.Samus.Projectiles.PowerBombRadius.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SuperMissileFlight":
                SuperMetroid.Core.Samus.Projectiles.SuperMissileFlight.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.TrigonometryAngle":
                SuperMetroid.Core.Spatial.TrigonometryAngle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.MaridiaRoomEnemyPopulationDefinitions":
                SuperMetroid.Core.World.RoomStates.MaridiaRoomEnemyPopulationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomLoader":
                SuperMetroid.Core.World.RoomLoader.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RuntimeArtwork":
                SuperMetroid.Core.World.RuntimeArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.SamusFramePhases":
                SuperMetroid.Core.World.SamusFramePhases.__StateRegister(__registry);
                return true;
            // The enum entries of this second group follow the same Enum<T> shape as in
            // DeclaredIn110. The label text is reused for the StateGraphName, false is passed each
            // time, and none of them goes through a __StateRegister call.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadCueKind":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadCueKind>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadCueKind"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyWallSweepTarget":
                __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyWallSweepTarget>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyWallSweepTarget"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoLookKind":
                __registry.Enum<SuperMetroid.Core.Bosses.Torizo.TorizoLookKind>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoLookKind"), false);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueKind":
                __registry.Enum<SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawCueKind"), false);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresFloorShot":
                __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresFloorShot>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresFloorShot"), false);
                return true;
            case "SuperMetroid.Core.Frontend.GameplayRuntimePurpose":
                __registry.Enum<SuperMetroid.Core.Frontend.GameplayRuntimePurpose>(new StateGraphName("SuperMetroid.Core.Frontend.GameplayRuntimePurpose"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroCrossfadeScene":
                __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroCrossfadeScene>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroCrossfadeScene"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroLaboratoryCue":
                __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroLaboratoryCue>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroLaboratoryCue"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorOrientation":
                __registry.Enum<SuperMetroid.Core.Rooms.Doors.EyeDoorOrientation>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorOrientation"), false);
                return true;
            // Moving an enum between namespaces means updating three places in its case: the
            // label, the type argument and the StateGraphName literal. Only the type argument is
            // checked by the compiler, so a missed edit leaves the old text in the label or the
            // registered name.
            case "SuperMetroid.Core.Samus.SamusMetroidAttachmentShade":
                __registry.Enum<SuperMetroid.Core.Samus.SamusMetroidAttachmentShade>(new StateGraphName("SuperMetroid.Core.Samus.SamusMetroidAttachmentShade"), false);
                return true;
            // Unknown or null names end here with no registry call, just as in the default branch
            // of DeclaredIn110.
            default:
                return false;
        }
    }
}
