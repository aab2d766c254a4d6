/*
 * Maps a fully qualified type name to a registration call on an IStateGraphRegistry, for two fixed
 * groups of names. Each method switches on the name string and answers true for a name it lists.
 * Most listed names lead to a call to that type's static __StateRegister, passing the registry
 * through. Enum names lead to the registry's Enum<T> instead, with a StateGraphName built from the
 * same text, and one name registers a nested enum as well. A name outside the group reaches
 * default and answers false without touching the registry; the methods keep no state of their own,
 * and being private they can be called only from this partial class.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Handles the first of the two groups. It returns true only when name equals one of the case
    /// labels exactly and that label's registration returns without throwing. Every other input
    /// returns false, including a name with different casing, surrounding whitespace, or only the
    /// short type name. For example, "SamusPoseId" alone returns false, while
    /// "SuperMetroid.Core.Samus.Poses.SamusPoseId" reaches the Enum&lt;T&gt; call for that enum and
    /// returns true.
    /// </summary>
    private static bool DeclaredIn89(string name, IStateGraphRegistry __registry)
    {
        // A switch on a string compares with ordinal, case-sensitive equality, and a null name
        // matches no constant label, so null reaches default and returns false rather than
        // throwing. Case labels within one switch must be distinct, so listing a name twice here
        // stops the build. Because every label is distinct, the order of the cases has no effect
        // on which one matches.
        switch (name)
        {
            // Type cases pass the caller's registry on unchanged to the target's static
            // __StateRegister; what that registration consists of is decided in the target, not
            // here. The global:: qualifier makes the type name resolve from the root namespace, so
            // a nested type or namespace called SuperMetroid inside SuperMetroid.Core cannot
            // capture the reference.
            case "SuperMetroid.Core.Areas.Ceres.Artwork.CeresElevatorArrivalPictures":
                // Nothing here remembers earlier calls, so asking for the same name twice runs
                // __StateRegister twice; any guard against repeated registration has to come from
                // the registry or the target type. Nothing here catches exceptions either, so if
                // this call throws, the exception leaves the method and the return below is never
                // reached.
                global::SuperMetroid.Core.Areas.Ceres.Artwork.CeresElevatorArrivalPictures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileAnimations":
                global::SuperMetroid.Core.Areas.Tourian.TourianStatueProjectileAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.PictureColours":
                global::SuperMetroid.Core.Assets.PictureColours.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCue":
                global::SuperMetroid.Core.Bosses.Botwoon.BotwoonHeadCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonHealthBand":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonHealthBand.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidArmEntity":
                global::SuperMetroid.Core.Bosses.Kraid.KraidArmEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimations":
                global::SuperMetroid.Core.Bosses.Kraid.KraidHeadAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameAnimation":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoArtworkLookKeys":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoArtworkLookKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SharedRandomDefinitions":
                global::SuperMetroid.Core.Compatibility.SharedRandomDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Earthquakes.RoomShakeDefinition":
                global::SuperMetroid.Core.Earthquakes.RoomShakeDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Beetom.BeetomMotionDefinitions":
                global::SuperMetroid.Core.Enemies.Beetom.BeetomMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.ViolaSpawnSettings":
                global::SuperMetroid.Core.Enemies.Crawlers.ViolaSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirMotionDefinitions":
                global::SuperMetroid.Core.Enemies.Evir.EvirMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiEruptionStep":
                global::SuperMetroid.Core.Enemies.Hibashi.HibashiEruptionStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterWingsEntity":
                global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingsEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kzan.KzanMotionDefinitions":
                global::SuperMetroid.Core.Enemies.Kzan.KzanMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweeps":
                global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweeps.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.OldTourianWall.OldTourianEscapeShaftWallExplosionAnimationDefinitions":
                global::SuperMetroid.Core.Enemies.OldTourianWall.OldTourianEscapeShaftWallExplosionAnimationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sparks.SparkAnimations":
                global::SuperMetroid.Core.Enemies.Sparks.SparkAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardMotionDefinitions":
                global::SuperMetroid.Core.Enemies.Yard.YardMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Zoa.ZoaBehavior":
                global::SuperMetroid.Core.Enemies.Zoa.ZoaBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyCameraXWrite":
                global::SuperMetroid.Core.Enemies.EnemyCameraXWrite.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyVulnerabilities":
                global::SuperMetroid.Core.Enemies.EnemyVulnerabilities.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.RoomEnemyDefinition":
                global::SuperMetroid.Core.Enemies.RoomEnemyDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Artwork.CollectiblePicture":
                global::SuperMetroid.Core.Rooms.Artwork.CollectiblePicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomLevelUse":
                global::SuperMetroid.Core.Rooms.LevelData.RoomLevelUse.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleImage":
                global::SuperMetroid.Core.Rooms.RoomObjects.CollectibleImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalWallDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalWallDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKindKeys":
                global::SuperMetroid.Core.Rooms.RoomObjects.InWorldCollectibleKindKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayRevealShapes":
                global::SuperMetroid.Core.Samus.Abilities.XrayRevealShapes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.ProjectileSpriteGroupKeys":
                global::SuperMetroid.Core.Samus.Artwork.ProjectileSpriteGroupKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ChargeFlarePose":
                global::SuperMetroid.Core.Samus.Projectiles.ChargeFlarePose.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.PowerBombRenderSnapshot":
                global::SuperMetroid.Core.Samus.Projectiles.PowerBombRenderSnapshot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileMotion":
                global::SuperMetroid.Core.Samus.Projectiles.ProjectileMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailSelection":
                global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailSelection.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileDamage":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDamage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectilePlayback":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectilePlayback.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegmentBeat":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSegmentBeat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Saves.SuperMetroidSaveSnapshot":
                global::SuperMetroid.Core.Saves.SuperMetroidSaveSnapshot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.MaridiaRoomStateDefinitions":
                global::SuperMetroid.Core.World.RoomStates.MaridiaRoomStateDefinitions.__StateRegister(__registry);
                return true;
            // This is the last type case in this group. Every case after it names an enum and
            // takes the Enum<T> path instead of calling a method on the type.
            case "SuperMetroid.Core.World.AcceptedFrameBoundary":
                global::SuperMetroid.Core.World.AcceptedFrameBoundary.__StateRegister(__registry);
                return true;
            // Enums go through the registry's generic Enum<T> rather than a __StateRegister call,
            // because a C# enum cannot declare methods of its own. The text given as the
            // StateGraphName is identical to the case label, so the name handed to the registry is
            // the same string that selected the case.
            case "SuperMetroid.Core.Audio.LowHealthModeEffect":
                // Renaming or moving an enum means editing three places together: the case label,
                // the type argument and the StateGraphName text. The global:: type reference stops
                // the build if the type no longer exists, but the two strings are not checked
                // against the type. A stale label would then quietly send the new name to default.
                __registry.Enum<global::SuperMetroid.Core.Audio.LowHealthModeEffect>(
                    new StateGraphName("SuperMetroid.Core.Audio.LowHealthModeEffect"));
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueKind":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueKind>(
                    new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyCueKind"));
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCueKind":
                __registry.Enum<global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCueKind>(
                    new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCueKind"));
                return true;
            case "SuperMetroid.Core.Enemies.BossShadingLayer":
                __registry.Enum<global::SuperMetroid.Core.Enemies.BossShadingLayer>(
                    new StateGraphName("SuperMetroid.Core.Enemies.BossShadingLayer"));
                return true;
            case "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropSegment"));
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteMember":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteMember>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteMember"));
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingShootingStarLook":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingShootingStarLook>(
                    new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingShootingStarLook"));
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroRinkaCue":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroRinkaCue>(
                    new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroRinkaCue"));
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.TorizoBellyGlow":
                __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.TorizoBellyGlow>(
                    new StateGraphName("SuperMetroid.Core.Fx.ColourEffects.TorizoBellyGlow"));
                return true;
            case "SuperMetroid.Core.Hud.HudIconShade":
                __registry.Enum<global::SuperMetroid.Core.Hud.HudIconShade>(
                    new StateGraphName("SuperMetroid.Core.Hud.HudIconShade"));
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileSegment":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileSegment>(
                    new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileSegment"));
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DoorOpeningPersistence":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.DoorOpeningPersistence>(
                    new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DoorOpeningPersistence"));
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseId":
                __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusPoseId>(
                    new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"));
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusComboKind":
                __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusComboKind>(
                    new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusComboKind"));
                return true;
            // Reached for any name not listed above, null included. The registry is left
            // untouched, and false tells the caller that this group does not handle the name.
            default:
                return false;
        }
    }

    /// <summary>
    /// Handles the second group with the same contract as DeclaredIn89: an exact full-name match,
    /// registration through __StateRegister or Enum&lt;T&gt;, true when handled and false
    /// otherwise. It differs only in which names it lists, and in having a case that performs two
    /// registrations.
    /// </summary>
    private static bool DeclaredIn90(string name, IStateGraphRegistry __registry)
    {
        // Matching is the same ordinal, case-sensitive string comparison as in DeclaredIn89. For
        // example, "SuperMetroid.Core.Assets.PictureColours" is listed only in the other group, so
        // here it reaches default and returns false, while "SuperMetroid.Core.Assets.SpriteSheet"
        // matches below.
        switch (name)
        {
            // Type cases follow the same pattern as in the first group: forward the registry to
            // the type's static __StateRegister, then report true once that call has returned.
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorAnimations":
                global::SuperMetroid.Core.Areas.Ceres.CeresDoorAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorRumbleGeometryDefinitions":
                global::SuperMetroid.Core.Areas.Ceres.CeresDoorRumbleGeometryDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.SpriteSheet":
                global::SuperMetroid.Core.Assets.SpriteSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireFight":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireFight.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidNailContour":
                global::SuperMetroid.Core.Bosses.Kraid.KraidNailContour.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneStepResult":
                global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneStepResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBabyMetroidDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBabyMetroidDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaBehavior":
                global::SuperMetroid.Core.Bosses.MotherBrain.RinkaBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnPointDefinition":
                global::SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnPointDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleySteeredTailAction":
                global::SuperMetroid.Core.Bosses.Ridley.RidleySteeredTailAction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnHealthBands":
                global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnHealthBands.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkLinkDefinition":
                global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnStalkLinkDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.CrocomireLastShotGradient":
                global::SuperMetroid.Core.Compatibility.CrocomireLastShotGradient.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.DraygonRegrabSpiralLift":
                global::SuperMetroid.Core.Compatibility.DraygonRegrabSpiralLift.__StateRegister(__registry);
                return true;
            // In both methods, this is the only case that makes two registrations for one name.
            // ThawedFreezeLeftover's own __StateRegister runs first, and its nested Hold enum is
            // registered after it. If the first call throws, Hold is never registered, because the
            // second call is not reached.
            case "SuperMetroid.Core.Compatibility.ThawedFreezeLeftover":
                global::SuperMetroid.Core.Compatibility.ThawedFreezeLeftover.__StateRegister(__registry);
                // The enum's name puts '+' between the outer and the nested type, which is the
                // form .NET's Type.FullName uses for a nested type, rather than a dot. Hold has no
                // case label of its own. So passing
                // "SuperMetroid.Core.Compatibility.ThawedFreezeLeftover+Hold" to this method
                // returns false; Hold is registered only when its outer type's name is requested.
                __registry.Enum<global::SuperMetroid.Core.Compatibility.ThawedFreezeLeftover.Hold>(
                    new StateGraphName("SuperMetroid.Core.Compatibility.ThawedFreezeLeftover+Hold"));
                // The single true covers both registrations. A caller cannot tell from the result
                // that a nested enum was added as well.
                return true;
            case "SuperMetroid.Core.Enemies.Bull.BullAnimations":
                global::SuperMetroid.Core.Enemies.Bull.BullAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue":
                global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperBehaviorDependencies":
                global::SuperMetroid.Core.Enemies.Corpses.DeadSidehopperBehaviorDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadTorizoEnemyState":
                global::SuperMetroid.Core.Enemies.Corpses.DeadTorizoEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiCue":
                global::SuperMetroid.Core.Enemies.Hibashi.HibashiCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAngleClamp":
                global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAngleClamp.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.SingleMotionProjectileBehavior":
                global::SuperMetroid.Core.Enemies.Projectiles.SingleMotionProjectileBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Escape.EscapeTimeReadout":
                global::SuperMetroid.Core.Escape.EscapeTimeReadout.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Escape.EscapeTypewriterStep":
                global::SuperMetroid.Core.Escape.EscapeTypewriterStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingCastOrderDefinitions":
                global::SuperMetroid.Core.Frontend.Ending.EndingCastOrderDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingLogoDefinitions":
                global::SuperMetroid.Core.Frontend.Ending.EndingLogoDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainCollision":
                global::SuperMetroid.Core.Frontend.Intro.IntroMotherBrainCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroScientistCutsceneState":
                global::SuperMetroid.Core.Frontend.Intro.IntroScientistCutsceneState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseEquipmentRules":
                global::SuperMetroid.Core.Frontend.Pause.PauseEquipmentRules.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.GameplayMessageDefinition":
                global::SuperMetroid.Core.Hud.GameplayMessageDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Artwork.CollectibleLookKeys":
                global::SuperMetroid.Core.Rooms.Artwork.CollectibleLookKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.CeresDoorDefinitions":
                global::SuperMetroid.Core.Rooms.Doors.CeresDoorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.AreaBlockReadings":
                global::SuperMetroid.Core.Rooms.LevelData.AreaBlockReadings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.RoomCameraFloor":
                global::SuperMetroid.Core.Rooms.Scrolling.RoomCameraFloor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.DoorTransitionStage":
                global::SuperMetroid.Core.Runtime.DoorTransitionStage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges":
                global::SuperMetroid.Core.Samus.Abilities.SuitPickupBeamEdges.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusAtmosphericAnimationDefinitions":
                global::SuperMetroid.Core.Samus.Drawing.SamusAtmosphericAnimationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.RoomBlocks":
                global::SuperMetroid.Core.Spatial.RoomBlocks.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.EnemyDrawListDependencies":
                global::SuperMetroid.Core.World.EnemyDrawListDependencies.__StateRegister(__registry);
                return true;
            // Enum cases for this group start here. As in DeclaredIn89, each one passes its own
            // full name as the StateGraphName, so the name handed to the registry matches the
            // string that selected it.
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaAction":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.RinkaAction>(
                    new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaAction"));
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathStage":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathStage>(
                    new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathStage"));
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameSegment":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameSegment>(
                    new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameSegment"));
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterWings":
                __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWings>(
                    new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterWings"));
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowPlace":
                __registry.Enum<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowPlace>(
                    new StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowPlace"));
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusBallRebound":
                __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusBallRebound>(
                    new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusBallRebound"));
                return true;
            case "SuperMetroid.Core.World.TourianStatueDescentPhase":
                __registry.Enum<global::SuperMetroid.Core.World.TourianStatueDescentPhase>(
                    new StateGraphName("SuperMetroid.Core.World.TourianStatueDescentPhase"));
                return true;
            // Any name not in this group, null included, ends here with false and leaves the
            // registry as it was.
            default:
                return false;
        }
    }
}
