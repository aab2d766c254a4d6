/*
 * Maps a fully qualified type name to the call that registers that type with an
 * IStateGraphRegistry, split across two private lookup methods of the partial GeneratedStateGraph
 * class. Each method matches the name exactly against its own fixed set of case labels. On a hit
 * it performs one registration and returns true; any other name, including null, returns false
 * with the registry untouched. Non-enum types register themselves through their own static
 * __StateRegister method. Enums are registered directly through the registry's generic Enum call,
 * with a StateGraphName built from the same text as the label. Neither method keeps state of its
 * own between calls.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true only when name equals one of the labels below, after the matching registration
    /// has run, and uses the registry argument only on such a hit. Names listed under DeclaredIn95
    /// are not recognised here. For example, "SuperMetroid.Core.Input.ControllerButton" misses
    /// every label in this switch, so this method returns false and registers nothing.
    /// </summary>
    private static bool DeclaredIn94(
        string name,
        IStateGraphRegistry __registry)
    {
        // A C# switch on a string compares by ordinal equality, so the caller must pass the full
        // dotted namespace and type name with exactly the spelling and letter case of the label. A
        // null name matches no label and reaches the default branch instead of throwing.
        switch (name)
        {
            // Each non-enum case hands the registry to the named type's own static __StateRegister
            // method, so what gets registered for that type is decided there, not here. Adding a
            // type means adding a label and a call whose text and target agree. A mismatch would
            // register a different type under that name, and a call to a type that does not exist
            // fails to compile.
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorQuake":
                // The global:: prefix resolves the type from the root namespace. The call
                // therefore stays correct even though this code sits inside SuperMetroid.Core,
                // where a nested namespace or type with a clashing name could otherwise be found
                // first.
                global::SuperMetroid.Core.Areas.Ceres.CeresDoorQuake.__StateRegister(__registry);
                // Returning right after the call limits each hit to exactly one registration. If
                // __StateRegister throws, the exception propagates out of this method and no true
                // is returned.
                return true;
            case "SuperMetroid.Core.Areas.Tourian.Artwork.RoomObjectTourianAccessVisuals":
                global::SuperMetroid.Core.Areas.Tourian.Artwork.RoomObjectTourianAccessVisuals.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonPhaseSteps":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonPhaseSteps.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectileDefinitions":
                global::SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectileDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidHorizontalLock":
                global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidHorizontalLock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonFigureEightState":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonFigureEightState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameAnimations":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoCombat":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoCombat.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoMotionDefinitions":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoWalkerDefinitions":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoWalkerDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Bull.BullMovementDefinitions":
                global::SuperMetroid.Core.Enemies.Bull.BullMovementDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Bull.BullSpeedIntervals":
                global::SuperMetroid.Core.Enemies.Bull.BullSpeedIntervals.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EyeDoor.EyeDoorSweatAnimations":
                global::SuperMetroid.Core.Enemies.EyeDoor.EyeDoorSweatAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipDustPlacement":
                global::SuperMetroid.Core.Enemies.Gunship.GunshipDustPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kago.KagoBugProjectileAnimation":
                global::SuperMetroid.Core.Enemies.Kago.KagoBugProjectileAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kzan.KzanEnemyState":
                global::SuperMetroid.Core.Enemies.Kzan.KzanEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayEntity":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileBlockReaction":
                global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileBlockReaction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Ripper.OrdinaryRipperEntity":
                global::SuperMetroid.Core.Enemies.Ripper.OrdinaryRipperEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolChain":
                global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolChain.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.SpacePirateReactions":
                global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostAppearanceDefinitions":
                global::SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostAppearanceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawLink":
                global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawLink.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardEnemyState":
                global::SuperMetroid.Core.Enemies.Yard.YardEnemyState.__StateRegister(__registry);
                return true;
            // Labels are full names at whatever depth the type is declared, so types directly
            // under SuperMetroid.Core.Enemies sit beside ones in nested namespaces such as
            // SuperMetroid.Core.Enemies.Yard. The position of a case has no effect on matching
            // because every label is distinct, and the compiler rejects a repeated label.
            case "SuperMetroid.Core.Enemies.EnemySheetDraw":
                global::SuperMetroid.Core.Enemies.EnemySheetDraw.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyShotReaction":
                global::SuperMetroid.Core.Enemies.EnemyShotReaction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KilledEnemy":
                global::SuperMetroid.Core.Enemies.KilledEnemy.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.SkyBackground":
                global::SuperMetroid.Core.Gameplay.SkyBackground.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.BackgroundPixelation":
                global::SuperMetroid.Core.Rendering.BackgroundPixelation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeDefinitions":
                global::SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleSequenceAnimations":
                global::SuperMetroid.Core.Rooms.RoomObjects.CollectibleSequenceAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.KraidRoomObjectDraws":
                global::SuperMetroid.Core.Rooms.RoomObjects.KraidRoomObjectDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectKindDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectKindDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectRoomArgument":
                global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectRoomArgument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.SuperMetroidRuntime":
                global::SuperMetroid.Core.Runtime.SuperMetroidRuntime.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusRunningCadenceDefinitions":
                global::SuperMetroid.Core.Samus.Movement.SamusRunningCadenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationFrame":
                global::SuperMetroid.Core.Samus.Poses.SamusAnimationFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileCooldowns":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileCooldowns.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusTransitionShot":
                global::SuperMetroid.Core.Samus.SamusTransitionShot.__StateRegister(__registry);
                return true;
            // An attribute type is matched and registered the same way as any other type; apart
            // from the enum cases below, the switch draws no distinction between kinds of type.
            case "SuperMetroid.Core.StateGraphAssemblyAttribute":
                global::SuperMetroid.Core.StateGraphAssemblyAttribute.__StateRegister(__registry);
                return true;
            // Enum cases start here; they are registered by the registry itself instead of through
            // a __StateRegister method on the type. BlendedLayers is one of only three enums in
            // this file passed true as the final argument, the others being EnemyContact and
            // ControllerButton. Every other enum case passes false.
            case "SuperMetroid.Core.Assets.BlendedLayers":
                // Enum<T> takes the enum as its type argument, so the compiler checks that the
                // target exists. The StateGraphName passed with it is built from the same text as
                // the case label plus an empty array of type arguments. Both the label and that
                // text must be changed together if the enum is renamed or moved.
                __registry.Enum<global::SuperMetroid.Core.Assets.BlendedLayers>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Assets.BlendedLayers", global::System.Array.Empty<global::System.Type>()),
                    true);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonHole":
                // BotwoonHole passes false for the final argument. The flag is set case by case
                // and is not derived from the name, so copying a neighbouring case to add an enum
                // also copies its flag.
                __registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonHole>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonHole", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonCueKind":
                // As in every enum case, the first StateGraphName argument repeats the case label
                // character for character. For DragonCueKind, both read
                // "SuperMetroid.Core.Enemies.Dragon.DragonCueKind".
                __registry.Enum<global::SuperMetroid.Core.Enemies.Dragon.DragonCueKind>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonCueKind", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaSegment>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaSegment", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugAction":
                __registry.Enum<global::SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugAction>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.PipeBugs.YellowPipeBugAction", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateAction":
                __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateAction>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateAction", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Fx.Artwork.RoomEffectTint":
                __registry.Enum<global::SuperMetroid.Core.Fx.Artwork.RoomEffectTint>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.Artwork.RoomEffectTint", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Input.DemoSignallingRecordingId":
                __registry.Enum<global::SuperMetroid.Core.Input.DemoSignallingRecordingId>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Input.DemoSignallingRecordingId", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            // Any name not listed above, null included, ends here. Nothing is registered, and
            // false tells the caller that this method does not declare that name.
            default:
                return false;
        }
    }

    /// <summary>
    /// Works like DeclaredIn94 over a different set of names; no label appears in both methods, so
    /// any given name is recognised by at most one of them. Worked through,
    /// "SuperMetroid.Core.Input.ControllerButton" returns false from DeclaredIn94. Here the same
    /// name registers the enum with final argument true and returns true.
    /// </summary>
    private static bool DeclaredIn95(
        string name,
        IStateGraphRegistry __registry)
    {
        // Matching is again exact and ordinal. The compiler keeps the labels within this switch
        // distinct from one another. Nothing enforces distinctness from the labels in
        // DeclaredIn94, so a name added to both would be recognised by each.
        switch (name)
        {
            // Non-enum types come first. Each delegates to its own __StateRegister with the same
            // registry instance that was passed in, so every registration made during one call
            // lands in that one registry.
            case "SuperMetroid.Core.Areas.Tourian.TourianObjects":
                global::SuperMetroid.Core.Areas.Tourian.TourianObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.ArtworkFrame":
                global::SuperMetroid.Core.Assets.ArtworkFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonSpitVolley":
                global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSpitVolley.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileDefinitions":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonRandomDefinitions":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonRandomDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidBackdropColours":
                global::SuperMetroid.Core.Bosses.Kraid.KraidBackdropColours.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidCadenceDefinitions":
                global::SuperMetroid.Core.Bosses.Kraid.KraidCadenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.ZebetiteShades":
                global::SuperMetroid.Core.Bosses.MotherBrain.Artwork.ZebetiteShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassPhase":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassPhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonHealthBandDefinitions":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonHealthBandDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyReveal":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyReveal.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoLookKindKeys":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoLookKindKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.CrocomireRandomRolls":
                global::SuperMetroid.Core.Compatibility.CrocomireRandomRolls.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeAnimalObjects":
                global::SuperMetroid.Core.Enemies.Animals.EscapeAnimalObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Fireflea.FirefleaSpawnSettings":
                global::SuperMetroid.Core.Enemies.Fireflea.FirefleaSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kago.KagoSpawnSettings":
                global::SuperMetroid.Core.Enemies.Kago.KagoSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdollitePhaseDefinition":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdollitePhaseDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MaridiaSnails.OumBehavior":
                global::SuperMetroid.Core.Enemies.MaridiaSnails.OumBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAnimations":
                global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.DustExplosionProjectileAnimation":
                global::SuperMetroid.Core.Enemies.Projectiles.DustExplosionProjectileAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.GerutaCue":
                global::SuperMetroid.Core.Enemies.Rios.GerutaCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.RioCue":
                global::SuperMetroid.Core.Enemies.Rios.RioCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.RoomEnemyDefinitionLookup":
                global::SuperMetroid.Core.Enemies.RoomEnemyDefinitionLookup.__StateRegister(__registry);
                return true;
            // CeresDestructionActorDefinition and CeresDestructionActors are separate labels.
            // Registering one name never registers the other, so each must be requested by its own
            // name.
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorDefinition":
                global::SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActors":
                global::SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingShownText":
                global::SuperMetroid.Core.Frontend.Ending.EndingShownText.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectDataNavigation":
                global::SuperMetroid.Core.Frontend.FileSelect.FileSelectDataNavigation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.MapIndicatorPulse":
                global::SuperMetroid.Core.Frontend.Pause.MapIndicatorPulse.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffectSessionState":
                global::SuperMetroid.Core.Fx.ColourEffectSessionState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.RoomFxLoadSource":
                global::SuperMetroid.Core.Fx.RoomFxLoadSource.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.GameplayTimeFreeze":
                // Every case section ends in return because C# rejects fall-through into the next
                // label. Leaving out the return fails to compile instead of running the following
                // registration as well.
                global::SuperMetroid.Core.Gameplay.GameplayTimeFreeze.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.LatchBeforeFirstRoom":
                global::SuperMetroid.Core.Gameplay.LatchBeforeFirstRoom.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.DisplayPacket":
                global::SuperMetroid.Core.Rendering.DisplayPacket.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.PictureGrid":
                global::SuperMetroid.Core.Rendering.PictureGrid.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterPickupDefinitions":
                global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterPickupDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.ShownMessage":
                global::SuperMetroid.Core.Rooms.ShownMessage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.Attract.AttractDemoDriverDependencies":
                global::SuperMetroid.Core.Runtime.Attract.AttractDemoDriverDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Colours.SamusGlowAnimationDefinitions":
                global::SuperMetroid.Core.Samus.Colours.SamusGlowAnimationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileOccupant.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrailSide":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileTrailSide.__StateRegister(__registry);
                return true;
            // Enum cases follow. Each builds its StateGraphName from the label text with no type
            // arguments and passes false, except where noted.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadSegment":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadSegment>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadSegment", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainSecondPhaseAttack":
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainSecondPhaseAttack>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainSecondPhaseAttack", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyLookKind":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyLookKind>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyLookKind", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Enemies.Beetom.BeetomArcKind":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Beetom.BeetomArcKind>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Beetom.BeetomArcKind", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            // EnemyContact is registered with the final argument true, like BlendedLayers in
            // DeclaredIn94.
            case "SuperMetroid.Core.Enemies.EnemyContact":
                __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyContact>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyContact", global::System.Array.Empty<global::System.Type>()),
                    true);
                return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypRockMovement":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Polyp.PolypRockMovement>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypRockMovement", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotSegment>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotSegment", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseButtonHighlight":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Pause.PauseButtonHighlight>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Frontend.Pause.PauseButtonHighlight", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            case "SuperMetroid.Core.Fx.RoomVisorAnimation":
                __registry.Enum<global::SuperMetroid.Core.Fx.RoomVisorAnimation>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Fx.RoomVisorAnimation", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            // ControllerButton also passes true, making it the third and last such enum in this
            // file.
            case "SuperMetroid.Core.Input.ControllerButton":
                __registry.Enum<global::SuperMetroid.Core.Input.ControllerButton>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Input.ControllerButton", global::System.Array.Empty<global::System.Type>()),
                    true);
                return true;
            // SamusDeathDraw, like every enum case, relies on the registry's Enum call alone; no
            // __StateRegister on the enum itself is involved.
            case "SuperMetroid.Core.Samus.Death.SamusDeathDraw":
                __registry.Enum<global::SuperMetroid.Core.Samus.Death.SamusDeathDraw>(
                    new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Samus.Death.SamusDeathDraw", global::System.Array.Empty<global::System.Type>()),
                    false);
                return true;
            // Unmatched names, null included, return false without touching the registry, as in
            // DeclaredIn94's default branch.
            default:
                return false;
        }
    }
}
