/*
 * Links fully qualified type names to registration calls on a state graph registry. Each method is
 * a lookup table built as a string switch. A match runs one registration against the registry that
 * was passed in, and the method returns true to say the name was known. Class-style types register
 * themselves through their own static __StateRegister method. Enum types are registered directly
 * through the registry's generic Enum method. Neither method keeps any state of its own, so the
 * registry argument is the only object that any matching case changes.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Resolves one type name against the 51 names listed here: 43 types that register themselves
    /// and 8 enums. Returns true only after the registration call for that name has run. Returns
    /// false, with the registry untouched, when the name is not in this table. If a registration
    /// call throws, the exception leaves the method before any result is returned.
    /// </summary>
    static bool DeclaredIn77(string name, IStateGraphRegistry __registry)
    {
        // A C# switch on a string tests each case with exact, case-sensitive, ordinal string
        // equality. The name must therefore match the fully qualified text character for
        // character. A null name matches no case and falls through to default. The compiler
        // rejects duplicate case labels, so each name appears at most once in this switch.
        switch (name)
        {
            // Class-style case pattern: pass the registry to the named type's static
            // __StateRegister, then report success. Whatever that type records in the registry is
            // decided inside __StateRegister, not here.
            case "SuperMetroid.Core.Audio.AudioClipFile": SuperMetroid.Core.Audio.AudioClipFile.__StateRegister(__registry); return true;
            // Worked example: the argument "SuperMetroid.Core.Audio.RoomMusic" selects this case,
            // calls RoomMusic.__StateRegister(__registry) and returns true. The argument
            // "superMetroid.core.audio.roommusic" differs only in case, so it matches nothing and
            // the method returns false.
            case "SuperMetroid.Core.Audio.RoomMusic": SuperMetroid.Core.Audio.RoomMusic.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentAnimation": SuperMetroid.Core.Bosses.Botwoon.BotwoonSegmentAnimation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHealthBand": SuperMetroid.Core.Bosses.Kraid.KraidHealthBand.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidRise": SuperMetroid.Core.Bosses.Kraid.KraidRise.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionDefinitions": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeProgress": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeProgress.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomActors": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomActors.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFxDefinitions": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFxDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonCadenceDefinitions": SuperMetroid.Core.Bosses.Phantoon.PhantoonCadenceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.BabyMetroidVictim": SuperMetroid.Core.Compatibility.BabyMetroidVictim.__StateRegister(__registry); return true;
            // The case label is only a lookup key. The call that runs is whatever the right-hand
            // side names, so a label and its target type must be renamed together or the lookup
            // will run the wrong registration.
            case "SuperMetroid.Core.Compatibility.SamusSpeedMagnitude": SuperMetroid.Core.Compatibility.SamusSpeedMagnitude.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Beetom.BeetomReactions": SuperMetroid.Core.Enemies.Beetom.BeetomReactions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Boyon.BoyonCurvePlace": SuperMetroid.Core.Enemies.Boyon.BoyonCurvePlace.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Corpses.CorpseCadenceDefinitions": SuperMetroid.Core.Enemies.Corpses.CorpseCadenceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Corpses.CorpseEntity": SuperMetroid.Core.Enemies.Corpses.CorpseEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperSpawnSettings": SuperMetroid.Core.Enemies.Corpses.DeadSidehopperSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropState": SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowDefinitions": SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Platforms.PlatformAnimations": SuperMetroid.Core.Enemies.Platforms.PlatformAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileOffScreenDefinitions": SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileOffScreenDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Shutters.DestroyableShutterEntity": SuperMetroid.Core.Enemies.Shutters.DestroyableShutterEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.SpacePirateDecisions": SuperMetroid.Core.Enemies.SpacePirates.SpacePirateDecisions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Escape.Artwork.EscapeTypewriterMessage": SuperMetroid.Core.Escape.Artwork.EscapeTypewriterMessage.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowDefinitions": SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPresentationNames": SuperMetroid.Core.Frontend.GameOver.Artwork.GameOverPresentationNames.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroRinkaAnimations": SuperMetroid.Core.Frontend.Intro.IntroRinkaAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseButtonLabelKeys": SuperMetroid.Core.Frontend.Pause.PauseButtonLabelKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.GameLoadingDefinitions": SuperMetroid.Core.Frontend.GameLoadingDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.DoorRoomEffect": SuperMetroid.Core.Fx.DoorRoomEffect.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.LavaAcidWaveDefinitions": SuperMetroid.Core.Fx.LavaAcidWaveDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Hud.HudIconImage": SuperMetroid.Core.Hud.HudIconImage.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Doors.ColoredDoorCaps": SuperMetroid.Core.Rooms.Doors.ColoredDoorCaps.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Doors.ColoredDoorVariant": SuperMetroid.Core.Rooms.Doors.ColoredDoorVariant.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorCapObject": SuperMetroid.Core.Rooms.Doors.DoorCapObject.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.AccessStationSetup": SuperMetroid.Core.Rooms.RoomObjects.AccessStationSetup.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleTerrain": SuperMetroid.Core.Rooms.RoomObjects.CollectibleTerrain.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ScriptedTerrainChangeDefinitions": SuperMetroid.Core.Rooms.RoomObjects.ScriptedTerrainChangeDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomCameraLead": SuperMetroid.Core.Rooms.RoomCameraLead.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Runtime.DoorFade": SuperMetroid.Core.Runtime.DoorFade.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Movement.SamusKnockback": SuperMetroid.Core.Samus.Movement.SamusKnockback.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Poses.SamusMomentumResponses": SuperMetroid.Core.Samus.Poses.SamusMomentumResponses.__StateRegister(__registry); return true;
            // Last self-registering case in this table. The enum cases follow, but their position
            // in the switch does not affect which case matches, because the cases are mutually
            // exclusive string constants.
            case "SuperMetroid.Core.World.RoomEnemyScenery": SuperMetroid.Core.World.RoomEnemyScenery.__StateRegister(__registry); return true;
            // Enum case pattern: the enum does not register itself. Instead the registry's Enum
            // method is called with the enum as its type argument and a StateGraphName built from
            // the same literal as the case label. The label and the StateGraphName text are
            // separate copies of one string, so renaming one without the other would register the
            // enum under a different name from the one used to find it.
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueReleasePhase": __registry.Enum<SuperMetroid.Core.Areas.Tourian.TourianStatueReleasePhase>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianStatueReleasePhase"), false); return true;
            // The second argument to Enum is the literal false here, as it is in every enum case
            // in both methods. Any enum that needs a different value must be changed in its own
            // case.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamCue": __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamCue>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamCue"), false); return true;
            case "SuperMetroid.Core.Earthquakes.EarthquakeDirection": __registry.Enum<SuperMetroid.Core.Earthquakes.EarthquakeDirection>(new StateGraphName("SuperMetroid.Core.Earthquakes.EarthquakeDirection"), false); return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeAction": __registry.Enum<SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeAction>(new StateGraphName("SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeAction"), false); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingRewardActor": __registry.Enum<SuperMetroid.Core.Frontend.Ending.EndingRewardActor>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingRewardActor"), false); return true;
            case "SuperMetroid.Core.Frontend.Map.MapSpriteId": __registry.Enum<SuperMetroid.Core.Frontend.Map.MapSpriteId>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapSpriteId"), false); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DraygonCannonStart": __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.DraygonCannonStart>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DraygonCannonStart"), false); return true;
            // Last enum case in this table. The registry is dereferenced directly here, so a null
            // registry would throw at this point instead of returning false.
            case "SuperMetroid.Core.Samus.Abilities.XrayScopeMode": __registry.Enum<SuperMetroid.Core.Samus.Abilities.XrayScopeMode>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayScopeMode"), false); return true;
            // An unknown name, including null, registers nothing and returns false. The bool
            // result is the only signal telling the caller that this table did not recognise the
            // name.
            default: return false;
        }
    }
    /// <summary>
    /// Same contract and structure as DeclaredIn77, over a separate set of 44 names: 33 types that
    /// register themselves and 11 enums. No name in this switch also appears in DeclaredIn77, so a
    /// given name is handled by at most one of the two methods.
    /// </summary>
    static bool DeclaredIn78(string name, IStateGraphRegistry __registry)
    {
        // Same exact, ordinal, case-sensitive matching as the first switch. A leading or trailing
        // space, or a shortened name without its namespace, falls through to default.
        switch (name)
        {
            // Worked example: "SuperMetroid.Core.Areas.Ceres.CeresSteamWay" selects this case,
            // passes the registry to CeresSteamWay.__StateRegister and returns true. The shorter
            // "CeresSteamWay" matches no case and returns false.
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamWay": SuperMetroid.Core.Areas.Ceres.CeresSteamWay.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Audio.MusicTrackKey": SuperMetroid.Core.Audio.MusicTrackKey.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireStep": SuperMetroid.Core.Bosses.Crocomire.CrocomireStep.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEarthquakeRequest": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEarthquakeRequest.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowAndDeathDependencies": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowAndDeathDependencies.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFlightDefinitions": SuperMetroid.Core.Bosses.Ridley.RidleyFlightDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeState": SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Boyon.BoyonCue": SuperMetroid.Core.Enemies.Boyon.BoyonCue.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacProjectileDefinitions": SuperMetroid.Core.Enemies.Cacatac.CacatacProjectileDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Choot.ChootEnemyState": SuperMetroid.Core.Enemies.Choot.ChootEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonEntity": SuperMetroid.Core.Enemies.Dragon.DragonEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Drawing.CommonEnemyEmptyFrameDefinitions": SuperMetroid.Core.Enemies.Drawing.CommonEnemyEmptyFrameDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Flies.FlyEnemyState": SuperMetroid.Core.Enemies.Flies.FlyEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Kago.KagoEnemyState": SuperMetroid.Core.Enemies.Kago.KagoEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.SaveStation.SaveStationElectricityAnimation": SuperMetroid.Core.Enemies.SaveStation.SaveStationElectricityAnimation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Shutters.ShootableShutterEntity": SuperMetroid.Core.Enemies.Shutters.ShootableShutterEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Shutters.ShutterReactions": SuperMetroid.Core.Enemies.Shutters.ShutterReactions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleAnimation": SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleAnimation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryState": SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Map.MapLandmarks": SuperMetroid.Core.Frontend.Map.MapLandmarks.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Title.TitleFloorZoom": SuperMetroid.Core.Frontend.Title.TitleFloorZoom.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.QuicksandDefinitions": SuperMetroid.Core.Fx.QuicksandDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rendering.GameplayBlend": SuperMetroid.Core.Rendering.GameplayBlend.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rendering.ScreenLineBand": SuperMetroid.Core.Rendering.ScreenLineBand.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Artwork.RoomBackgroundCell": SuperMetroid.Core.Rooms.Artwork.RoomBackgroundCell.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.LevelData.SpikeReactionDefinitions": SuperMetroid.Core.Rooms.LevelData.SpikeReactionDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleObjectDraws": SuperMetroid.Core.Rooms.RoomObjects.CollectibleObjectDraws.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Artwork.SamusBodyArtworkContent": SuperMetroid.Core.Samus.Artwork.SamusBodyArtworkContent.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Death.SamusDeathAnimations": SuperMetroid.Core.Samus.Death.SamusDeathAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Hud.HudSelectionOutcome": SuperMetroid.Core.Samus.Hud.HudSelectionOutcome.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPosturePoseTransitions": SuperMetroid.Core.Samus.Poses.SamusPosturePoseTransitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Spatial.VerticalDirectionTurns": SuperMetroid.Core.Spatial.VerticalDirectionTurns.__StateRegister(__registry); return true;
            // Last self-registering case in this table. From here on, each case registers an enum
            // through the registry instead.
            case "SuperMetroid.Core.World.SamusInitialization": SuperMetroid.Core.World.SamusInitialization.__StateRegister(__registry); return true;
            // Same enum pattern as in DeclaredIn77. The type argument, the StateGraphName text and
            // the case label must all refer to the same enum for registration and lookup to agree.
            case "SuperMetroid.Core.Audio.EnemySound": __registry.Enum<SuperMetroid.Core.Audio.EnemySound>(new StateGraphName("SuperMetroid.Core.Audio.EnemySound"), false); return true;
            case "SuperMetroid.Core.Enemies.Beetom.BeetomHopLength": __registry.Enum<SuperMetroid.Core.Enemies.Beetom.BeetomHopLength>(new StateGraphName("SuperMetroid.Core.Enemies.Beetom.BeetomHopLength"), false); return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaserSegment": __registry.Enum<SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaserSegment>(new StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotLaserSegment"), false); return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRole": __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRole>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRole"), false); return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroCeresFlightPhase": __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroCeresFlightPhase>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroCeresFlightPhase"), false); return true;
            case "SuperMetroid.Core.Frontend.Map.MapHighlightCue": __registry.Enum<SuperMetroid.Core.Frontend.Map.MapHighlightCue>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapHighlightCue"), false); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGatePart": __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.DownwardGatePart>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGatePart"), false); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeShard": __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.NoobTubeShard>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeShard"), false); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SamusSuitPickupKind": __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.SamusSuitPickupKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusSuitPickupKind"), false); return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusSpecialColouringKind": __registry.Enum<SuperMetroid.Core.Samus.Abilities.SamusSpecialColouringKind>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SamusSpecialColouringKind"), false); return true;
            // The final enum case follows the same rule as the others: the literal false is passed
            // as the second argument to Enum.
            case "SuperMetroid.Core.Samus.Grapple.GrappleConnectionPolicy": __registry.Enum<SuperMetroid.Core.Samus.Grapple.GrappleConnectionPolicy>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleConnectionPolicy"), false); return true;
            // A name not in this table leaves the registry unchanged and returns false, the same
            // as the first method's default branch.
            default: return false;
        }
    }
}
