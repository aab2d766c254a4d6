/*
 * Registers one named type with an IStateGraphRegistry, with the lookup split across two methods
 * that hold different sets of names. Each method switches on the exact, fully qualified type name.
 * On a match, a class or struct registers itself through its own static __StateRegister, while an
 * enum is registered through the registry's generic Enum method, and the method returns true. A
 * name the method does not hold falls to default and returns false without touching the registry,
 * so false only means this method does not know the name. Neither method keeps state of its own:
 * every effect lands in the registry passed in.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Looks up the first set of names. It returns true only after the matching registration call
    /// has finished. For example, "SuperMetroid.Core.Rooms.Doors.GreyDoorClosing" registers that
    /// enum and returns true, while the short form "GreyDoorClosing" matches no label and returns
    /// false.
    /// </summary>
    private static bool DeclaredIn0(string name, IStateGraphRegistry __registry)
    {
        // A switch on a string compares whole strings, case-sensitively and ordinally, so only the
        // exact full name matches. A null name matches no constant label and goes to default,
        // returning false. Case labels must be unique within a switch, so no name can be handled
        // twice here, and the order of the cases does not change which one is taken.
        switch (name)
        {
            // Every non-enum case has the same two-step shape: call the type's static
            // __StateRegister with the same registry, then return true. All registrations
            // therefore accumulate in the one registry object the caller owns.
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamEntity":
                // The global:: prefix resolves the name from the root namespace. Inside
                // SuperMetroid.Core, a nested namespace or type called SuperMetroid would
                // otherwise shadow the outer one. Touching a static member also runs the type's
                // static initializer first if it has not run yet.
                global::SuperMetroid.Core.Areas.Ceres.CeresSteamEntity.__StateRegister(__registry);
                // True is reached only when the call above returns normally. If __StateRegister
                // throws, the exception leaves this method, no value is returned, and whatever the
                // call had already written to the registry stays there.
                return true;
            case "SuperMetroid.Core.Assets.LayeredPicture":
                global::SuperMetroid.Core.Assets.LayeredPicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonFacingPoses":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonFacingPoses.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidCombat":
                global::SuperMetroid.Core.Bosses.Kraid.KraidCombat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDraws":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathExplosions":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathExplosions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonEyeEntity":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonEyeEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.BombTorizoHandObject":
                global::SuperMetroid.Core.Bosses.Torizo.BombTorizoHandObject.__StateRegister(__registry);
                return true;
            // The case label text and the type named in the call must describe the same type. A
            // label edited without the call, or the other way round, would register a different
            // type under this name or leave the name unhandled.
            case "SuperMetroid.Core.Compatibility.RandomChance":
                global::SuperMetroid.Core.Compatibility.RandomChance.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.BossBodies.DissolvingPixel":
                global::SuperMetroid.Core.Enemies.BossBodies.DissolvingPixel.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Drawing.EnemyDrawPhaseDefinitions":
                global::SuperMetroid.Core.Enemies.Drawing.EnemyDrawPhaseDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Flies.FliesEntity":
                global::SuperMetroid.Core.Enemies.Flies.FliesEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiEntity":
                global::SuperMetroid.Core.Enemies.Hibashi.HibashiEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sbug.SbugMovement":
                global::SuperMetroid.Core.Enemies.Sbug.SbugMovement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep":
                global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawBehavior":
                global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelIdKeys":
                global::SuperMetroid.Core.Frontend.Pause.Artwork.PauseEquipmentLabelIdKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.XrayRevealBackground":
                global::SuperMetroid.Core.Gameplay.XrayRevealBackground.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectLevelWrites":
                global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectLevelWrites.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SaveCompleted":
                global::SuperMetroid.Core.Rooms.RoomObjects.SaveCompleted.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeStageDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeStageDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusBreathBubbleDefinitions":
                global::SuperMetroid.Core.Samus.Movement.SamusBreathBubbleDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusKnockbackMovement":
                global::SuperMetroid.Core.Samus.Movement.SamusKnockbackMovement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.VerticalTerrainProbe":
                global::SuperMetroid.Core.Samus.Movement.VerticalTerrainProbe.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileEnemyImpacts":
                global::SuperMetroid.Core.Samus.Projectiles.ProjectileEnemyImpacts.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.EnemyRoomEffectSite":
                global::SuperMetroid.Core.World.EnemyRoomEffectSite.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomTransitionCarryOver":
                global::SuperMetroid.Core.World.RoomTransitionCarryOver.__StateRegister(__registry);
                return true;
            // Enum types get no __StateRegister call of their own here. Instead the registry's
            // generic Enum method receives the enum type as its type argument, a StateGraphName,
            // and false.
            case "SuperMetroid.Core.Bosses.Ridley.CeresEscapeStage":
                // The StateGraphName is built from a verbatim literal that repeats the case label
                // character for character. Renaming the enum means updating the label, the type
                // argument and this literal together, or the name recorded by the registry will
                // drift from the name that selects the case.
                __registry.Enum<global::SuperMetroid.Core.Bosses.Ridley.CeresEscapeStage>(new StateGraphName(@"SuperMetroid.Core.Bosses.Ridley.CeresEscapeStage"), false);
                // Enum cases report success exactly like class cases, so a caller cannot tell from
                // the return value which kind of registration took place.
                return true;
            case "SuperMetroid.Core.Enemies.Boyon.BoyonCueKind":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Boyon.BoyonCueKind>(new StateGraphName(@"SuperMetroid.Core.Enemies.Boyon.BoyonCueKind"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Fireflea.FirefleaSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Fireflea.FirefleaSegment>(new StateGraphName(@"SuperMetroid.Core.Enemies.Fireflea.FirefleaSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterWingMovement":
                __registry.Enum<global::SuperMetroid.Core.Enemies.KiHunters.KiHunterWingMovement>(new StateGraphName(@"SuperMetroid.Core.Enemies.KiHunters.KiHunterWingMovement"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleSequenceOutcome":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Title.TitleSequenceOutcome>(new StateGraphName(@"SuperMetroid.Core.Frontend.Title.TitleSequenceOutcome"), false);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.GreyDoorClosing":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Doors.GreyDoorClosing>(new StateGraphName(@"SuperMetroid.Core.Rooms.Doors.GreyDoorClosing"), false);
                return true;
            // The enum cases in both methods pass the same false value as the second argument. A
            // new enum entry can follow this shape, with the same literal written twice.
            case "SuperMetroid.Core.Rooms.LevelData.SquareSlopeShape":
                __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.SquareSlopeShape>(new StateGraphName(@"SuperMetroid.Core.Rooms.LevelData.SquareSlopeShape"), false);
                return true;
            // Default is the only path that returns false, and it makes no registry call. Names
            // such as those handled only by DeclaredIn1, empty strings and misspelled names all
            // land here.
            default: return false;
        }
    }

    /// <summary>
    /// Looks up the second set of names with the same shape and the same return contract as
    /// DeclaredIn0. None of the names in DeclaredIn0 appear among its labels. For example,
    /// "SuperMetroid.Core.Spatial.TowardDirection" returns true here but false from DeclaredIn0,
    /// and a name from DeclaredIn0 returns false here.
    /// </summary>
    private static bool DeclaredIn1(string name, IStateGraphRegistry __registry)
    {
        // This switch follows the same exact-match, null-to-default rules as the one in
        // DeclaredIn0. Keeping a name in only one of the two methods means a lookup over both
        // registers it at most once.
        switch (name)
        {
            // Like the first method, the cases here call each type's own __StateRegister before
            // returning true. All enum cases sit after the non-enum ones, a grouping that matters
            // only for reading, not for matching.
            case "SuperMetroid.Core.Areas.Tourian.EscapeAcidRiseObject":
                global::SuperMetroid.Core.Areas.Tourian.EscapeAcidRiseObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueBlockAnimations":
                global::SuperMetroid.Core.Areas.Tourian.TourianStatueBlockAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.SoundEffectClipPolicy":
                global::SuperMetroid.Core.Audio.SoundEffectClipPolicy.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonBurialEvirDefinitions":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonBurialEvirDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonIntroDancer":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonIntroDancer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainContacts":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainContacts.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEarthquakeLength":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEarthquakeLength.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRandomSample":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRandomSample.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyEntity":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresGetawayChamberWallDefinitions":
                global::SuperMetroid.Core.Bosses.Ridley.CeresGetawayChamberWallDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyBreakupSource":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyBreakupSource.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyCadenceDefinitions":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyCadenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoSide":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoSide.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueBehavior":
                global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitAnimation":
                global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterBodyEntity":
                global::SuperMetroid.Core.Enemies.KiHunters.KiHunterBodyEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleAnimations":
                global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweepDefinition":
                global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweepDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sbug.SbugDefinitions":
                global::SuperMetroid.Core.Enemies.Sbug.SbugDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState":
                global::SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotCue":
                global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardKickDefinitions":
                global::SuperMetroid.Core.Enemies.Yard.YardKickDefinitions.__StateRegister(__registry);
                return true;
            // This type sits directly in the Enemies namespace rather than in a sub-namespace, but
            // its place in the list has no effect on lookup. A switch on string constants picks
            // the label equal to the input wherever it appears.
            case "SuperMetroid.Core.Enemies.EnemyAnimationClock":
                global::SuperMetroid.Core.Enemies.EnemyAnimationClock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners":
                global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingColourOwners.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapFramingDefinitions":
                global::SuperMetroid.Core.Frontend.Map.MapFramingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.ShownEquipmentPage":
                global::SuperMetroid.Core.Frontend.Pause.ShownEquipmentPage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectCue":
                global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomCollisionBlock":
                global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionBlock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypes":
                global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SpikeReactions":
                global::SuperMetroid.Core.Rooms.LevelData.SpikeReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DoorLock":
                global::SuperMetroid.Core.Rooms.RoomObjects.DoorLock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileRequest":
                global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusArmCannonState":
                global::SuperMetroid.Core.Samus.Drawing.SamusArmCannonState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusAerialMovement":
                global::SuperMetroid.Core.Samus.Movement.SamusAerialMovement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusGroundedMovement":
                global::SuperMetroid.Core.Samus.Movement.SamusGroundedMovement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusRunningCadences":
                global::SuperMetroid.Core.Samus.Movement.SamusRunningCadences.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseInputs":
                global::SuperMetroid.Core.Samus.Poses.SamusPoseInputs.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileButtonInput":
                global::SuperMetroid.Core.Samus.Projectiles.ProjectileButtonInput.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ShotRefusedWhenRun":
                global::SuperMetroid.Core.Samus.Projectiles.ShotRefusedWhenRun.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.TowardDirection":
                global::SuperMetroid.Core.Spatial.TowardDirection.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.RoomStateCondition":
                global::SuperMetroid.Core.World.RoomStates.RoomStateCondition.__StateRegister(__registry);
                return true;
            // As with every case above, a failing __StateRegister leaves this method through the
            // exception instead of returning true.
            case "SuperMetroid.Core.World.EnemyRoomMainHooks":
                global::SuperMetroid.Core.World.EnemyRoomMainHooks.__StateRegister(__registry);
                return true;
            // From here down, the cases register enums through Enum, following the same pattern as
            // in DeclaredIn0: the type argument, the repeated name literal and false.
            case "SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleSegment":
                // The literal must match the case label exactly. This literal is the name the
                // registry receives, while the label is only what selects the case.
                __registry.Enum<global::SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleSegment>(new StateGraphName(@"SuperMetroid.Core.Enemies.Skree.SkreeMetareeParticleSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.SlopeSurface":
                __registry.Enum<global::SuperMetroid.Core.Enemies.SlopeSurface>(new StateGraphName(@"SuperMetroid.Core.Enemies.SlopeSurface"), false);
                return true;
            case "SuperMetroid.Core.Progression.StoryEvent":
                __registry.Enum<global::SuperMetroid.Core.Progression.StoryEvent>(new StateGraphName(@"SuperMetroid.Core.Progression.StoryEvent"), false);
                return true;
            case "SuperMetroid.Core.Rendering.SpriteBlend":
                __registry.Enum<global::SuperMetroid.Core.Rendering.SpriteBlend>(new StateGraphName(@"SuperMetroid.Core.Rendering.SpriteBlend"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubePhase":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubePhase>(new StateGraphName(@"SuperMetroid.Core.Rooms.RoomObjects.NoobTubePhase"), false);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEchoRelease":
                __registry.Enum<global::SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEchoRelease>(new StateGraphName(@"SuperMetroid.Core.Samus.Abilities.ShinesparkCrashEchoRelease"), false);
                return true;
            // This is the last enum case. A new enum added to this method belongs above default,
            // with its label, type argument and literal all spelling the same full name.
            case "SuperMetroid.Core.Samus.Movement.SamusVerticalCollisionResult":
                __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusVerticalCollisionResult>(new StateGraphName(@"SuperMetroid.Core.Samus.Movement.SamusVerticalCollisionResult"), false);
                return true;
            // As in DeclaredIn0, an unmatched name returns false and leaves the registry
            // unchanged, so calling this method with a name it does not hold has no side effect.
            default: return false;
        }
    }
}
