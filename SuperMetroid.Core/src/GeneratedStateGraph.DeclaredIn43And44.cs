/*
 * Resolves a full type name to a single registration call on an IStateGraphRegistry, split across
 * two private lookup methods of the partial GeneratedStateGraph class. Each method compares the
 * name against its own fixed set of string labels. On a match it either calls the named type's
 * static __StateRegister with the registry, or calls the registry's generic Enum method with a
 * StateGraphName holding the same text, and then returns true. Neither method stores anything, so
 * they can be called in any order and any number of times, and each matching call registers again.
 * The two methods share no labels, so at most one of them accepts a given name.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Registers the single type whose full name is given and reports whether this group recognises
    /// that name. True means exactly one registration call ran against the registry. False means
    /// this method made no call on the registry at all, so the name can be tried elsewhere with no
    /// side effect from here.
    /// </summary>
    private static bool DeclaredIn43(string name, IStateGraphRegistry __registry)
    {
        // Matching is ordinal and case-sensitive on the whole string. A short name, different
        // casing or stray whitespace all fall through to the default branch. A null name does too,
        // because no case tests for null.
        switch (name)
        {
            // Each label must spell the same full name as the type named on the call beneath it.
            // Renaming or moving a type breaks that call at compile time, but a stale label string
            // would still compile and would only miss at lookup, so both must change together.
            case "SuperMetroid.Core.Areas.Ceres.CeresSteamDefinitions":
                // If the type's routine throws, the return below is never reached. The exception
                // passes to the caller instead of producing a false result.
                SuperMetroid.Core.Areas.Ceres.CeresSteamDefinitions.__StateRegister(__registry);
                // Returning right after the call ends the case. The true result reports only that
                // the name matched here, not how the registry treated the type.
                return true;
            // Routine cases come first, sorted by namespace, and enumeration cases follow. That
            // order is only for reading: each label is a distinct constant, so a new entry placed
            // anywhere still matches exactly the same names.
            case "SuperMetroid.Core.Areas.Tourian.OldTourianWallObject":
                // Each named type must expose an accessible static __StateRegister that accepts an
                // IStateGraphRegistry. If that routine is removed or its parameter changes, this
                // line stops compiling rather than failing at run time.
                SuperMetroid.Core.Areas.Tourian.OldTourianWallObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.GameplayAudioRequests":
                // GameplayAudioRequests and SongTempo share the Audio namespace but are separate
                // cases. Looking up one of them registers only that type and leaves the other
                // untouched.
                SuperMetroid.Core.Audio.GameplayAudioRequests.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.SongTempo":
                SuperMetroid.Core.Audio.SongTempo.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonAnimations":
                SuperMetroid.Core.Bosses.Botwoon.BotwoonAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireAnimations":
                SuperMetroid.Core.Bosses.Crocomire.CrocomireAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidBackdropShown":
                SuperMetroid.Core.Bosses.Kraid.KraidBackdropShown.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState":
                // Three MotherBrain types follow in a row, and each needs its own full name. No
                // case matches on a namespace prefix such as SuperMetroid.Core.Bosses.MotherBrain.
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainLateFightState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeDrop":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeDrop.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity":
                SuperMetroid.Core.Bosses.MotherBrain.RinkaEntity.__StateRegister(__registry);
                return true;
            // Four Phantoon types are matched one after another in this method, while
            // PhantoonDoorDraw is matched as an enumeration in DeclaredIn44. The method a name
            // belongs to decides which call can register it.
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonFadeProgress":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonFadeProgress.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonHealthBand":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonHealthBand.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonRoundState":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonRoundState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveDefinitions":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonWaveDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyPogoTailSettling":
                SuperMetroid.Core.Bosses.Ridley.RidleyPogoTailSettling.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.EnergyAmount":
                SuperMetroid.Core.Compatibility.EnergyAmount.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.XrayWarmUp":
                SuperMetroid.Core.Compatibility.XrayWarmUp.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.YardAirborneReversal":
                SuperMetroid.Core.Compatibility.YardAirborneReversal.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraStride":
                SuperMetroid.Core.Enemies.Animals.DachoraStride.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCue":
                SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonPartEntity":
                SuperMetroid.Core.Enemies.Dragon.DragonPartEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileKinds":
                SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileKinds.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses":
                SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimbPoses.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawHoldDefinitions":
                SuperMetroid.Core.Enemies.YappingMaws.YappingMawHoldDefinitions.__StateRegister(__registry);
                return true;
            // EnemyBreakableTerrainObjects lives directly in the Enemies namespace, so its label
            // has one segment fewer than its neighbours. The lookup string must match that exact
            // depth.
            case "SuperMetroid.Core.Enemies.EnemyBreakableTerrainObjects":
                SuperMetroid.Core.Enemies.EnemyBreakableTerrainObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresFlightActorPlacement":
                SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresFlightActorPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapHighlightAnimation":
                SuperMetroid.Core.Frontend.Map.MapHighlightAnimation.__StateRegister(__registry);
                return true;
            // HudAmmoField and HudDigitPlacement are under Hud.Artwork, while HudEnergyDigitImage
            // below is directly under Hud. Each label follows its own type's namespace, not that
            // of the cases around it.
            case "SuperMetroid.Core.Hud.Artwork.HudAmmoField":
                SuperMetroid.Core.Hud.Artwork.HudAmmoField.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.Artwork.HudDigitPlacement":
                SuperMetroid.Core.Hud.Artwork.HudDigitPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.HudEnergyDigitImage":
                SuperMetroid.Core.Hud.HudEnergyDigitImage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Artwork.WrittenPictureLayerKeys":
                SuperMetroid.Core.Rooms.Artwork.WrittenPictureLayerKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BlockReactionObject":
                SuperMetroid.Core.Rooms.RoomObjects.BlockReactionObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DoorClosingObjectDefinition":
                SuperMetroid.Core.Rooms.RoomObjects.DoorClosingObjectDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateObjectDraws":
                SuperMetroid.Core.Rooms.RoomObjects.DownwardGateObjectDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.GreyDoorOpening":
                SuperMetroid.Core.Rooms.RoomObjects.GreyDoorOpening.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationRefills":
                SuperMetroid.Core.Rooms.RoomObjects.StationRefills.__StateRegister(__registry);
                return true;
            // The two Xray types under Samus.Abilities are separate from XrayWarmUp under
            // Compatibility. A shared word in the type names has no effect, since matching
            // compares whole strings.
            case "SuperMetroid.Core.Samus.Abilities.XrayRevealDefinitions":
                SuperMetroid.Core.Samus.Abilities.XrayRevealDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayRoomOverlayVisual":
                SuperMetroid.Core.Samus.Abilities.XrayRoomOverlayVisual.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.GrappleRopeOrientationKeys":
                SuperMetroid.Core.Samus.Artwork.GrappleRopeOrientationKeys.__StateRegister(__registry);
                return true;
            // Each routine receives the registry instance passed to this method, so every
            // registration from one lookup is made against the caller's registry.
            case "SuperMetroid.Core.Samus.SamusControlFrame":
                SuperMetroid.Core.Samus.SamusControlFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusMovementModeDefinitions":
                SuperMetroid.Core.Samus.SamusMovementModeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.CrocomireRoomShakingMain":
                SuperMetroid.Core.World.CrocomireRoomShakingMain.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.ElevatorDoorBlocks":
                SuperMetroid.Core.World.ElevatorDoorBlocks.__StateRegister(__registry);
                return true;
            // A type directly under SuperMetroid.Core still needs its full name here, not just
            // UpdateAlternation, because lookup is by the complete string.
            case "SuperMetroid.Core.UpdateAlternation":
                SuperMetroid.Core.UpdateAlternation.__StateRegister(__registry);
                return true;
            // From here on, each type is handed to the registry as an enumeration through the
            // registry's own Enum call, not through a routine on the type.
            case "SuperMetroid.Core.Enemies.EnemyCapabilities":
                // The StateGraphName repeats the case label, so the key that finds the type and
                // the name it is recorded under stay the same string. If they drift apart, a
                // lookup by one name records the type under the other. Only this enumeration and
                // ScreenLayers pass isFlagsEnum: true. Every other enumeration leaves it at the
                // parameter's default.
                __registry.Enum<SuperMetroid.Core.Enemies.EnemyCapabilities>(new StateGraphName(
                  "SuperMetroid.Core.Enemies.EnemyCapabilities"), true);
                // Nothing on the enumeration itself is called here. The type reaches the registry
                // only as the generic argument, paired with the name text.
                return true;
            case "SuperMetroid.Core.Enemies.Hoppers.HopperCueKind":
                // The plain enumeration cases omit the second argument, so they take whatever
                // default Enum declares for it. Changing that default changes every one of them at
                // once.
                __registry.Enum<SuperMetroid.Core.Enemies.Hoppers.HopperCueKind>(new StateGraphName(
                  "SuperMetroid.Core.Enemies.Hoppers.HopperCueKind"));
                // The result is the same true as for routine cases, so a caller cannot tell from
                // it which of the two registration styles ran.
                return true;
            // MamaTurtleSegment is handled here, while MamaTurtleBehavior is handled in
            // DeclaredIn44. Asking this method for the behaviour type returns false, and only the
            // other method registers it.
            case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleSegment>(new StateGraphName(
                  "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleSegment"));
                return true;
            // CeresAnimation is an enumeration under Frontend.CeresCinematics, while
            // CeresFlightActorPlacement above uses a routine under the Artwork sub-namespace. Both
            // names must be given in full to match.
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimation":
                __registry.Enum<SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimation>(new StateGraphName(
                  "SuperMetroid.Core.Frontend.CeresCinematics.CeresAnimation"));
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectId":
                __registry.Enum<SuperMetroid.Core.Fx.ColourEffects.ColourEffectId>(new StateGraphName(
                  "SuperMetroid.Core.Fx.ColourEffects.ColourEffectId"));
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorPartPose":
                __registry.Enum<SuperMetroid.Core.Rooms.Doors.EyeDoorPartPose>(new StateGraphName(
                  "SuperMetroid.Core.Rooms.Doors.EyeDoorPartPose"));
                return true;
            // GrappleEndpointFrame, an enumeration, and GrappleRopeOrientationKeys, a routine
            // case, share Samus.Artwork. The style of call is chosen per type, not per namespace.
            case "SuperMetroid.Core.Samus.Artwork.GrappleEndpointFrame":
                __registry.Enum<SuperMetroid.Core.Samus.Artwork.GrappleEndpointFrame>(new StateGraphName(
                  "SuperMetroid.Core.Samus.Artwork.GrappleEndpointFrame"));
                return true;
            case "SuperMetroid.Core.Samus.Movement.PlainTerrainBlock":
                __registry.Enum<SuperMetroid.Core.Samus.Movement.PlainTerrainBlock>(new StateGraphName(
                  "SuperMetroid.Core.Samus.Movement.PlainTerrainBlock"));
                return true;
            // An unrecognised name touches nothing and returns false. Duplicate labels cannot
            // compile, so within this method a name maps to at most one registration.
            default:
                // This is the only path that returns false. Every matched case returns true once
                // its single call completes.
                return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn43, covering a different set of full names. Null, unknown or
    /// differently cased names return false without any call on the registry.
    /// </summary>
    private static bool DeclaredIn44(string name, IStateGraphRegistry __registry)
    {
        // None of the labels below appears in DeclaredIn43, so a given name returns true from at
        // most one of the two methods. Copying a label into both would register the type twice if
        // both methods are tried.
        switch (name)
        {
            case "SuperMetroid.Core.Assets.ColourFade":
                SuperMetroid.Core.Assets.ColourFade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireShades":
                SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidProjectiles":
                SuperMetroid.Core.Bosses.Kraid.KraidProjectiles.__StateRegister(__registry);
                return true;
            // BabyMetroidCutscenePhase is declared under the MotherBrain namespace, so its label
            // must carry the Bosses.MotherBrain path exactly as declared.
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase":
                SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutscenePhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCollision":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackSequence":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackSequence.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomColorDefinitions":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.Artwork.RidleySupplementalVisualDefinitions":
                SuperMetroid.Core.Bosses.Ridley.Artwork.RidleySupplementalVisualDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFireballAnimations":
                SuperMetroid.Core.Bosses.Ridley.RidleyFireballAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.GoldenTorizoAnimations":
                SuperMetroid.Core.Bosses.Torizo.GoldenTorizoAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoEncounterAnimations":
                SuperMetroid.Core.Bosses.Torizo.TorizoEncounterAnimations.__StateRegister(__registry);
                return true;
            // For example, the name SuperMetroid.Core.Enemies.Boyon.BoyonSegment matches neither
            // this label nor BoyonSpeedDefinitions. It reaches the enumeration case further down,
            // calls Enum<BoyonSegment> with the default flag setting and returns true. BoyonEntity
            // is not registered by that lookup.
            case "SuperMetroid.Core.Enemies.Boyon.BoyonEntity":
                SuperMetroid.Core.Enemies.Boyon.BoyonEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Boyon.BoyonSpeedDefinitions":
                SuperMetroid.Core.Enemies.Boyon.BoyonSpeedDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacSpikes":
                SuperMetroid.Core.Enemies.Cacatac.CacatacSpikes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipPartListingDefinitions":
                SuperMetroid.Core.Enemies.Gunship.GunshipPartListingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipSavePrompt":
                SuperMetroid.Core.Enemies.Gunship.GunshipSavePrompt.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kago.KagoAnimations":
                SuperMetroid.Core.Enemies.Kago.KagoAnimations.__StateRegister(__registry);
                return true;
            // Only MamaTurtleBehavior is matched here. The name of MamaTurtleSegment falls to the
            // default branch of this method.
            case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleBehavior":
                SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypAnimations":
                SuperMetroid.Core.Enemies.Polyp.PolypAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.SpacePirateHitboxes":
                SuperMetroid.Core.Enemies.SpacePirates.SpacePirateHitboxes.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardBehaviorDefinition":
                SuperMetroid.Core.Enemies.Yard.YardBehaviorDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyDropScatterDefinitions":
                SuperMetroid.Core.Enemies.EnemyDropScatterDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Escape.Artwork.EscapeTypewriterDefinitions":
                SuperMetroid.Core.Escape.Artwork.EscapeTypewriterDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresPlacementsByRole":
                SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresPlacementsByRole.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectEnemyColourDefinitions":
                SuperMetroid.Core.Fx.ColourEffects.ColourEffectEnemyColourDefinitions.__StateRegister(__registry);
                return true;
            // HeatPhase goes through its own __StateRegister, unlike ColourEffectId in
            // DeclaredIn43, which is an Enum case. Types in one namespace can use either style.
            case "SuperMetroid.Core.Fx.ColourEffects.HeatPhase":
                SuperMetroid.Core.Fx.ColourEffects.HeatPhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.GameplayLatchedScene":
                SuperMetroid.Core.Gameplay.GameplayLatchedScene.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Input.DemoInput":
                SuperMetroid.Core.Input.DemoInput.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.TurningRoomLayer":
                SuperMetroid.Core.Rendering.TurningRoomLayer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundImagePiece":
                SuperMetroid.Core.Rooms.Backgrounds.RoomBackgroundImagePiece.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings":
                SuperMetroid.Core.Rooms.LevelData.RoomBlockReadings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeKeys":
                SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomDoorTransitions":
                SuperMetroid.Core.Rooms.RoomDoorTransitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleBodyPlacements":
                SuperMetroid.Core.Samus.Grapple.GrappleBodyPlacements.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ChargeFlareArtwork":
                SuperMetroid.Core.Samus.Projectiles.ChargeFlareArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Saves.SaveGameTimeJsonDocument":
                SuperMetroid.Core.Saves.SaveGameTimeJsonDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.EnemyFramePhaseDependencies":
                SuperMetroid.Core.World.EnemyFramePhaseDependencies.__StateRegister(__registry);
                // Routine cases end here. A type added to this group needs its label and call
                // placed before the default branch, and its __StateRegister must accept the
                // registry passed in.
                return true;
            // Registered as a flags enumeration, the second type in these groups marked that way.
            // Dropping isFlagsEnum: true would register it like the plain enumerations that
            // follow.
            case "SuperMetroid.Core.Assets.ScreenLayers":
                __registry.Enum<SuperMetroid.Core.Assets.ScreenLayers>(new StateGraphName(
                  "SuperMetroid.Core.Assets.ScreenLayers"), true);
                // As for the routine cases, true here means only that Enum was called once for
                // ScreenLayers.
                return true;
            // A plain enumeration from here to the end. The label and the StateGraphName text must
            // stay identical, just as for the flags cases above.
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraw":
                // For example, looking up SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraw in
                // DeclaredIn43 returns false with no call. This case calls Enum<PhantoonDoorDraw>
                // once with the default flag value and returns true.
                __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraw>(new StateGraphName(
                  "SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraw"));
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingMutation":
                __registry.Enum<SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingMutation>(new StateGraphName(
                  "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingMutation"));
                return true;
            case "SuperMetroid.Core.Enemies.Boyon.BoyonSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.Boyon.BoyonSegment>(new StateGraphName(
                  "SuperMetroid.Core.Enemies.Boyon.BoyonSegment"));
                return true;
            // ElevatorFrameEvent is registered as a plain enumeration, while ElevatorDoorBlocks in
            // DeclaredIn43 goes through its own routine. The two names sit in different namespaces
            // and in different methods.
            case "SuperMetroid.Core.Enemies.Elevator.ElevatorFrameEvent":
                __registry.Enum<SuperMetroid.Core.Enemies.Elevator.ElevatorFrameEvent>(new StateGraphName(
                  "SuperMetroid.Core.Enemies.Elevator.ElevatorFrameEvent"));
                return true;
            // HopperKind is matched here, while HopperCueKind is matched in DeclaredIn43. The
            // names differ only in the middle, so each resolves in exactly one method.
            case "SuperMetroid.Core.Enemies.Hoppers.HopperKind":
                __registry.Enum<SuperMetroid.Core.Enemies.Hoppers.HopperKind>(new StateGraphName(
                  "SuperMetroid.Core.Enemies.Hoppers.HopperKind"));
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawAction":
                __registry.Enum<SuperMetroid.Core.Enemies.YappingMaws.YappingMawAction>(new StateGraphName(
                  "SuperMetroid.Core.Enemies.YappingMaws.YappingMawAction"));
                return true;
            // GameDataLoadRoute sits directly under Frontend, one level shallower than the Intro
            // and Pause entries that follow. The label must match that depth exactly.
            case "SuperMetroid.Core.Frontend.GameDataLoadRoute":
                __registry.Enum<SuperMetroid.Core.Frontend.GameDataLoadRoute>(new StateGraphName(
                  "SuperMetroid.Core.Frontend.GameDataLoadRoute"));
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroScenePage":
                __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroScenePage>(new StateGraphName(
                  "SuperMetroid.Core.Frontend.Intro.IntroScenePage"));
                return true;
            // PauseWireframeBoots lives under Pause.Artwork and PauseEquipmentLabelState directly
            // under Pause. Both are plain enumerations whose StateGraphName text repeats their
            // label.
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeBoots":
                __registry.Enum<SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeBoots>(new StateGraphName(
                  "SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframeBoots"));
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseEquipmentLabelState":
                __registry.Enum<SuperMetroid.Core.Frontend.Pause.PauseEquipmentLabelState>(new StateGraphName(
                  "SuperMetroid.Core.Frontend.Pause.PauseEquipmentLabelState"));
                return true;
            // This is the last enumeration case. A new plain enumeration can be added beside it as
            // a label plus an Enum call whose StateGraphName text repeats that label.
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSetupBlock":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSetupBlock>(new StateGraphName(
                  "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectSetupBlock"));
                return true;
            // Reached for every name not listed in this method, including null. The registry
            // parameter is only passed on and never kept, so a false result leaves no trace of the
            // call.
            default:
                // An unknown name never throws here. An exception can only come from a matched
                // case, through the type's routine or the registry's Enum call.
                return false;
        }
    }
}
