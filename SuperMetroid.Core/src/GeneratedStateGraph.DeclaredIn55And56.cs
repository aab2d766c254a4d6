/*
 * Maps a fully qualified type name to the call that registers that type with a state graph
 * registry, using two lookup methods of a partial static class. Each method switches on the name
 * string. A class case calls that type's static __StateRegister with the registry; an enum case
 * calls the registry's generic Enum method with a StateGraphName built from the same text. Both
 * kinds then return true, and a name with no case returns false. The methods keep no state of
 * their own; the registry passed in is the only shared object, and the using directives let every
 * case name its type without a namespace.
 */
using System;
using SuperMetroid.Core.Areas.Maridia;
using SuperMetroid.Core.Bosses.Draygon;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Animals;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.Bull;
using SuperMetroid.Core.Enemies.Cacatac;
using SuperMetroid.Core.Enemies.FaceBlocks;
using SuperMetroid.Core.Enemies.Boulder;
using SuperMetroid.Core.Enemies.MamaTurtles;
using SuperMetroid.Core.Enemies.Magdollite;
using SuperMetroid.Core.Enemies.PipeBugs;
using SuperMetroid.Core.Enemies.Polyp;
using SuperMetroid.Core.Enemies.Powamp;
using SuperMetroid.Core.Enemies.Ripper;
using SuperMetroid.Core.Enemies.Rios;
using SuperMetroid.Core.Enemies.SpacePirates.Artwork;
using SuperMetroid.Core.Enemies.Sbug;
using SuperMetroid.Core.Enemies.Shutters;
using SuperMetroid.Core.Enemies.Gunship;
using SuperMetroid.Core.Enemies.KiHunters;
using SuperMetroid.Core.Enemies.Zoa;
using SuperMetroid.Core.Enemies.Yard;
using SuperMetroid.Core.Enemies.WorkRobots;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.CeresCinematics;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Frontend.Title.Artwork;
using SuperMetroid.Core.Frontend.Pause;
using SuperMetroid.Core.Frontend.Pause.Artwork;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Death;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Map;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Looks up one name among the types assigned to this group and registers it. For example,
    /// "SuperMetroid.Core.Enemies.Bull.BullBehavior" runs BullBehavior.__StateRegister on the
    /// registry and returns true, while "SuperMetroid.Core.Enemies.Bull.Unknown" reaches the final
    /// return and yields false. A true result means registration calls were made on the registry
    /// during this call; false means the registry was left untouched.
    /// </summary>
    static bool DeclaredIn55(string name, IStateGraphRegistry __registry)
    {
        // A string switch compares with ordinal, case-sensitive equality, so the name must match
        // exactly, with namespace, dots and capitals. A null name matches no case label and falls
        // through to the return of false, the same as an unknown name. The compiler rejects
        // duplicate labels within one switch, but nothing here stops the same name from also
        // appearing in the other method.
        switch (name)
        {
            // Class cases come first and hand the registry to the type's own static
            // __StateRegister, so the members that get registered are decided by each type, not by
            // this method. The case text must stay equal to the type's full name, or a lookup by
            // that name will return false.
            case "SuperMetroid.Core.Areas.Maridia.MaridiaElevatubeRoomMainState":
                MaridiaElevatubeRoomMainState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonPartListingDefinitions":
                DraygonPartListingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonTurrets":
                DraygonTurrets.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFadeImage":
                MotherBrainFadeImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretDefinition":
                MotherBrainTurretDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaAnimations":
                RinkaAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonCasualFlameState":
                PhantoonCasualFlameState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathExplosionDefinitions":
                PhantoonDeathExplosionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresEscapeStarted":
                CeresEscapeStarted.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFireballAnimation":
                RidleyFireballAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyTailAngle":
                RidleyTailAngle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.BombTorizoHandCrumbleStep":
                BombTorizoHandCrumbleStep.__StateRegister(__registry);
                return true;
            // The two Compatibility types, like every other type here, are reached through a using
            // directive at the top. Removing a directive breaks compilation of the unqualified
            // call, not the string match.
            case "SuperMetroid.Core.Compatibility.MultiviolaQuarterBounce":
                MultiviolaQuarterBounce.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ShortFrameCount":
                ShortFrameCount.__StateRegister(__registry);
                return true;
            // Classes from many areas (bosses, enemies, frontend, map, rendering, rooms, Samus,
            // world) share this one switch. The grouping follows only the name each method is
            // given, so case order has no effect on the result.
            case "SuperMetroid.Core.Enemies.Artwork.InstalledEnemySheets":
                InstalledEnemySheets.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Bull.BullBehavior":
                BullBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacAttackDefinitions":
                CacatacAttackDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipDustAnimation":
                GunshipDustAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterBodyState":
                KiHunterBodyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.PoweredWorkRobotEntity":
                PoweredWorkRobotEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingPictureNames":
                EndingPictureNames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextSequenceDefinitions":
                EndingTextSequenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.ScreenFade":
                ScreenFade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Map.ExploredMapStorage":
                ExploredMapStorage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.FirefleaDarknessBlend":
                FirefleaDarknessBlend.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorSetupDefinitions":
                DoorSetupDefinitions.__StateRegister(__registry);
                return true;
            // This case registers two things under one lookup: the class itself, then its nested
            // Draw enum. The enum is registered after the class's own __StateRegister call and
            // before returning true.
            case "SuperMetroid.Core.Rooms.RoomObjects.MaridiaElevatubeObjectDefinitions":
                MaridiaElevatubeObjectDefinitions.__StateRegister(__registry);
                // The nested enum's name joins outer and inner type with '+', the separator .NET
                // uses in the full names of nested types, not a dot. Neither method has a case for
                // this '+Draw' text, so the enum is registered only when the outer class's name is
                // looked up here.
                __registry.Enum<MaridiaElevatubeObjectDefinitions.Draw>(
                    new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.MaridiaElevatubeObjectDefinitions+Draw"));
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateDefinitions":
                MotherBrainEscapeGateDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.ReactingBlock":
                ReactingBlock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusBombJumpMovement":
                // This call is written with its full namespace rather than relying on the using
                // directive, unlike its neighbours. It still names the same type as the case label
                // above it.
                SuperMetroid.Core.Samus.Movement.SamusBombJumpMovement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomObjectSetupContext":
                RoomObjectSetupContext.__StateRegister(__registry);
                return true;
            // Enum cases start here. They have no __StateRegister of their own, so the registry's
            // Enum method is called with the enum as the type argument. The StateGraphName text
            // repeats the case label exactly, which makes the registered name equal the name used
            // to find it.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretSegment":
                __registry.Enum<MotherBrainTurretSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretSegment"));
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFightMode":
                __registry.Enum<RidleyFightMode>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFightMode"));
                return true;
            case "SuperMetroid.Core.Enemies.EnemyTerrainSpanBlock":
                // EnemyTerrainSpanBlock sits directly in the Enemies namespace, which is brought
                // in by the plain Enemies using directive rather than by one of its
                // sub-namespaces.
                __registry.Enum<EnemyTerrainSpanBlock>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyTerrainSpanBlock"));
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterWingAction":
                __registry.Enum<KiHunterWingAction>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterWingAction"));
                return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypRockSegment":
                __registry.Enum<PolypRockSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypRockSegment"));
                return true;
            case "SuperMetroid.Core.Enemies.Sbug.SbugActivationBehavior":
                __registry.Enum<SbugActivationBehavior>(new StateGraphName("SuperMetroid.Core.Enemies.Sbug.SbugActivationBehavior"));
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorSegment":
                __registry.Enum<PauseSelectorSegment>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.Artwork.PauseSelectorSegment"));
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseEquipmentCategory":
                __registry.Enum<PauseEquipmentCategory>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseEquipmentCategory"));
                return true;
            case "SuperMetroid.Core.Samus.Movement.WaterRoomFx":
                __registry.Enum<WaterRoomFx>(new StateGraphName("SuperMetroid.Core.Samus.Movement.WaterRoomFx"));
                return true;
            // SamusMovementMode lives in the Samus namespace itself, while the enum above it lives
            // in Samus.Movement. Each needs its own using directive, because a using directive
            // does not bring in nested namespaces.
            case "SuperMetroid.Core.Samus.SamusMovementMode":
                __registry.Enum<SamusMovementMode>(new StateGraphName("SuperMetroid.Core.Samus.SamusMovementMode"));
                return true;
        }
        // Reached by any name without a case, including null and the empty string. No registry
        // call is made on this path.
        return false;
    }
    /// <summary>
    /// Second lookup group, with the same contract as the first: register and return true for a
    /// known name, return false for anything else. Which method a given name belongs to depends
    /// only on which switch holds its case label, so moving a type between groups means moving the
    /// whole case block.
    /// </summary>
    static bool DeclaredIn56(string name, IStateGraphRegistry __registry)
    {
        // The matching rules are the same as in the first method: exact ordinal comparison, and
        // null or unmatched names fall through to false.
        switch (name)
        {
            // Classes in the Animation and Assets namespaces open this group. Each call delegates
            // to the type's own __StateRegister, as in the first method.
            case "SuperMetroid.Core.Animation.SilentAnimationSegments":
                SilentAnimationSegments.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.ArtworkFrameSelections":
                ArtworkFrameSelections.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.ScreenSprites":
                ScreenSprites.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectCue":
                MotherBrainEffectCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonCasualFlameBurst":
                PhantoonCasualFlameBurst.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonTimerDurations":
                PhantoonTimerDurations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoWalker":
                TorizoWalker.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.PuyoFallRestart":
                PuyoFallRestart.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EtecoonRouteDefinitions":
                EtecoonRouteDefinitions.__StateRegister(__registry);
                return true;
            // Boss body state is registered under the Enemies.BossBodies namespace, so its lookup
            // name has that path, not one under Bosses.
            case "SuperMetroid.Core.Enemies.BossBodies.ShownBossBody":
                ShownBossBody.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Boulder.BoulderEntity":
                BoulderEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FaceBlocks.BlueBrinstarFaceBlockEnemyState":
                BlueBrinstarFaceBlockEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaCue":
                MagdolliteLavaCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugState":
                NorfairPipeBugState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampBodyState":
                PowampBodyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Ripper.RipperAnimations":
                RipperAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shutters.KamerEntity":
                KamerEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shutters.ShutterSpawnSettings":
                ShutterSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.Artwork.NinjaSpacePirateShades":
                NinjaSpacePirateShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowAnimations":
                WorkRobotGlowAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardEntity":
                YardEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Zoa.ZoaEntity":
                ZoaEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Zoa.ZoaSpeedDefinitions":
                ZoaSpeedDefinitions.__StateRegister(__registry);
                return true;
            // EnemyRoomFx is in the Enemies namespace, and EnemyRoomEffects further down is in
            // World. The two names differ and match separate cases.
            case "SuperMetroid.Core.Enemies.EnemyRoomFx":
                EnemyRoomFx.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresExplosionDefinitions":
                CeresExplosionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.Artwork.IntroCinematicArtwork":
                IntroCinematicArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainDefinitions":
                IntroMotherBrainDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainExplosionPlacement":
                IntroMotherBrainExplosionPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.Artwork.TitleSpriteDefinitions":
                TitleSpriteDefinitions.__StateRegister(__registry);
                return true;
            // Quicksand surface physics is registered from the Fx namespace, which has its own
            // using directive at the top.
            case "SuperMetroid.Core.Fx.QuicksandSurfacePhysics":
                QuicksandSurfacePhysics.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.LineScroll":
                LineScroll.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.StandingBlock":
                StandingBlock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Colours.SamusSuitShade":
                SamusSuitShade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Death.SamusDeathSteps":
                SamusDeathSteps.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleMovementResult":
                GrappleMovementResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrapplePhases":
                GrapplePhases.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusSpeedBoostCounter":
                SamusSpeedBoostCounter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseSetupSteps":
                SamusPoseSetupSteps.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileMotionDefinitions":
                SamusProjectileMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SpacetimeShotOverwrite":
                SpacetimeShotOverwrite.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SpazerSpecialAttackFlight":
                SpazerSpecialAttackFlight.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.EnemyRoomEffects":
                EnemyRoomEffects.__StateRegister(__registry);
                return true;
            // StateGraphRestore needs no using directive because it is declared in
            // SuperMetroid.Core, the same namespace as this class. Its name has the fewest
            // segments of any case in this method.
            case "SuperMetroid.Core.StateGraphRestore":
                StateGraphRestore.__StateRegister(__registry);
                return true;
            // Enum cases for the second group begin here and follow the same rule: the type
            // argument and the StateGraphName text must describe the same enum, or the registry
            // receives a name that differs from the type it is given.
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPartSegment":
                __registry.Enum<PhantoonPartSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonPartSegment"));
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleAction":
                __registry.Enum<BabyTurtleAction>(new StateGraphName("SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleAction"));
                return true;
            case "SuperMetroid.Core.Enemies.Rios.HoltzCueKind":
                __registry.Enum<HoltzCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.HoltzCueKind"));
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardDirection":
                __registry.Enum<YardDirection>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardDirection"));
                return true;
            case "SuperMetroid.Core.Frontend.Intro.ConfusedBabyMotion":
                __registry.Enum<ConfusedBabyMotion>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.ConfusedBabyMotion"));
                return true;
            // Enums from the Hud and Rooms namespaces register the same way as those from enemy
            // namespaces. For example, looking up "SuperMetroid.Core.Hud.MinimapShade" leads to
            // Enum<MinimapShade> with that exact text, and the method returns true.
            case "SuperMetroid.Core.Hud.MinimapShade":
                __registry.Enum<MinimapShade>(new StateGraphName("SuperMetroid.Core.Hud.MinimapShade"));
                return true;
            case "SuperMetroid.Core.Rooms.RoomDoorTransitionStyle":
                __registry.Enum<RoomDoorTransitionStyle>(new StateGraphName("SuperMetroid.Core.Rooms.RoomDoorTransitionStyle"));
                return true;
            // Last known name in this group. Any new case added to either switch needs its type's
            // namespace among the using directives, or the case must qualify the type in full.
            case "SuperMetroid.Core.Samus.Movement.SamusRunningCadence":
                __registry.Enum<SamusRunningCadence>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusRunningCadence"));
                return true;
        }
        // Returned for every name not listed in this method, leaving the registry as it was.
        return false;
    }
}
