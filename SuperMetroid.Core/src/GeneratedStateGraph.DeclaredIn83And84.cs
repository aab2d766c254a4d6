/*
 * Maps fully qualified type names to the call that registers that type with an
 * IStateGraphRegistry, split across two lookup methods, DeclaredIn83 and DeclaredIn84, which share
 * no state and can be called in any order. Each method switches on the exact name string. A
 * class-like type is asked to register itself through its static __StateRegister method, while an
 * enum type is registered directly through the registry's generic Enum method. A matched name
 * returns true after the registration call. Any other name, including null, falls to default and
 * returns false without touching the registry. Both methods are private, so only code inside this
 * partial class can reach them.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true once the named type has been registered on __registry, and false if the name is
    /// not one of this method's cases. The lookup compares the whole namespace-qualified name, so a
    /// bare "SamusInventory" or a differently cased "superMetroid.Core.Samus.SamusInventory" both
    /// return false, while "SuperMetroid.Core.Samus.SamusInventory" matches.
    /// </summary>
    private static bool DeclaredIn83(string name, IStateGraphRegistry __registry)
    {
        // A string switch in C# tests each label for exact, case-sensitive equality. A null name
        // matches no case label and goes to default. The compiler rejects duplicate labels, so
        // within one method a name can lead to only one registration.
        switch (name)
        {
            // Each case string must equal the full name of the type called on the next line. If a
            // type moves to another namespace, the call below must be edited for the code to
            // compile, but nothing forces the string to change; until it is edited, lookups by the
            // new full name fall through to default and return false.
            case "SuperMetroid.Core.Areas.Ceres.Artwork.CeresElevatorShades":
                // Delegates to the type's own static __StateRegister, handing it the same
                // registry; what gets recorded is decided by that type, not by this switch.
                Areas.Ceres.Artwork.CeresElevatorShades.__StateRegister(__registry);
                // The result reports only that the name matched; nothing returned or changed by
                // the registration call is inspected before returning true.
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamVentMotions":
                Areas.Ceres.CeresSteamVentMotions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretState":
                Bosses.MotherBrain.MotherBrainTurretState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoEnemyState":
                Bosses.Torizo.TorizoEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.InstantRoomLoad":
                Compatibility.InstantRoomLoad.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FallingSparks.FallingSparkState":
                Enemies.FallingSparks.FallingSparkState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiEruptionPicture":
                Enemies.Hibashi.HibashiEruptionPicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kago.KagoBugProjectileCue":
                Enemies.Kago.KagoBugProjectileCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypRockState":
                Enemies.Polyp.PolypRockState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampSpikeAnimation":
                Enemies.Powamp.PowampSpikeAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileBlockCollision":
                Enemies.Projectiles.EnemyProjectileBlockCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentState":
                Enemies.Shaktool.ShaktoolSegmentState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresBlast":
                Frontend.CeresCinematics.CeresBlast.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingCastPhase":
                Frontend.Ending.EndingCastPhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingTextAnimations":
                Frontend.Ending.EndingTextAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPresentation":
                Frontend.FileSelect.Artwork.FileSelectPresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroBabyActorDefinition":
                Frontend.Intro.IntroBabyActorDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseMenuState":
                Frontend.Pause.PauseMenuState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Map.MapCellKindKeys":
                Map.MapCellKindKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Artwork.HudPictureSheet":
                Rooms.Artwork.HudPictureSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.InstalledRoomObjectSetupBlocks":
                Rooms.RoomObjects.InstalledRoomObjectSetupBlocks.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionObject":
                Rooms.RoomObjects.LastingBlockReactionObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.WreckedShipAtticHeldPlaceObject":
                Rooms.RoomObjects.WreckedShipAtticHeldPlaceObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.GrappleEndpointFrameKeys":
                Samus.Artwork.GrappleEndpointFrameKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusVerticalVelocity":
                Samus.Movement.SamusVerticalVelocity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusInventory":
                Samus.SamusInventory.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.DoorFadeShades":
                World.DoorFadeShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.EnemyFrameResult":
                World.EnemyFrameResult.__StateRegister(__registry);
                return true;
            // UpdateCountdown sits directly in SuperMetroid.Core, so the call names it without a
            // sub-namespace prefix, yet its case string still carries the full namespace like
            // every other label.
            case "SuperMetroid.Core.UpdateCountdown":
                UpdateCountdown.__StateRegister(__registry);
                return true;
            // From here on the cases are enum types. An enum cannot declare a static method such
            // as __StateRegister, so the registry is called directly with the enum as the type
            // argument.
            case "SuperMetroid.Core.Animation.NoAnimationCue":
                // The target-typed new builds the Enum method's first argument from the same full
                // name string that selected this case. The string therefore appears twice, and
                // both copies must be kept identical. The trailing false is the same for every
                // enum case in this file.
                __registry.Enum<Animation.NoAnimationCue>(new("SuperMetroid.Core.Animation.NoAnimationCue"), false);
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileCueKind":
                __registry.Enum<Areas.Tourian.TourianStatueProjectileCueKind>(new("SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileCueKind"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAnimationSegmentKind":
                __registry.Enum<Bosses.Botwoon.BotwoonHeadAnimationSegmentKind>(new("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadAnimationSegmentKind"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadPose":
                __registry.Enum<Bosses.Botwoon.BotwoonHeadPose>(new("SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadPose"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidNailPhase":
                __registry.Enum<Bosses.Kraid.KraidNailPhase>(new("SuperMetroid.Core.Bosses.Kraid.KraidNailPhase"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDirection":
                __registry.Enum<Bosses.MotherBrain.MotherBrainTurretDirection>(new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDirection"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoCueKind":
                __registry.Enum<Bosses.Torizo.TorizoCueKind>(new("SuperMetroid.Core.Bosses.Torizo.TorizoCueKind"), false);
                return true;
            case "SuperMetroid.Core.Frontend.GameOver.GameOverBabyColouring":
                __registry.Enum<Frontend.GameOver.GameOverBabyColouring>(new("SuperMetroid.Core.Frontend.GameOver.GameOverBabyColouring"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.ElevatubeEntry":
                __registry.Enum<Rooms.Doors.ElevatubeEntry>(new("SuperMetroid.Core.Rooms.Doors.ElevatubeEntry"), false);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SamusCollisionPose":
                __registry.Enum<Rooms.LevelData.SamusCollisionPose>(new("SuperMetroid.Core.Rooms.LevelData.SamusCollisionPose"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalDraw":
                __registry.Enum<Rooms.RoomObjects.EscapeAnimalDraw>(new("SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalDraw"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.CameraDistanceMode":
                __registry.Enum<Rooms.Scrolling.CameraDistanceMode>(new("SuperMetroid.Core.Rooms.Scrolling.CameraDistanceMode"), false);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayRevealCopyShape":
                __registry.Enum<Samus.Abilities.XrayRevealCopyShape>(new("SuperMetroid.Core.Samus.Abilities.XrayRevealCopyShape"), false);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusInsideBlockPoint":
                __registry.Enum<Samus.Movement.SamusInsideBlockPoint>(new("SuperMetroid.Core.Samus.Movement.SamusInsideBlockPoint"), false);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusMovementType":
                __registry.Enum<Samus.Movement.SamusMovementType>(new("SuperMetroid.Core.Samus.Movement.SamusMovementType"), false);
                return true;
            // Unknown names end here with false and no registry call, leaving it to the caller to
            // decide what an unmatched name means.
            default:
                return false;
        }
    }
    /// <summary>
    /// Works the same way as DeclaredIn83 over a different list of names: the same exact string
    /// match, true after registering a matched type, and false for any other name.
    /// </summary>
    private static bool DeclaredIn84(string name, IStateGraphRegistry __registry)
    {
        // The same rules hold as in the switch above: the comparison is exact and case-sensitive,
        // null goes to default, and duplicate labels within this switch would not compile.
        switch (name)
        {
            // Static-registration cases come first, as in DeclaredIn83. The order of case labels
            // does not change which branch runs, because every label is a distinct constant and at
            // most one can match.
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueSoulDefinitions":
                Areas.Tourian.TourianStatueSoulDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.MotherBrainHealthSounds":
                Audio.MotherBrainHealthSounds.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.SoundEffectId":
                Audio.SoundEffectId.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireMeltingDefinitions":
                Bosses.Crocomire.CrocomireMeltingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonDraws":
                Bosses.Draygon.DraygonCannonDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidBackground":
                Bosses.Kraid.KraidBackground.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainCorpseArtworkDefinitions":
                Bosses.MotherBrain.Artwork.MotherBrainCorpseArtworkDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidRouteDefinitions":
                Bosses.MotherBrain.BabyMetroidRouteDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBottomTubeDrop":
                Bosses.MotherBrain.MotherBrainBottomTubeDrop.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassStageDefinitions":
                Bosses.MotherBrain.MotherBrainGlassStageDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyHits":
                Bosses.Ridley.CeresRidleyHits.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.KraidPassBounds":
                Compatibility.KraidPassBounds.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraStridePace":
                Enemies.Animals.DachoraStridePace.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjectAsked":
                Enemies.Chozo.ChozoStatueObjectAsked.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEnemyState":
                Enemies.Corpses.DeadSidehopperEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimationDefinitions":
                Enemies.Crawlers.CrawlerAnimationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiAnimations":
                Enemies.Hibashi.HibashiAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hoppers.HoppersEntity":
                Enemies.Hoppers.HoppersEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdollitePartners":
                Enemies.Magdollite.MagdollitePartners.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCommonCue":
                Enemies.Projectiles.EnemyProjectileCommonCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shutters.GrowingShutterEntity":
                Enemies.Shutters.GrowingShutterEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Skultera.SkulteraCue":
                Enemies.Skultera.SkulteraCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sparks.SparkSpawnSettings":
                Enemies.Sparks.SparkSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawCurlPhases":
                Enemies.YappingMaws.YappingMawCurlPhases.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingCastScene":
                Frontend.Ending.EndingCastScene.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingTypingScene":
                Frontend.Ending.EndingTypingScene.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectPhase":
                Frontend.FileSelect.FileSelectPhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.QuicksandObjects":
                Fx.QuicksandObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.HudIconKeys":
                Hud.HudIconKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Map.MapCellSlopeKeys":
                Map.MapCellSlopeKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.EffectBehindRoomBlend":
                Rendering.EffectBehindRoomBlend.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundImagePlane":
                Rooms.Backgrounds.RoomBackgroundImagePlane.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacementDefinition":
                Rooms.RoomObjects.RoomObjectPlacementDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.GameplayFrameEndDisplayInputs":
                Runtime.GameplayFrameEndDisplayInputs.__StateRegister(__registry);
                return true;
            // This type is registered through __StateRegister like the others; the switch treats
            // every non-enum entry the same way, whatever kind of type it is.
            case "SuperMetroid.Core.Samus.Drawing.SamusArmCannonDrawOrderJsonConverter":
                Samus.Drawing.SamusArmCannonDrawOrderJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SlopeClip":
                Samus.Movement.SlopeClip.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ShotRefusedWhenFired":
                Samus.Projectiles.ShotRefusedWhenFired.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.RoomMainBehavior":
                World.RoomStates.RoomMainBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomObjectVisuals":
                World.RoomObjectVisuals.__StateRegister(__registry);
                return true;
            // Enum cases for this method start here and use the same registry.Enum call shape. The
            // name is passed both as the case label and as the constructor argument, with false as
            // the last argument.
            case "SuperMetroid.Core.Enemies.Choot.ChootCueKind":
                __registry.Enum<Enemies.Choot.ChootCueKind>(new("SuperMetroid.Core.Enemies.Choot.ChootCueKind"), false);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbDirection":
                __registry.Enum<Enemies.SpacePirates.WallSpacePirateClimbDirection>(new("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbDirection"), false);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectSaveChange":
                __registry.Enum<Frontend.FileSelect.FileSelectSaveChange>(new("SuperMetroid.Core.Frontend.FileSelect.FileSelectSaveChange"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelId":
                __registry.Enum<Frontend.Pause.Artwork.PauseEquipmentLabelId>(new("SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelId"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorSegment":
                __registry.Enum<Rooms.Doors.EyeDoorSegment>(new("SuperMetroid.Core.Rooms.Doors.EyeDoorSegment"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.ScrollingSky":
                __registry.Enum<Rooms.Scrolling.ScrollingSky>(new("SuperMetroid.Core.Rooms.Scrolling.ScrollingSky"), false);
                return true;
            // As in DeclaredIn83, a null or unmatched name returns false without registering
            // anything.
            default:
                return false;
        }
    }
}
