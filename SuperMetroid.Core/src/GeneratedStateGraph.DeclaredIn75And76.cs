/*
 * Maps a fully qualified type name to the registration work for that type, and reports whether the
 * name was recognised. Each of the two methods holds its own fixed set of names in a string
 * switch. A class name runs that class's static __StateRegister with the caller's registry. An
 * enum name is recorded directly through the registry's generic Enum method, using a non-generic
 * StateGraphName. The methods share no state, can be called in any order, and only forward the
 * registry they receive; a name outside a method's set gets false and no registry call.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Resolves one name against a set of 43 names: 36 class names handled by delegation and 7 enum
    /// names registered inline. It returns true only after the matching registration call has
    /// returned; if that call throws, the exception propagates and no result is returned. The
    /// registry is not stored, so calling again with the same name runs the same registration
    /// again.
    /// </summary>
    private static bool DeclaredIn75(string name, IStateGraphRegistry __registry)
    {
        // The switch uses ordinary string equality, so matching is exact and case-sensitive. A
        // lowercase variant, a name with surrounding spaces, a short name such as "Ensure" or one
        // prefixed with "global::" all fall through to default. A null name matches no case label
        // and also reaches default instead of throwing.
        switch (name)
        {
            // Class cases are listed first and enum cases after them. The order does not change
            // the result, because case labels in one switch must be distinct, so at most one label
            // can match a given name.
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamInitialization":
                // The registry is passed on unchanged, so whatever the class records goes into the
                // same registry the caller supplied. For class names this method does nothing
                // beyond this one call.
                SuperMetroid.Core.Areas.Ceres.CeresSteamInitialization.__StateRegister(__registry);
                // Each case ends in its own return, because C# does not allow falling through to
                // the next label; a new case needs its own call and return true.
                return true;
            case "SuperMetroid.Core.Assets.PictureShadeFade":
                SuperMetroid.Core.Assets.PictureShadeFade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.AudioFrameEvents":
                SuperMetroid.Core.Audio.AudioFrameEvents.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.SamusSoundStopKeys":
                SuperMetroid.Core.Audio.SamusSoundStopKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidEntity":
                SuperMetroid.Core.Bosses.Kraid.KraidEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneFlightDefinitions":
                SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneFlightDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathStepTaken":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathStepTaken.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraws":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowImage":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRevivalPhases":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRevivalPhases.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteSpawnSettings":
                SuperMetroid.Core.Bosses.MotherBrain.ZebetiteSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFadeAnimations":
                SuperMetroid.Core.Bosses.Ridley.RidleyFadeAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyInteractions":
                SuperMetroid.Core.Bosses.Ridley.RidleyInteractions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.MetareeDiveSpeed":
                SuperMetroid.Core.Compatibility.MetareeDiveSpeed.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.MotherBrainBrainCadence":
                SuperMetroid.Core.Compatibility.MotherBrainBrainCadence.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.CrawlersBehavior":
                SuperMetroid.Core.Enemies.Crawlers.CrawlersBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Elevator.ElevatorDoorDefinitions":
                SuperMetroid.Core.Enemies.Elevator.ElevatorDoorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteSpawnSettings":
                SuperMetroid.Core.Enemies.Magdollite.MagdolliteSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shutters.GrowingShutterSpawnSettings":
                SuperMetroid.Core.Enemies.Shutters.GrowingShutterSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity":
                SuperMetroid.Core.Enemies.Shutters.VerticalShutterEntity.__StateRegister(__registry);
                return true;
            // This name has one segment fewer than its neighbours because the type sits directly
            // in SuperMetroid.Core.Enemies. Matching depends only on the exact full name, never on
            // how many segments it has.
            case "SuperMetroid.Core.Enemies.QuadraticCurveClimb":
                SuperMetroid.Core.Enemies.QuadraticCurveClimb.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRollDefinitions":
                SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRollDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingCreditsPresentation":
                SuperMetroid.Core.Frontend.Ending.EndingCreditsPresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMenuState":
                SuperMetroid.Core.Frontend.FileSelect.FileSelectMenuState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainFlashback":
                SuperMetroid.Core.Frontend.Intro.IntroMotherBrainFlashback.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.RoomFxOverlayFrame":
                SuperMetroid.Core.Fx.RoomFxOverlayFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.RoomFxTypeDefinition":
                SuperMetroid.Core.Fx.RoomFxTypeDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.ScrollWave":
                SuperMetroid.Core.Rendering.ScrollWave.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SlopeShape":
                SuperMetroid.Core.Rooms.LevelData.SlopeShape.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.GateObjects":
                SuperMetroid.Core.Rooms.RoomObjects.GateObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.InstalledRoomObjectPictures":
                SuperMetroid.Core.Rooms.RoomObjects.InstalledRoomObjectPictures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationCompleted":
                SuperMetroid.Core.Rooms.RoomObjects.StationCompleted.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Colours.SamusColours":
                SuperMetroid.Core.Samus.Colours.SamusColours.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Colours.SamusSuitKeys":
                SuperMetroid.Core.Samus.Colours.SamusSuitKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusTerrain":
                SuperMetroid.Core.Samus.Movement.SamusTerrain.__StateRegister(__registry);
                return true;
            // The label spells out the full namespace path even though the type is in the root
            // SuperMetroid.Core namespace; callers must pass this full string to reach the call
            // below.
            case "SuperMetroid.Core.Ensure":
                // The call uses the short name Ensure, which resolves to the same type because
                // this file declares the SuperMetroid.Core namespace. Only the label string
                // decides whether this case is reached.
                Ensure.__StateRegister(__registry);
                return true;
            // From here on the names are enum types, which have no registration method of their
            // own, so the registry is given each one directly.
            case "SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueRole":
                // The StateGraphName pairs the full enum name with an empty type-argument array,
                // which marks the type as non-generic. Array.Empty returns a shared empty array,
                // so that empty list is not allocated on each call. The trailing false is passed
                // unchanged in every enum case in both methods.
                __registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueRole>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueRole", global::System.Array.Empty<global::System.Type>()), false);
                // Each enum case writes its full name twice, once as the case label and once
                // inside StateGraphName. The two strings are identical in every enum case here, so
                // renaming one means changing the other to match.
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamSegment":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHandBeamSegment", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelWidth":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelWidth>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelWidth", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            // Worked trace: for "SuperMetroid.Core.Map.MapRevealMode", no class label matches and
            // this label does. Enum<MapRevealMode> is then called with a StateGraphName holding
            // that same string and no type arguments, and the method returns true.
            case "SuperMetroid.Core.Map.MapRevealMode":
                __registry.Enum<global::SuperMetroid.Core.Map.MapRevealMode>(new StateGraphName("SuperMetroid.Core.Map.MapRevealMode", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.ShotBlockReaction":
                __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.ShotBlockReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.ShotBlockReaction", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupStage":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupStage>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupStage", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DraygonCannonOrientation":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.DraygonCannonOrientation>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DraygonCannonOrientation", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            // Default covers every name not listed above, including null and any name that only
            // DeclaredIn76 handles. On this path no registry member is called.
            default:
                // False only means the name is not in this set; no exception is raised, so a
                // caller may go on to try another lookup with the same name.
                return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn75 for a separate list of 46 names: 37 class names delegated to
    /// __StateRegister and 9 enum names registered inline. None of these names appear in
    /// DeclaredIn75, so any given name is found by at most one of the two methods.
    /// </summary>
    private static bool DeclaredIn76(string name, IStateGraphRegistry __registry)
    {
        // Matching here is also exact string equality. For example,
        // "SuperMetroid.Core.Bosses.Ridley.RidleyTail" reaches one label below.
        // "SuperMetroid.Core.Bosses.Ridley.RidleyFadeAnimations" matches nothing here and returns
        // false, because only DeclaredIn75 lists it.
        switch (name)
        {
            case "SuperMetroid.Core.Areas.Ceres.CeresShaftTilt":
                // Worked trace: "SuperMetroid.Core.Areas.Ceres.CeresShaftTilt" selects this case.
                // CeresShaftTilt.__StateRegister runs with the caller's registry, and the method
                // returns true without running any other case.
                SuperMetroid.Core.Areas.Ceres.CeresShaftTilt.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonDeathDefinitions":
                SuperMetroid.Core.Bosses.Botwoon.BotwoonDeathDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireStepDefinitions":
                SuperMetroid.Core.Bosses.Crocomire.CrocomireStepDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidCeilingRockDefinitions":
                SuperMetroid.Core.Bosses.Kraid.KraidCeilingRockDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCombat":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCombat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFallingTubePopulationDefinitions":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFallingTubePopulationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJointDefinition":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJointDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretAnimation":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyTail":
                SuperMetroid.Core.Bosses.Ridley.RidleyTail.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ClearedShotPlaceType":
                SuperMetroid.Core.Compatibility.ClearedShotPlaceType.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.EvirBorrowedFirstHalfCycle":
                SuperMetroid.Core.Compatibility.EvirBorrowedFirstHalfCycle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.MessageBoxPauses":
                SuperMetroid.Core.Compatibility.MessageBoxPauses.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SoundRequestCheckTimerStep":
                SuperMetroid.Core.Compatibility.SoundRequestCheckTimerStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.YardAirborneSlowing":
                SuperMetroid.Core.Compatibility.YardAirborneSlowing.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Alcoon.AlcoonEntity":
                SuperMetroid.Core.Enemies.Alcoon.AlcoonEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Beetom.BeetomAnimations":
                SuperMetroid.Core.Enemies.Beetom.BeetomAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Bull.BullEnemyState":
                SuperMetroid.Core.Enemies.Bull.BullEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Choot.ChootAnimations":
                SuperMetroid.Core.Enemies.Choot.ChootAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.CrawlerSlopes":
                SuperMetroid.Core.Enemies.Crawlers.CrawlerSlopes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Elevator.ElevatorAnimations":
                SuperMetroid.Core.Enemies.Elevator.ElevatorAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirAnimations":
                SuperMetroid.Core.Enemies.Evir.EvirAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FallingSparks.FallingSparkAnimation":
                SuperMetroid.Core.Enemies.FallingSparks.FallingSparkAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentDefinitions":
                SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateEnemyState":
                SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateBehavior":
                SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRoleJsonConverter":
                SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRoleJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingAnimalPodMotion":
                SuperMetroid.Core.Frontend.Ending.EndingAnimalPodMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.Artwork.MapArrowVisual":
                SuperMetroid.Core.Frontend.Map.Artwork.MapArrowVisual.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.MinimapShadeKeys":
                SuperMetroid.Core.Hud.MinimapShadeKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.ShownRoomWarning":
                SuperMetroid.Core.Rooms.Backgrounds.ShownRoomWarning.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChange":
                SuperMetroid.Core.Rooms.RoomObjects.BlockReactionChange.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameImage":
                SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameImage.__StateRegister(__registry);
                return true;
            // This base type is listed like any other class, so only its own __StateRegister is
            // called. Nothing in this method registers types derived from it; each would need its
            // own case.
            case "SuperMetroid.Core.Runtime.OrdinaryGameplayBase":
                SuperMetroid.Core.Runtime.OrdinaryGameplayBase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions":
                SuperMetroid.Core.Samus.Artwork.SamusAtmosphereSheetDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusSpeedEcho":
                SuperMetroid.Core.Samus.Movement.SamusSpeedEcho.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusCollisionPoseDefinitions":
                SuperMetroid.Core.Samus.Poses.SamusCollisionPoseDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomObjectSamusAccess":
                SuperMetroid.Core.World.RoomObjectSamusAccess.__StateRegister(__registry);
                return true;
            // These enum cases use the same StateGraphName shape and false flag as the enum cases
            // in DeclaredIn75.
            case "SuperMetroid.Core.Bosses.Kraid.KraidNailLaunchSide":
                // The generic argument is written with global::, so it resolves from the root
                // namespace even if a nested namespace or type named SuperMetroid exists. The
                // class cases above name their types without this prefix.
                __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidNailLaunchSide>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidNailLaunchSide", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueKind":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoStatueCueKind", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Enemies.Metroids.MochtroidSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Metroids.MochtroidSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Metroids.MochtroidSegment", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroEggShellFragment":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroEggShellFragment>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEggShellFragment", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroRinkaFlight":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroRinkaFlight>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroRinkaFlight", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleBabyPose":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Title.TitleBabyPose>(new StateGraphName("SuperMetroid.Core.Frontend.Title.TitleBabyPose", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Fx.Artwork.TourianStatueBlockPicture":
                __registry.Enum<global::SuperMetroid.Core.Fx.Artwork.TourianStatueBlockPicture>(new StateGraphName("SuperMetroid.Core.Fx.Artwork.TourianStatueBlockPicture", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            case "SuperMetroid.Core.Fx.HeatHazeDirection":
                __registry.Enum<global::SuperMetroid.Core.Fx.HeatHazeDirection>(new StateGraphName("SuperMetroid.Core.Fx.HeatHazeDirection", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            // As in every case, the registration call comes before the return, so true is reported
            // only after Enum has returned normally.
            case "SuperMetroid.Core.Rooms.Doors.GreyDoorPhase":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Doors.GreyDoorPhase>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.GreyDoorPhase", global::System.Array.Empty<global::System.Type>()), false);
                return true;
            // Every name not in this list lands here, including null and each name handled only by
            // DeclaredIn75.
            default:
                // Returning false leaves the registry as it was on entry, since no registry member
                // is called on this path.
                return false;
        }
    }
}
