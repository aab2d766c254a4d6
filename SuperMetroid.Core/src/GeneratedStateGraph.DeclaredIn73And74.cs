/*
 * Finds the registration that matches a namespace-qualified type name and runs it against an
 * IStateGraphRegistry. The work is split between two private methods of the partial
 * GeneratedStateGraph class, and each method covers its own set of names. Most names are handled
 * by handing the registry to the type's own static __StateRegister. Enum types are instead
 * registered directly through the registry's generic Enum method, under a StateGraphName built
 * from the same string. A method returns true once it has made the registration for a name it
 * lists, and false otherwise. Neither method keeps any state between calls, so every effect goes
 * through the registry passed in.
 */
#nullable enable
#pragma warning disable CS0162
#pragma warning disable CS1591

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Looks up one name among the 53 listed here: 39 types that register themselves and 14 enums.
    /// The key must be written exactly as in a case label, fully qualified and without the global::
    /// prefix that the calls use. For example, "SuperMetroid.Core.Enemies.Kago.KagoBehavior" calls
    /// KagoBehavior.__StateRegister(__registry) and returns true. "KagoBehavior" alone, or any
    /// spelling with different letter case, reaches default and returns false. No label here also
    /// appears in DeclaredIn74, so for a given name at most one of the two methods returns true.
    /// </summary>
    private static bool DeclaredIn73(string name, IStateGraphRegistry __registry)
    {
        // A switch on a string uses ordinal, case-sensitive equality. A null name matches no
        // label, so null falls to default and returns false instead of throwing here. The compiler
        // rejects duplicate case labels, so each name leads to exactly one branch, and the order
        // of the cases does not affect which branch is taken.
        switch (name)
        {
            // From here through the SaveJsonContext case, the branch only forwards __registry to
            // the type's static __StateRegister and reports success. What that call adds to the
            // registry, and whether it pulls in other types, is decided inside __StateRegister,
            // not in this switch.
            case "SuperMetroid.Core.Audio.AreaThemeDefinitions":
                // The global:: qualifier resolves the type from the root namespace, so a nested
                // namespace or type that happens to be called SuperMetroid cannot capture the
                // name. If __StateRegister throws, the exception leaves this method and the return
                // true below is never reached.
                global::SuperMetroid.Core.Audio.AreaThemeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireSpikeWallPieceState":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireSpikeWallPieceState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonMovement":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonMovement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembranePulse":
                global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembranePulse.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombState":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJoint":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJoint.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyEyeFadeDefinitions":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyEyeFadeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.GoldenTorizoEggState":
                global::SuperMetroid.Core.Bosses.Torizo.GoldenTorizoEggState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoAnimations":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoStridePaces":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoStridePaces.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ReleasedEchoStartsAtReplacedShot":
                global::SuperMetroid.Core.Compatibility.ReleasedEchoStartsAtReplacedShot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.CrawlerStartSettings":
                global::SuperMetroid.Core.Enemies.Crawlers.CrawlerStartSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonSpawnSettings":
                global::SuperMetroid.Core.Enemies.Dragon.DragonSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Elevator.ElevatorBehavior":
                global::SuperMetroid.Core.Enemies.Elevator.ElevatorBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirArmsState":
                global::SuperMetroid.Core.Enemies.Evir.EvirArmsState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kago.KagoBehavior":
                global::SuperMetroid.Core.Enemies.Kago.KagoBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleEntity":
                global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleEntity":
                global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypBehavior":
                global::SuperMetroid.Core.Enemies.Polyp.PolypBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresRevealActorPlacements":
                global::SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresRevealActorPlacements.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingPostShotDefinitions":
                global::SuperMetroid.Core.Frontend.Ending.EndingPostShotDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.ShownFileSelectPage":
                global::SuperMetroid.Core.Frontend.FileSelect.ShownFileSelectPage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationLine":
                global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationLine.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.CinematicPoseActors":
                global::SuperMetroid.Core.Frontend.Intro.CinematicPoseActors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseFadeTiming":
                global::SuperMetroid.Core.Frontend.Pause.PauseFadeTiming.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.SamusBeamFlagsKeys":
                global::SuperMetroid.Core.Progression.SamusBeamFlagsKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.OverlayBlendLayer":
                global::SuperMetroid.Core.Rendering.OverlayBlendLayer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Artwork.AppearancePictureNames":
                global::SuperMetroid.Core.Rooms.Artwork.AppearancePictureNames.__StateRegister(__registry);
                return true;
            // Nothing in this method records which names were already handled. Calling it twice
            // with this name, or with any other listed name, runs the registration twice, and
            // whether that is harmless depends on the registry and on __StateRegister.
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileRequest":
                global::SuperMetroid.Core.Rooms.Doors.EyeDoorProjectileRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationReward":
                global::SuperMetroid.Core.Rooms.RoomObjects.StationReward.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusXrayDisplaySnapshot":
                global::SuperMetroid.Core.Samus.Abilities.SamusXrayDisplaySnapshot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseIdKeys":
                global::SuperMetroid.Core.Samus.Poses.SamusPoseIdKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseTransitionLookup":
                global::SuperMetroid.Core.Samus.Poses.SamusPoseTransitionLookup.__StateRegister(__registry);
                return true;
            // Neighbouring types in the same namespace are still separate lookups. Matching
            // BeamFiringResult runs only its own __StateRegister; nothing in this switch registers
            // the projectile types listed next to it.
            case "SuperMetroid.Core.Samus.Projectiles.BeamFiringResult":
                global::SuperMetroid.Core.Samus.Projectiles.BeamFiringResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTimingDefinitions":
                global::SuperMetroid.Core.Samus.Projectiles.ProjectileTimingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusPowerBombFuse":
                global::SuperMetroid.Core.Samus.Projectiles.SamusPowerBombFuse.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileSystem":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileSystem.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SpecialAttackParticle":
                global::SuperMetroid.Core.Samus.Projectiles.SpecialAttackParticle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Saves.SaveJsonContext":
                global::SuperMetroid.Core.Saves.SaveJsonContext.__StateRegister(__registry);
                return true;
            // From this case down to default, this method does the registration itself instead of
            // calling into the type. It calls the registry's generic Enum, with the enum as the
            // type argument and a StateGraphName made from the very string that matched. The
            // registered name therefore equals the lookup key. If one of these types is renamed,
            // both the case label and the StateGraphName literal must change together; otherwise a
            // lookup by the new name falls to default.
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSamusRainbowPhase":
                // The second argument is false in every Enum call in both methods; its meaning is
                // defined by the registry and is not visible here. Any value Enum returns is
                // discarded, and the branch reports true once the call completes.
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSamusRainbowPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidSamusRainbowPhase"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBabySegment":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBabySegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBabySegment"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaCueKind":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.RinkaCueKind>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.RinkaCueKind"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoPhase":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Torizo.TorizoPhase>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoPhase"), false);
                return true;
            // Traced example: "SuperMetroid.Core.Enemies.Artwork.EnemyFrameId" matches here and
            // becomes Enum<EnemyFrameId> with a StateGraphName holding that same string and false
            // as the second argument. The method then returns true.
            case "SuperMetroid.Core.Enemies.Artwork.EnemyFrameId":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacAction":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Cacatac.CacatacAction>(new StateGraphName("SuperMetroid.Core.Enemies.Cacatac.CacatacAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Elevator.ElevatorArming":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Elevator.ElevatorArming>(new StateGraphName("SuperMetroid.Core.Enemies.Elevator.ElevatorArming"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Platforms.PlatformVerticalMovement":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Platforms.PlatformVerticalMovement>(new StateGraphName("SuperMetroid.Core.Enemies.Platforms.PlatformVerticalMovement"), false);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActorRole":
                __registry.Enum<global::SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActorRole>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.CeresRearViewActorRole"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapScrollDirection":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Map.MapScrollDirection>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapScrollDirection"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.MapIndicatorCue":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Pause.MapIndicatorCue>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.MapIndicatorCue"), false);
                return true;
            case "SuperMetroid.Core.Progression.SamusBeamCombination":
                __registry.Enum<global::SuperMetroid.Core.Progression.SamusBeamCombination>(new StateGraphName("SuperMetroid.Core.Progression.SamusBeamCombination"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileCueKind":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileCueKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileCueKind"), false);
                return true;
            case "SuperMetroid.Core.Samus.Movement.DryRoomFx":
                __registry.Enum<global::SuperMetroid.Core.Samus.Movement.DryRoomFx>(new StateGraphName("SuperMetroid.Core.Samus.Movement.DryRoomFx"), false);
                return true;
            // Every name not listed above ends here, including every name that only DeclaredIn74
            // knows, such as "SuperMetroid.Core.Fx.RoomFxType". This branch returns false without
            // calling anything on the registry.
            default:
                return false;
        }
    }

    /// <summary>
    /// Applies the same pattern to a disjoint set of 51 names: 41 types that register themselves
    /// and 10 enums registered through Enum. For example, "SuperMetroid.Core.Fx.RoomFxType" misses
    /// every case in DeclaredIn73 and returns false there. Here it matches, registers RoomFxType as
    /// an enum under that same name, and returns true.
    /// </summary>
    private static bool DeclaredIn74(string name, IStateGraphRegistry __registry)
    {
        // Matching follows the same rules as in DeclaredIn73: exact ordinal comparison, null going
        // to default, and one branch per name whatever the order of the cases.
        switch (name)
        {
            // Each self-registering branch here makes a single call to the named type's
            // __StateRegister. The one exception is the SaveChoiceInputCadence case, which makes
            // two registrations.
            case "SuperMetroid.Core.Areas.Ceres.CeresRidleyRoomDoorEntity":
                global::SuperMetroid.Core.Areas.Ceres.CeresRidleyRoomDoorEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianAccessObjectDefinitions":
                global::SuperMetroid.Core.Areas.Tourian.TourianAccessObjectDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonSwoopDefinitions":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonSwoopDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidArmCollision":
                global::SuperMetroid.Core.Bosses.Kraid.KraidArmCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidBehavior":
                global::SuperMetroid.Core.Bosses.Kraid.KraidBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidBodyContour":
                global::SuperMetroid.Core.Bosses.Kraid.KraidBodyContour.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneState":
                global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathObjectDrawDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFakeDeathObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyInertiaDefinitions":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyInertiaDefinitions.__StateRegister(__registry);
                return true;
            // This is the only case in either method that performs two registrations for one name:
            // first the type's own __StateRegister, then its nested Update enum through Enum.
            case "SuperMetroid.Core.Compatibility.SaveChoiceInputCadence":
                global::SuperMetroid.Core.Compatibility.SaveChoiceInputCadence.__StateRegister(__registry);
                // The nested enum is registered under a name with a plus sign between the outer
                // and nested type, the form Type.FullName uses, while the generic argument uses a
                // dot. No case label holds that plus-sign name, so passing
                // "SuperMetroid.Core.Compatibility.SaveChoiceInputCadence+Update" to either method
                // returns false. Update is registered only as a side effect of looking up its
                // outer type. The two calls run in order, so if __StateRegister throws, Update is
                // not registered.
                __registry.Enum<global::SuperMetroid.Core.Compatibility.SaveChoiceInputCadence.Update>(new StateGraphName("SuperMetroid.Core.Compatibility.SaveChoiceInputCadence+Update"), false);
                return true;
            case "SuperMetroid.Core.Compatibility.SpeedAlongAngle":
                global::SuperMetroid.Core.Compatibility.SpeedAlongAngle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraMotionDefinitions":
                global::SuperMetroid.Core.Enemies.Animals.DachoraMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraStance":
                global::SuperMetroid.Core.Enemies.Animals.DachoraStance.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoCarry":
                global::SuperMetroid.Core.Enemies.Chozo.ChozoCarry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Metroids.MochtroidEnemyState":
                global::SuperMetroid.Core.Enemies.Metroids.MochtroidEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Ripper.RipperEnemyState":
                global::SuperMetroid.Core.Enemies.Ripper.RipperEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.PirateLaserState":
                global::SuperMetroid.Core.Enemies.SpacePirates.PirateLaserState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.SpacePirateMotionDefinitions":
                global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileAnimations":
                global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateEntity":
                global::SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sparks.SparkTimingDefinitions":
                global::SuperMetroid.Core.Enemies.Sparks.SparkTimingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WreckedShip.Artwork.WreckedShipGhostShades":
                global::SuperMetroid.Core.Enemies.WreckedShip.Artwork.WreckedShipGhostShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyWaitDefinitions":
                global::SuperMetroid.Core.Enemies.EnemyWaitDefinitions.__StateRegister(__registry);
                return true;
            // As with every branch, matching RoomEnemyPopulationDefinition registers only what its
            // __StateRegister adds. A room's enemies or rooms in general are covered here only if
            // that call brings them in.
            case "SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition":
                global::SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingFlyaway":
                global::SuperMetroid.Core.Frontend.Ending.EndingFlyaway.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.CinematicSpritePoseKeys":
                global::SuperMetroid.Core.Frontend.Intro.CinematicSpritePoseKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroEyeAnimationDefinitions":
                global::SuperMetroid.Core.Frontend.Intro.IntroEyeAnimationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroNarrationAnimations":
                global::SuperMetroid.Core.Frontend.Intro.IntroNarrationAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapScrollStep":
                global::SuperMetroid.Core.Frontend.Map.MapScrollStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleFloorSceneDefinition":
                global::SuperMetroid.Core.Frontend.Title.TitleFloorSceneDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.GradientBlendKeys":
                global::SuperMetroid.Core.Rendering.GradientBlendKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalObjectDrawDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.EscapeAnimalObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationActivationEvent":
                global::SuperMetroid.Core.Rooms.RoomObjects.StationActivationEvent.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomDefinitions":
                global::SuperMetroid.Core.Rooms.RoomDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.OrdinaryDoorTransition":
                global::SuperMetroid.Core.Runtime.OrdinaryDoorTransition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayRevealDefinition":
                global::SuperMetroid.Core.Samus.Abilities.XrayRevealDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusNoTransitionSetup":
                global::SuperMetroid.Core.Samus.Poses.SamusNoTransitionSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.MissileFlight":
                global::SuperMetroid.Core.Samus.Projectiles.MissileFlight.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase":
                global::SuperMetroid.Core.Samus.Projectiles.SamusBombJumpPhase.__StateRegister(__registry);
                return true;
            // The two World types are dispatched like the rest. When they are registered relative
            // to other types depends only on the order in which callers pass names, since this
            // switch imposes no ordering.
            case "SuperMetroid.Core.World.RoomObjectFramePhaseDependencies":
                global::SuperMetroid.Core.World.RoomObjectFramePhaseDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RuntimeArtworkDependencies":
                global::SuperMetroid.Core.World.RuntimeArtworkDependencies.__StateRegister(__registry);
                return true;
            // The enum branches of this method follow the pattern in DeclaredIn73. The generic
            // argument and the StateGraphName literal name the same type, so the registered name
            // equals the lookup key. Each branch returns true after the single Enum call.
            case "SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireMeltingIllustration":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireMeltingIllustration>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireMeltingIllustration"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibility":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibility>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyVisibility"), false);
                return true;
            case "SuperMetroid.Core.Enemies.MaridiaSnails.OumCueKind":
                __registry.Enum<global::SuperMetroid.Core.Enemies.MaridiaSnails.OumCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.MaridiaSnails.OumCueKind"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Shutters.VerticalShutterAction":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Shutters.VerticalShutterAction>(new StateGraphName("SuperMetroid.Core.Enemies.Shutters.VerticalShutterAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility":
                __registry.Enum<global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility>(new StateGraphName("SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostFlickerVisibility"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroSamusDisplay":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroSamusDisplay>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroSamusDisplay"), false);
                return true;
            // This is the case reached by the RoomFxType example: the string that matched is
            // passed unchanged into StateGraphName.
            case "SuperMetroid.Core.Fx.RoomFxType":
                __registry.Enum<global::SuperMetroid.Core.Fx.RoomFxType>(new StateGraphName("SuperMetroid.Core.Fx.RoomFxType"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateMovement":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateMovement>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateMovement"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileSegment":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.NoobTubeProjectileSegment"), false);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.SamusHurtColorVariant":
                __registry.Enum<global::SuperMetroid.Core.Samus.Artwork.SamusHurtColorVariant>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusHurtColorVariant"), false);
                return true;
            // Every name not handled above ends here, including the plus-sign Update name that the
            // SaveChoiceInputCadence branch registers. This branch returns false without calling
            // the registry.
            default:
                return false;
        }
    }
}
