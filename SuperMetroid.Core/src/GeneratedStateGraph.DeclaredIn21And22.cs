/*
 * Turns a namespace-qualified type name into the registration call for that type, run against the
 * registry passed in. DeclaredIn21 and DeclaredIn22 are two separate string switches with the same
 * shape. A name listed in one of them runs exactly one registration, and the method returns true.
 * That registration is either the type's static __StateRegister hook or the registry's generic
 * Enum call with a newly built StateGraphName. Any other name leaves the registry alone and yields
 * false. Neither method holds state between calls, so every effect of a lookup goes through the
 * hook or the registry.
 */
using System;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Registers the type whose full name is given and returns true, or returns false without
    /// touching the registry when the name is not one of the names listed here. Returning false is
    /// what lets a caller try another lookup.
    /// </summary>
    private static bool DeclaredIn21(string name, IStateGraphRegistry __registry)
    {
        // Matching is exact, ordinal and case-sensitive on the namespace-qualified name.
        // "SuperMetroid.Core.Spatial.RoomPixels" matches, but "RoomPixels" or the same name in
        // lower case falls through to false. A null or empty name matches no case and also gives
        // false. The compiler rejects two identical case labels, so a name can appear only once
        // across this switch.
        switch (name)
        {
            // The cases up to PacedCountdown are types that provide a static __StateRegister hook
            // and register themselves. Each case calls only that one hook and returns at once.
            // Looking the same name up twice calls the hook twice, and what that does is decided
            // by the hook and the registry.
            case "SuperMetroid.Core.Areas.Ceres.CeresDoorPoses":
                // The global:: prefix resolves the path from the root namespace. This code sits
                // inside SuperMetroid.Core, so without the prefix a nested namespace or type named
                // SuperMetroid could capture the name and bind to something else.
                global::SuperMetroid.Core.Areas.Ceres.CeresDoorPoses.__StateRegister(__registry);
                // Returning true straight after the hook tells the caller the name was handled. If
                // the hook throws, the exception leaves this method before the return, so the
                // caller sees the exception rather than either result.
                return true;
            // For example, the name "SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPoseKeys"
            // lands here and runs only this type's hook.
            // "Areas.Ceres.CeresElevatorArrivalPoseKeys", which lacks the leading root namespace,
            // finds no case and gives false.
            case "SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPoseKeys":
                global::SuperMetroid.Core.Areas.Ceres.CeresElevatorArrivalPoseKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresFloorAnimationDefinitions":
                global::SuperMetroid.Core.Areas.Ceres.CeresFloorAnimationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresRidleyRoomDoor":
                global::SuperMetroid.Core.Areas.Ceres.CeresRidleyRoomDoor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianStatueAnimation":
                global::SuperMetroid.Core.Areas.Tourian.TourianStatueAnimation.__StateRegister(__registry);
                return true;
            // The label and the qualified type on the next line are two separate spellings of one
            // name. Renaming the type means updating both, because the compiler only checks the
            // call and never compares it with the label text.
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireEnemyState":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireEnemyState.__StateRegister(__registry);
                return true;
            // Each case passes on the same registry instance it received. No case wraps or
            // replaces it, so every hook writes into the caller's registry.
            case "SuperMetroid.Core.Bosses.Kraid.KraidColours":
                global::SuperMetroid.Core.Bosses.Kraid.KraidColours.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidShownBody":
                global::SuperMetroid.Core.Bosses.Kraid.KraidShownBody.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDoorFragmentDefinition":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDoorFragmentDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamGeometry":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamGeometry.__StateRegister(__registry);
                return true;
            // Where a case sits inside the switch does not matter. A string switch compares the
            // whole value, so moving this case among the others does not change which name selects
            // it.
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyBehaviorDependencies":
                global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyBehaviorDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyAxisMotion":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyAxisMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleySoundDefinitions":
                global::SuperMetroid.Core.Bosses.Ridley.RidleySoundDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnColours":
                global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnColours.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ProjectileLaunchInheritance":
                global::SuperMetroid.Core.Compatibility.ProjectileLaunchInheritance.__StateRegister(__registry);
                return true;
            // UpdateCadence shares its namespace with ProjectileLaunchInheritance, yet each needs
            // its own label. No prefix or namespace-wide match registers a group of types at once.
            case "SuperMetroid.Core.Compatibility.UpdateCadence":
                global::SuperMetroid.Core.Compatibility.UpdateCadence.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraCadenceDefinitions":
                global::SuperMetroid.Core.Enemies.Animals.DachoraCadenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition":
                global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadTourianCue":
                global::SuperMetroid.Core.Enemies.Corpses.DeadTourianCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiCollisionPartState":
                global::SuperMetroid.Core.Enemies.Hibashi.HibashiCollisionPartState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hoppers.HopperHopDefinitions":
                global::SuperMetroid.Core.Enemies.Hoppers.HopperHopDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamState":
                global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.NoobTube.NoobTubeDebrisState":
                global::SuperMetroid.Core.Enemies.NoobTube.NoobTubeDebrisState.__StateRegister(__registry);
                return true;
            // Long names get no special handling. The whole label, here five segments past
            // SuperMetroid.Core, must match, and a name that differs by one character anywhere
            // gives false.
            case "SuperMetroid.Core.Enemies.Projectiles.Artwork.EnemyProjectileRoomPictureDefinitions":
                global::SuperMetroid.Core.Enemies.Projectiles.Artwork.EnemyProjectileRoomPictureDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotionContext":
                global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotionContext.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateEnemyState":
                global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateEnemyState.__StateRegister(__registry);
                return true;
            // This label sits directly under SuperMetroid.Core.Enemies, one segment shorter than
            // its neighbours. Only that shorter text matches, and a name with an extra segment in
            // between does not.
            case "SuperMetroid.Core.Enemies.EnemyFrameContext":
                global::SuperMetroid.Core.Enemies.EnemyFrameContext.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyPopulationSurroundings":
                global::SuperMetroid.Core.Enemies.EnemyPopulationSurroundings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingArtwork":
                global::SuperMetroid.Core.Frontend.Ending.EndingArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingInventorySnapshot":
                global::SuperMetroid.Core.Frontend.Ending.EndingInventorySnapshot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingStillMotion":
                global::SuperMetroid.Core.Frontend.Ending.EndingStillMotion.__StateRegister(__registry);
                return true;
            // Frontend.WhiteWash has one segment fewer than the Ending names above it. Matching
            // never trims or expands segments, so only this exact text selects it.
            case "SuperMetroid.Core.Frontend.WhiteWash":
                global::SuperMetroid.Core.Frontend.WhiteWash.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Map.MapCellEdges":
                global::SuperMetroid.Core.Map.MapCellEdges.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundPicture":
                global::SuperMetroid.Core.Rooms.Backgrounds.LibraryBackgroundPicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeRoomGateSetup":
                global::SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeRoomGateSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.ParallaxRate":
                global::SuperMetroid.Core.Rooms.Scrolling.ParallaxRate.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.MorphBallMovementResult":
                global::SuperMetroid.Core.Samus.Abilities.MorphBallMovementResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Colours.SamusFullBodyCycleShades":
                global::SuperMetroid.Core.Samus.Colours.SamusFullBodyCycleShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusParticleStart":
                global::SuperMetroid.Core.Samus.Drawing.SamusParticleStart.__StateRegister(__registry);
                return true;
            // This case runs the same kind of hook call as every other case. The lookup tells
            // types apart only by whether their case calls a hook or the Enum method.
            case "SuperMetroid.Core.Samus.Poses.SamusPoseIdJsonConverter":
                global::SuperMetroid.Core.Samus.Poses.SamusPoseIdJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailDefinitions":
                global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusDraygonGrabbedState":
                global::SuperMetroid.Core.Samus.SamusDraygonGrabbedState.__StateRegister(__registry);
                return true;
            // Worked case: "SuperMetroid.Core.Spatial.RoomPixels" is listed only here, so
            // DeclaredIn22 returns false for it and this method returns true after the hook runs.
            // "SuperMetroid.Core.Spatial.DisplayPixels" works the other way round and is answered
            // only by DeclaredIn22.
            case "SuperMetroid.Core.Spatial.RoomPixels":
                global::SuperMetroid.Core.Spatial.RoomPixels.__StateRegister(__registry);
                return true;
            // Names under World such as this one are answered here.
            // DoorTransitionColourDefinitions, in the same namespace, is answered only by
            // DeclaredIn22.
            case "SuperMetroid.Core.World.BackgroundScrollPhase":
                global::SuperMetroid.Core.World.BackgroundScrollPhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomObjectArtwork":
                global::SuperMetroid.Core.World.RoomObjectArtwork.__StateRegister(__registry);
                return true;
            // This type sits directly in SuperMetroid.Core, so its full name has no sub-namespace.
            // The label must still be the complete qualified name.
            case "SuperMetroid.Core.PacedCountdown":
                // The call keeps the global:: form used throughout this method, even though the
                // type shares this file's namespace.
                global::SuperMetroid.Core.PacedCountdown.__StateRegister(__registry);
                return true;
            // From here on the cases are enumerations, which have no __StateRegister hook. They
            // are registered through the registry's generic Enum call instead.
            case "SuperMetroid.Core.Audio.RoomSoundStop":
                // The StateGraphName passed in is the same string as the case label. Keep the two
                // identical, so that the name the type is registered under is the name it is
                // looked up by. If they differ, the type is registered under a name that this
                // lookup never answers.
                __registry.Enum<global::SuperMetroid.Core.Audio.RoomSoundStop>(
                    new StateGraphName("SuperMetroid.Core.Audio.RoomSoundStop"), false);
                // As in the hook cases, the Enum call is the only work done before returning true.
                // A new StateGraphName is built on every lookup of this label, so nothing is
                // cached between calls.
                return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment":
                // The generic argument and the name string are independent. The type argument
                // picks which enumeration is registered and the string picks the key. Pairing this
                // label with another enumeration's type would register that enumeration under this
                // name, with no compile error.
                __registry.Enum<global::SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonFireballSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyStacking":
                __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyStacking>(
                    new StateGraphName("SuperMetroid.Core.Enemies.EnemyStacking"), false);
                return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneAction":
                __registry.Enum<global::SuperMetroid.Core.Enemies.FuneNamihe.FuneAction>(
                    new StateGraphName("SuperMetroid.Core.Enemies.FuneNamihe.FuneAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiMember":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Hibashi.HibashiMember>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Hibashi.HibashiMember"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypAction":
                // No null check guards the registry here. A null __registry makes this instance
                // call throw NullReferenceException before true is returned.
                __registry.Enum<global::SuperMetroid.Core.Enemies.Polyp.PolypAction>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolChainPhase":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolChainPhase>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolChainPhase"), false);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateJumpSpeed":
                __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateJumpSpeed>(
                    new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateJumpSpeed"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainExplosionAnimation":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroMotherBrainExplosionAnimation>(
                    new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroMotherBrainExplosionAnimation"), false);
                return true;
            // "SuperMetroid.Core.Frontend.Intro.IntroNarrationPage" is a prefix of this label but
            // not equal to it, so it does not match here. DeclaredIn22 answers it through a hook
            // case instead.
            case "SuperMetroid.Core.Frontend.Intro.IntroNarrationPageClosing":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroNarrationPageClosing>(
                    new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroNarrationPageClosing"), false);
                return true;
            // This is the only enumeration in this method registered with useBitmask: true. Every
            // other enumeration passes false. Changing the flag changes how the registry is told
            // to treat this enumeration's values.
            case "SuperMetroid.Core.Rooms.LevelData.BlockMirroring":
                // Apart from the final argument, this case is built exactly like the other Enum
                // cases: the type argument, a name equal to the label, and an immediate return of
                // true.
                __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.BlockMirroring>(
                    new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BlockMirroring"), true);
                return true;
            // SamusParticleKind and SamusParticleStart, registered earlier through its hook,
            // differ only in their last segment. That difference is enough for them to select
            // different cases and different kinds of registration.
            case "SuperMetroid.Core.Samus.Drawing.SamusParticleKind":
                __registry.Enum<global::SuperMetroid.Core.Samus.Drawing.SamusParticleKind>(
                    new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusParticleKind"), false);
                // This is the last case. Past it the switch ends, and every name no case lists
                // goes on to the false return.
                return true;
        }
        // Only names not listed above reach this line. Nothing has been registered at this point,
        // so returning false leaves the registry unchanged.
        return false;
    }

    /// <summary>
    /// Works the same way as DeclaredIn21, over a different set of names. It also returns false
    /// without touching the registry for any name it does not list, including null and empty names.
    /// </summary>
    private static bool DeclaredIn22(string name, IStateGraphRegistry __registry)
    {
        // This is an ordinal, case-sensitive match on the full namespace-qualified name, like the
        // lookup above. Each label must be unique within this switch.
        switch (name)
        {
            // The cases up to DoorTransitionColourDefinitions call the type's own static
            // __StateRegister hook. Each case returns true straight after its single call.
            case "SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueDefinitions":
                // For example, "SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueDefinitions"
                // matches here. "SuperMetroid.Core.Areas.Tourian.TourianStatueAnimation" shares
                // the namespace but is answered only by DeclaredIn21.
                global::SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.GameplaySoundRequests":
                global::SuperMetroid.Core.Audio.GameplaySoundRequests.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaDraws":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaDraws.__StateRegister(__registry);
                return true;
            // MotherBrainBehavior and MotherBrainShotReactionResult share a namespace but are
            // separate labels. Looking up one never registers the other.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBehavior":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShotReactionResult":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShotReactionResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyWaveEffect":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyWaveEffect.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnDeathFadeStep":
                global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnDeathFadeStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoChoices":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoChoices.__StateRegister(__registry);
                return true;
            // One call registers one type. A caller that needs both Compatibility types listed
            // here must make one lookup per name.
            case "SuperMetroid.Core.Compatibility.PowerOnEarthquakeSoundDelay":
                global::SuperMetroid.Core.Compatibility.PowerOnEarthquakeSoundDelay.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.WrappingCountdown":
                global::SuperMetroid.Core.Compatibility.WrappingCountdown.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Artwork.DeadTorizoArtworkDefinitions":
                global::SuperMetroid.Core.Enemies.Artwork.DeadTorizoArtworkDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueRoomDefinitions":
                global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueRoomDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.CorpseRotWait":
                global::SuperMetroid.Core.Enemies.Corpses.CorpseRotWait.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonPartListingDefinitions":
                global::SuperMetroid.Core.Enemies.Dragon.DragonPartListingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirSpitEntity":
                global::SuperMetroid.Core.Enemies.Evir.EvirSpitEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowAnimations":
                global::SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowAnimations.__StateRegister(__registry);
                return true;
            // The label is matched as one string and is never split at the dots. Its last
            // segments, Rios and GerutaBehavior, must appear exactly as written.
            case "SuperMetroid.Core.Enemies.Rios.GerutaBehavior":
                global::SuperMetroid.Core.Enemies.Rios.GerutaBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Skultera.SkulteraEntity":
                global::SuperMetroid.Core.Enemies.Skultera.SkulteraEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotFoot":
                global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotFoot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypedTextDrawing":
                global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypedTextDrawing.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase":
                global::SuperMetroid.Core.Frontend.Ending.EndingCreditsPhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapPhaseDefinitions":
                global::SuperMetroid.Core.Frontend.FileSelect.FileSelectMapPhaseDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroNarrationPage":
                global::SuperMetroid.Core.Frontend.Intro.IntroNarrationPage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroNarrationTyping":
                global::SuperMetroid.Core.Frontend.Intro.IntroNarrationTyping.__StateRegister(__registry);
                return true;
            // This label sits directly under Frontend, one segment shorter than its neighbours. It
            // is matched only as the full string "SuperMetroid.Core.Frontend.DeathGameSequence".
            case "SuperMetroid.Core.Frontend.DeathGameSequence":
                global::SuperMetroid.Core.Frontend.DeathGameSequence.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.RoomEffectBlendDefinitions":
                global::SuperMetroid.Core.Fx.RoomEffectBlendDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ShownRoomEffectOverlay":
                global::SuperMetroid.Core.Fx.ShownRoomEffectOverlay.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.MessageBoxStep":
                global::SuperMetroid.Core.Hud.MessageBoxStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.GameplaySceneLayer":
                global::SuperMetroid.Core.Rendering.GameplaySceneLayer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.MotherBrainAscentDisplayDefinitions":
                global::SuperMetroid.Core.Rendering.MotherBrainAscentDisplayDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.ColoredDoorSequences":
                global::SuperMetroid.Core.Rooms.Doors.ColoredDoorSequences.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorPart":
                global::SuperMetroid.Core.Rooms.Doors.EyeDoorPart.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleIdentity":
                global::SuperMetroid.Core.Rooms.RoomObjects.CollectibleIdentity.__StateRegister(__registry);
                // The true here depends only on the name matching. The method does not look at
                // what the hook registered, so true means the hook ran and returned, not that any
                // entry was added.
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SaveStationSetup":
                global::SuperMetroid.Core.Rooms.RoomObjects.SaveStationSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusTerrainHazardCollision":
                global::SuperMetroid.Core.Samus.Abilities.SamusTerrainHazardCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.ShinesparkEchoDepartures":
                global::SuperMetroid.Core.Samus.Abilities.ShinesparkEchoDepartures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.InstalledPowerBombGlowColors":
                global::SuperMetroid.Core.Samus.Artwork.InstalledPowerBombGlowColors.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.DisplayPixels":
                global::SuperMetroid.Core.Spatial.DisplayPixels.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.DoorTransitionColourDefinitions":
                global::SuperMetroid.Core.World.DoorTransitionColourDefinitions.__StateRegister(__registry);
                return true;
            // From here on the cases are enumerations registered through the registry's Enum call.
            // Every one in this method passes useBitmask: false. The StateGraphName given must
            // match the case label exactly.
            case "SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorPhase":
                // Example: "SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorPhase" reaches this
                // case. The registry receives the enumeration through the generic argument and the
                // same text as its name, and the method returns true.
                __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorPhase>(
                    new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorPhase"), false);
                return true;
            case "SuperMetroid.Core.Audio.EnemySoundStop":
                __registry.Enum<global::SuperMetroid.Core.Audio.EnemySoundStop>(
                    new StateGraphName("SuperMetroid.Core.Audio.EnemySoundStop"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.BombTorizoHandPhase":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Torizo.BombTorizoHandPhase>(
                    new StateGraphName("SuperMetroid.Core.Bosses.Torizo.BombTorizoHandPhase"), false);
                return true;
            // The generic argument is the fully qualified global:: type, so which enumeration is
            // registered is fixed at compile time. The runtime string only decides which case runs
            // and what key is passed.
            case "SuperMetroid.Core.Enemies.Gunship.GunshipPhase":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Gunship.GunshipPhase>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Gunship.GunshipPhase"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadCueKind":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadCueKind>(
                    new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadCueKind"), false);
                return true;
            // TouchDeathAnimation sits directly under Enemies, so its label keeps that shorter
            // path. The StateGraphName string matches it.
            case "SuperMetroid.Core.Enemies.TouchDeathAnimation":
                __registry.Enum<global::SuperMetroid.Core.Enemies.TouchDeathAnimation>(
                    new StateGraphName("SuperMetroid.Core.Enemies.TouchDeathAnimation"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.CinematicSpritePose":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.CinematicSpritePose>(
                    new StateGraphName("SuperMetroid.Core.Frontend.Intro.CinematicSpritePose"), false);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusArmCannonDrawOrder":
                __registry.Enum<global::SuperMetroid.Core.Samus.Drawing.SamusArmCannonDrawOrder>(
                    new StateGraphName("SuperMetroid.Core.Samus.Drawing.SamusArmCannonDrawOrder"), false);
                // This is the final case. After it the switch closes, and every unlisted name
                // reaches the false return.
                return true;
        }
        // Only an unlisted name reaches this line, and no registration has happened for it.
        return false;
    }
}
