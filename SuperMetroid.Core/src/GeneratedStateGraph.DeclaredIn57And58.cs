/*
 * Maps a namespace-qualified type name to the call that registers that type with an
 * IStateGraphRegistry, and reports whether the name was handled. Each of the two private lookups
 * switches on the exact name. Most matches call the type's own static __StateRegister. The rest
 * register the type through the registry's generic Enum method under a StateGraphName built from
 * that same string. A name not listed returns false without touching the registry, so a caller can
 * try several lookups in turn. No name here appears in both switches, so at most one of these two
 * methods accepts any given name.
 */
using System;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true only after the matching registration call has returned, and false for every
    /// other name. The switch has 53 cases: 41 call a static __StateRegister and 12 call
    /// __registry.Enum. Because the method is private, only code inside the partial
    /// GeneratedStateGraph class can reach it. If a registration call throws, the exception leaves
    /// this method and no bool is returned. Nothing here records earlier calls, so passing the same
    /// name twice makes the registration call twice. What the registry does on a repeat is decided
    /// by the registry.
    /// </summary>
    private static bool DeclaredIn57(string name, IStateGraphRegistry __registry)
    {
        // C# compares strings in a switch ordinally and case-sensitively. Only the exact dotted
        // name matches. A name that differs in letter case, has extra whitespace, or carries an
        // assembly suffix falls through to default. A null name also matches no label and lands in
        // default, returning false. Duplicate case labels would not compile, so each name is tied
        // to one registration within this method.
        switch (name)
        {
            // Each label is the full namespace path of the type called on the next line. If a type
            // is renamed or moved to another namespace, its label must change with it. Otherwise
            // the old string still matches and the new name returns false. The cases form a flat
            // jump table, so their order has no effect on which one runs.
            case "SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueBehavior":
                // Registration is delegated entirely to the type's own static __StateRegister,
                // which receives this registry. Whatever that member adds to the registry is
                // decided there, not in this switch. This switch adds only the name-to-call
                // mapping and the true result.
                SuperMetroid.Core.Areas.Tourian.TourianEntranceStatueBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidBodyLayer":
                SuperMetroid.Core.Bosses.Kraid.KraidBodyLayer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.InstalledMotherBrainFakeDeathFrames":
                SuperMetroid.Core.Bosses.MotherBrain.Artwork.InstalledMotherBrainFakeDeathFrames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEncounter":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEncounter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShards":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShards.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamSamusMovement":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamSamusMovement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RainbowBeamAttackFrame":
                SuperMetroid.Core.Bosses.MotherBrain.RainbowBeamAttackFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyBodyCue":
                SuperMetroid.Core.Bosses.Ridley.RidleyBodyCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyRandomDefinitions":
                SuperMetroid.Core.Bosses.Ridley.RidleyRandomDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.BabyMetroidArrivalFractions":
                SuperMetroid.Core.Compatibility.BabyMetroidArrivalFractions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.LiquidMotion":
                SuperMetroid.Core.Compatibility.LiquidMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.WrappingCounter":
                SuperMetroid.Core.Compatibility.WrappingCounter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballLaunchDefinitions":
                SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballLaunchDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.CrawlerEnemyState":
                SuperMetroid.Core.Enemies.Crawlers.CrawlerEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EyeDoor.EyeDoorBehavior":
                SuperMetroid.Core.Enemies.EyeDoor.EyeDoorBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EyeDoor.EyeDoorSweatAnimation":
                SuperMetroid.Core.Enemies.EyeDoor.EyeDoorSweatAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlaySpawnSettings":
                SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlaySpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampBehavior":
                SuperMetroid.Core.Enemies.Powamp.PowampBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDefinition":
                SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Skree.SkreeBehavior":
                SuperMetroid.Core.Enemies.Skree.SkreeBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticles":
                SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Waver.WaverAnimationChoices":
                SuperMetroid.Core.Enemies.Waver.WaverAnimationChoices.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimation":
                SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActorRoleKeys":
                SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActorRoleKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsPresentation":
                SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsPresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankDefinitions":
                SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveTankDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.BlockReactionObjects":
                SuperMetroid.Core.Rooms.LevelData.BlockReactionObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeDefinition":
                SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomDoorBlock":
                SuperMetroid.Core.Rooms.LevelData.RoomDoorBlock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupConsequence":
                SuperMetroid.Core.Rooms.RoomObjects.CollectiblePickupConsequence.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacement":
                SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameRuns":
                SuperMetroid.Core.Rooms.RoomObjects.RoomObjectFrameRuns.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinitions":
                SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.GameplayArtwork":
                SuperMetroid.Core.Runtime.GameplayArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.SamusFullBodyCycleShade":
                SuperMetroid.Core.Samus.Artwork.SamusFullBodyCycleShade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Colours.SamusColouredDraw":
                SuperMetroid.Core.Samus.Colours.SamusColouredDraw.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.EnemyGrappleResponse":
                SuperMetroid.Core.Samus.Grapple.EnemyGrappleResponse.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseHistoryState":
                SuperMetroid.Core.Samus.Poses.SamusPoseHistoryState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseInputMatch":
                SuperMetroid.Core.Samus.Poses.SamusPoseInputMatch.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.CompiledRoomEnemyDefinitions":
                SuperMetroid.Core.World.CompiledRoomEnemyDefinitions.__StateRegister(__registry);
                return true;
            // StateGraphName, the type used below to build registration keys, is itself registered
            // through this same lookup. Its own entry goes through __StateRegister like the other
            // types above.
            case "SuperMetroid.Core.StateGraphName":
                SuperMetroid.Core.StateGraphName.__StateRegister(__registry);
                return true;
            // From here to the default, matched types do not register themselves. Instead the
            // registry's generic Enum method is called with the type as its type argument.
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueDecorationMotion":
                // The string passed to the StateGraphName constructor is identical to the case
                // label. A name used for lookup therefore equals the name under which the type is
                // registered. Editing one string without the other would make the two disagree.
                // Every Enum call in this file passes the same literal false as the second
                // argument.
                __registry.Enum<SuperMetroid.Core.Areas.Tourian.TourianStatueDecorationMotion>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianStatueDecorationMotion"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonPathStep":
                __registry.Enum<SuperMetroid.Core.Bosses.Botwoon.BotwoonPathStep>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathStep"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidNailPart":
                __registry.Enum<SuperMetroid.Core.Bosses.Kraid.KraidNailPart>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidNailPart"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretCue":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretCue>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretCue"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw":
                __registry.Enum<SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.BombTorizoHandDraw"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Shutters.GrowingShutterAction":
                __registry.Enum<SuperMetroid.Core.Enemies.Shutters.GrowingShutterAction>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.GrowingShutterAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaPirateClawFlight":
                __registry.Enum<SuperMetroid.Core.Enemies.SpacePirates.NinjaPirateClawFlight>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaPirateClawFlight"), false);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectHeatSuit":
                __registry.Enum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectHeatSuit>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectHeatSuit"), false);
                return true;
            case "SuperMetroid.Core.Progression.SaveStartupRoute":
                __registry.Enum<SuperMetroid.Core.Progression.SaveStartupRoute>(new StateGraphName("SuperMetroid.Core.Progression.SaveStartupRoute"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorAction":
                __registry.Enum<SuperMetroid.Core.Rooms.Doors.EyeDoorAction>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorAction"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformDraw":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformDraw"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKind"), false);
                return true;
            // Reached for any name not listed above, including null and names listed only in
            // DeclaredIn58. It returns false with no call on the registry, leaving the caller free
            // to try another lookup.
            default:
                return false;
        }
    }
    /// <summary>
    /// Follows the same contract as DeclaredIn57 over a disjoint set of names. It returns true
    /// after the registration call for a listed name and false otherwise. The switch has 41 cases:
    /// 27 call a static __StateRegister and 14 call __registry.Enum. The same rules apply: exact
    /// ordinal matching, null going to default, and exceptions from a registration call passing
    /// straight out.
    /// </summary>
    private static bool DeclaredIn58(string name, IStateGraphRegistry __registry)
    {
        // As above, a name with different case or any extra characters matches nothing here and
        // returns false. The exact full namespace path is required.
        switch (name)
        {
            // The first group of cases registers types through their own static __StateRegister,
            // passing the registry unchanged. Each label must stay equal to the full name of the
            // type it calls.
            case "SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisRoomMainState":
                SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisRoomMainState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidBackgroundDefinitions":
                SuperMetroid.Core.Bosses.Kraid.KraidBackgroundDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHeadEntry":
                SuperMetroid.Core.Bosses.Kraid.KraidHeadEntry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainThirdPhaseDeath":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainThirdPhaseDeath.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonEyeGaze":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonEyeGaze.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn":
                SuperMetroid.Core.Bosses.Ridley.CeresSelfDestructTurn.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyHealthBandDefinitions":
                SuperMetroid.Core.Bosses.Ridley.NorfairRidleyHealthBandDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyReactions":
                SuperMetroid.Core.Bosses.Ridley.RidleyReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoBranches":
                SuperMetroid.Core.Bosses.Torizo.TorizoBranches.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.CorpseRotRows":
                SuperMetroid.Core.Enemies.Corpses.CorpseRotRows.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Elevator.ElevatorJourneyState":
                SuperMetroid.Core.Enemies.Elevator.ElevatorJourneyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterActionDefinitions":
                SuperMetroid.Core.Enemies.KiHunters.KiHunterActionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Metaree.MetareeEnemyState":
                SuperMetroid.Core.Enemies.Metaree.MetareeEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Owtch.OwtchEnemyState":
                SuperMetroid.Core.Enemies.Owtch.OwtchEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotMotionDefinitions":
                SuperMetroid.Core.Enemies.WorkRobots.WorkRobotMotionDefinitions.__StateRegister(__registry);
                return true;
            // This label has one namespace level fewer than its neighbours. The switch matches the
            // whole string exactly, so a name is accepted only with this exact path and no prefix
            // or suffix handling applies.
            case "SuperMetroid.Core.Enemies.EnemyBombReaction":
                SuperMetroid.Core.Enemies.EnemyBombReaction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Escape.Artwork.EscapeTypewriterPresentation":
                SuperMetroid.Core.Escape.Artwork.EscapeTypewriterPresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Escape.EscapeTimerDefinitions":
                SuperMetroid.Core.Escape.EscapeTimerDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroTextCell":
                SuperMetroid.Core.Frontend.Intro.IntroTextCell.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Map.MapCellSlopeJsonConverter":
                SuperMetroid.Core.Map.MapCellSlopeJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SlopeAlignmentResult":
                SuperMetroid.Core.Rooms.LevelData.SlopeAlignmentResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody":
                SuperMetroid.Core.Rooms.LevelData.SolidEnemyCollisionBody.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ContactCrumbleRestoreDraw":
                SuperMetroid.Core.Rooms.RoomObjects.ContactCrumbleRestoreDraw.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.MetroidRoomClearanceSetup":
                SuperMetroid.Core.Rooms.RoomObjects.MetroidRoomClearanceSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SaveStationObject":
                SuperMetroid.Core.Rooms.RoomObjects.SaveStationObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusArmCannonDrawOrderKeys":
                SuperMetroid.Core.Samus.Drawing.SamusArmCannonDrawOrderKeys.__StateRegister(__registry);
                return true;
            // This is the last entry of the self-registering group. Entries added to this group
            // must follow the same three-line shape: the label, the __StateRegister call, and
            // return true.
            case "SuperMetroid.Core.World.SamusFramePhasesDependencies":
                SuperMetroid.Core.World.SamusFramePhasesDependencies.__StateRegister(__registry);
                return true;
            // The remaining cases register their types through __registry.Enum rather than through
            // any member of the type.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraw":
                // The StateGraphName argument repeats the case label so that lookup and
                // registration use one name. As in DeclaredIn57, every Enum call here passes false
                // as the second argument.
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraw>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassDraw"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadSegment"), false);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealActorRole":
                __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealActorRole>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealActorRole"), false);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowShape":
                __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowShape>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.FileCopyArrowShape"), false);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectItem":
                __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectItem>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.FileSelectItem"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Options.GameOptionsPhase":
                __registry.Enum<SuperMetroid.Core.Frontend.Options.GameOptionsPhase>(new StateGraphName("SuperMetroid.Core.Frontend.Options.GameOptionsPhase"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShade":
                __registry.Enum<SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShade>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseButtonLabelShade"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseScreenMode":
                __registry.Enum<SuperMetroid.Core.Frontend.Pause.PauseScreenMode>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseScreenMode"), false);
                return true;
            case "SuperMetroid.Core.Fx.ConveyorCarryCondition":
                __registry.Enum<SuperMetroid.Core.Fx.ConveyorCarryCondition>(new StateGraphName("SuperMetroid.Core.Fx.ConveyorCarryCondition"), false);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomBlockShown":
                __registry.Enum<SuperMetroid.Core.Rooms.LevelData.RoomBlockShown>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomBlockShown"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationRefill":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.StationRefill>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationRefill"), false);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusBombJumpSetup":
                __registry.Enum<SuperMetroid.Core.Samus.Poses.SamusBombJumpSetup>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusBombJumpSetup"), false);
                return true;
            case "SuperMetroid.Core.Saves.SaveFileHistory":
                __registry.Enum<SuperMetroid.Core.Saves.SaveFileHistory>(new StateGraphName("SuperMetroid.Core.Saves.SaveFileHistory"), false);
                return true;
            case "SuperMetroid.Core.Spatial.VerticalDirection":
                __registry.Enum<SuperMetroid.Core.Spatial.VerticalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.VerticalDirection"), false);
                return true;
            // Any unlisted name, null, or a name that only DeclaredIn57 knows returns false. The
            // registry is left untouched in that case.
            default:
                return false;
        }
    }
}
