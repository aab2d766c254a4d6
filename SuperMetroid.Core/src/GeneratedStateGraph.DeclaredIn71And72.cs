/*
 * Maps a fully qualified type name to the call that registers that type with an
 * IStateGraphRegistry, split across two private lookups in a partial class. Each lookup switches
 * on the name. When a label matches, it runs one registration against the passed registry and
 * returns true; an unmatched name returns false and leaves the registry untouched. Classes and
 * structs register through their own static __StateRegister, while enums go through the registry's
 * generic Enum method with a StateGraphName built from the same text. The two methods share no
 * state, neither calls the other, and no name appears in both.
 */
using System;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Covers 42 types that have their own __StateRegister, plus 4 enums. Trace: the name
    /// "SuperMetroid.Core.Escape.EscapeTimerCadence" lands on its case, runs
    /// Escape.EscapeTimerCadence.__StateRegister(__registry) and returns true. The name
    /// "SuperMetroid.Core.Escape.Missing" matches no label, so the method returns false without
    /// calling anything. The result only says whether this method knows the name, not what the
    /// registration did.
    /// </summary>
    private static bool DeclaredIn71(string name, IStateGraphRegistry __registry)
    {
        // A string switch compares ordinally and case-sensitively, so
        // "superMetroid.Core.Escape.EscapeTimerCadence" would miss. A null name matches no label
        // and ends at return false rather than throwing.
        switch (name)
        {
            // Labels carry the full namespace, while the calls below are written relative to
            // SuperMetroid.Core, which resolves because the file sits in that namespace. If a type
            // is renamed or moved, update both the call and its label; otherwise lookups by the
            // new name fall through to false.
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonHoleDefinition":
                // The registry is passed on unchanged. What gets registered, and whether the
                // called type registers further types through the same registry, is decided by the
                // called type.
                Bosses.Botwoon.BotwoonHoleDefinition.__StateRegister(__registry);
                // Returning straight after the call means each lookup performs exactly one
                // registration. If __StateRegister throws, the exception leaves this method and no
                // bool is returned.
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonSoundDefinitions":
                Bosses.Botwoon.BotwoonSoundDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidBodyEntity":
                Bosses.Kraid.KraidBodyEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidNailEntity":
                Bosses.Kraid.KraidNailEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFacedX":
                Bosses.Ridley.RidleyFacedX.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkLink":
                Bosses.SporeSpawn.SporeSpawnStalkLink.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.EffectActorPlaces":
                Compatibility.EffectActorPlaces.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SeekingVelocityRun":
                Compatibility.SeekingVelocityRun.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoonEntity":
                Enemies.Animals.EscapeEtecoonEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueSpawnSettings":
                Enemies.Chozo.ChozoStatueSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirPartState":
                Enemies.Evir.EvirPartState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeSpawnSettings":
                Enemies.MorphBallEye.MorphBallEyeSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleProjectileAnimation":
                Enemies.Nuclear.NuclearWaffleProjectileAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugSpawnSettings":
                Enemies.PipeBugs.NorfairPipeBugSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.RioLaunches":
                Enemies.Rios.RioLaunches.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SaveStation.SaveStationElectricityAnimations":
                Enemies.SaveStation.SaveStationElectricityAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateEntity":
                Enemies.SpacePirates.NinjaSpacePirateEntity.__StateRegister(__registry);
                return true;
            // Label order has no effect on results, because every label is distinct and a
            // duplicated label would not compile.
            case "SuperMetroid.Core.Enemies.EnemyCollisionDefinitions":
                Enemies.EnemyCollisionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.RoomEnemyDefinitionEntry":
                Enemies.RoomEnemyDefinitionEntry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Escape.EscapeTimerCadence":
                Escape.EscapeTimerCadence.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresShades":
                Frontend.CeresCinematics.Artwork.CeresShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingShadeLayeringDefinitions":
                Frontend.Ending.EndingShadeLayeringDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapMenuState":
                Frontend.FileSelect.FileSelectMapMenuState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapWindowMotion":
                Frontend.FileSelect.FileSelectMapWindowMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Menus.TimeUpDefinitions":
                Frontend.Menus.TimeUpDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.GameOverMenuGamePhase":
                Frontend.GameOverMenuGamePhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectFrame":
                Fx.ColourEffects.ColourEffectFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffectSystem":
                Fx.ColourEffectSystem.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.Artwork.GameplayHudPresentationParts":
                Hud.Artwork.GameplayHudPresentationParts.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.CrateriaDoorDefinitions":
                Rooms.Doors.CrateriaDoorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateDefinitions":
                Rooms.RoomObjects.DownwardGateDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectStepContext":
                Rooms.RoomObjects.RoomObjectStepContext.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.WeaponShotBlock":
                Rooms.RoomObjects.WeaponShotBlock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.RoomScrollStateKeys":
                Rooms.Scrolling.RoomScrollStateKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.GrappleSwingPicture":
                Samus.Artwork.GrappleSwingPicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.BombJumpMovementResult":
                Samus.Movement.BombJumpMovementResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusCollisionPoses":
                Samus.Poses.SamusCollisionPoses.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseMirrorPair":
                Samus.Poses.SamusPoseMirrorPair.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusFrameState":
                Samus.SamusFrameState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.RoomTilesetArtwork":
                World.RoomStates.RoomTilesetArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.ActiveRoomState":
                World.ActiveRoomState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.GameplayActorDrawingDependencies":
                World.GameplayActorDrawingDependencies.__StateRegister(__registry);
                return true;
            // Enums cannot declare static members such as __StateRegister, so these entries
            // register through the registry itself, with the enum as the generic argument.
            case "SuperMetroid.Core.Assets.SpriteSheetId":
                // The StateGraphName text is the same literal as the case label, so the registered
                // name equals the looked-up name. Every enum entry in both methods passes false as
                // the second argument.
                __registry.Enum<SuperMetroid.Core.Assets.SpriteSheetId>(new StateGraphName("SuperMetroid.Core.Assets.SpriteSheetId"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyBodyCueKind":
                __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyBodyCueKind>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyBodyCueKind"), false);
                return true;
            // KiHunterSegment is registered here, while KiHunterAcidState from the same namespace
            // is registered in DeclaredIn72. Types from one namespace can therefore be split
            // across both methods, and which method handles a name depends only on which switch
            // lists it.
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.MaridiaSnails.OumAction":
                __registry.Enum<SuperMetroid.Core.Enemies.MaridiaSnails.OumAction>(new StateGraphName("SuperMetroid.Core.Enemies.MaridiaSnails.OumAction"), false);
                return true;
        }

        // Reached only when no label matched, and by this point nothing has been called on
        // __registry.
        return false;
    }

    /// <summary>
    /// Same contract as DeclaredIn71 over a disjoint set of names: 41 types with __StateRegister
    /// and 9 enums. Trace: "SuperMetroid.Core.Gameplay.SamusLoadout" runs
    /// Gameplay.SamusLoadout.__StateRegister(__registry) and returns true. A name listed only in
    /// DeclaredIn71, such as "SuperMetroid.Core.Samus.SamusFrameState", returns false here.
    /// </summary>
    private static bool DeclaredIn72(string name, IStateGraphRegistry __registry)
    {
        // Matching follows the same rules as the switch in DeclaredIn71: exact ordinal text, and a
        // null name falls through to false.
        switch (name)
        {
            // Only the string links a name to a type. The compiler checks the call but not that
            // the label spells the same type, so a typo in a label silently makes lookups for that
            // type return false.
            case "SuperMetroid.Core.Areas.Ceres.CeresElevatorShaftRoomMainState":
                Areas.Ceres.CeresElevatorShaftRoomMainState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamInitializations":
                Areas.Ceres.CeresSteamInitializations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.EndedClipPlayback":
                Audio.EndedClipPlayback.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.SoundEffectClipShape":
                Audio.SoundEffectClipShape.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonSpitAnimation":
                Bosses.Botwoon.BotwoonSpitAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonBurialEvirDefinition":
                Bosses.Draygon.DraygonBurialEvirDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidRiseDependencies":
                Bosses.Kraid.KraidRiseDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainContactHitboxDefinitions":
                Bosses.MotherBrain.MotherBrainContactHitboxDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.CountdownStep":
                Compatibility.CountdownStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Alcoon.AlcoonAnimations":
                Enemies.Alcoon.AlcoonAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Artwork.CorpsePicturePlacement":
                Enemies.Artwork.CorpsePicturePlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.CrawlerSurfaceAnimations":
                Enemies.Crawlers.CrawlerSurfaceAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Elevator.ElevatorEntity":
                Enemies.Elevator.ElevatorEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidState":
                Enemies.KiHunters.KiHunterAcidState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteSoundDefinitions":
                Enemies.Magdollite.MagdolliteSoundDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Owtch.OwtchAnimations":
                Enemies.Owtch.OwtchAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolCue":
                Enemies.Shaktool.ShaktoolCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotSpawnSettings":
                Enemies.WorkRobots.WorkRobotSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyRoomStatus":
                Enemies.EnemyRoomStatus.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Escape.ZebesEscapeDefinitions":
                Escape.ZebesEscapeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingLogoActorDefinition":
                Frontend.Ending.EndingLogoActorDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingShootingStarFrames":
                Frontend.Ending.EndingShootingStarFrames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroCinematicStep":
                Frontend.Intro.IntroCinematicStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseEquipmentLabelStateKeys":
                Frontend.Pause.PauseEquipmentLabelStateKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseEquipmentPictures":
                Frontend.Pause.PauseEquipmentPictures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleCards":
                Frontend.Title.TitleCards.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.BlockAnimationFrames":
                Fx.BlockAnimationFrames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.LoaderSamusPlacement":
                Gameplay.LoaderSamusPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.SamusLoadout":
                Gameplay.SamusLoadout.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorTransitionPlacement":
                Rooms.Doors.DoorTransitionPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateAnimations":
                Rooms.RoomObjects.DownwardGateAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateObject":
                Rooms.RoomObjects.DownwardGateObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.DeathSequenceRunner":
                Runtime.DeathSequenceRunner.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayAimBand":
                Samus.Abilities.XrayAimBand.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.SamusGrappleState":
                Samus.Grapple.SamusGrappleState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Hud.SamusHudObservations":
                Samus.Hud.SamusHudObservations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusPostureDefinitions":
                Samus.Movement.SamusPostureDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusWallJumpDustDefinitions":
                Samus.Movement.SamusWallJumpDustDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileKindDefinitions":
                Samus.Projectiles.SamusProjectileKindDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.PlaneConversions":
                Spatial.PlaneConversions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.MaridiaElevatubeMain":
                World.MaridiaElevatubeMain.__StateRegister(__registry);
                return true;
            // From here down the cases register enums, nine in this method against four in
            // DeclaredIn71. Each uses the Enum<T> form with its own full name.
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamSegment":
                // The generic argument and the StateGraphName text must name the same enum. The
                // compiler checks only the generic argument, so a mismatch would register the enum
                // under another name.
                __registry.Enum<SuperMetroid.Core.Areas.Ceres.CeresSteamSegment>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresSteamSegment"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidBackdropSettledColours":
                __registry.Enum<SuperMetroid.Core.Bosses.Kraid.KraidBackdropSettledColours>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidBackdropSettledColours"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCue":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCue>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCue"), false);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeCue":
                __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeCue>(new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnSporeCue"), false);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateAction":
                __registry.Enum<SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateAction>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateAction"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.RoomWarningDepth":
                __registry.Enum<SuperMetroid.Core.Rooms.Backgrounds.RoomWarningDepth>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.RoomWarningDepth"), false);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction":
                __registry.Enum<SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SpecialBlockReaction"), false);
                return true;
            // StationKind shares the Rooms.RoomObjects namespace with DownwardGateObject, but as
            // an enum it takes the Enum<T> route instead of a __StateRegister call. The route
            // depends on the kind of type, not on its namespace.
            case "SuperMetroid.Core.Rooms.RoomObjects.StationKind":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.StationKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationKind"), false);
                return true;
            case "SuperMetroid.Core.Samus.SamusMomentumResponse":
                __registry.Enum<SuperMetroid.Core.Samus.SamusMomentumResponse>(new StateGraphName("SuperMetroid.Core.Samus.SamusMomentumResponse"), false);
                return true;
        }

        // Unmatched names end here with no registry calls, as in DeclaredIn71, so a false result
        // always means the registry was left unchanged by this lookup.
        return false;
    }
}
