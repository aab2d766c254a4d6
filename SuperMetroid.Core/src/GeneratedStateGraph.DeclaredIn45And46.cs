/*
 * Maps a type's full name to the code that registers that type with an IStateGraphRegistry,
 * through two private members of the static partial class GeneratedStateGraph. Each method is a
 * single string switch. A class or struct label passes the registry to that type's static
 * __StateRegister, and an enum label calls the registry's generic Enum with a StateGraphName built
 * from the same text. Any other name returns false. Neither method reads or writes a field, so the
 * only state involved is the registry passed in, which each matching case changes through its
 * calls. The bool result tells the caller whether this method handled the name.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Bosses.Botwoon;
using SuperMetroid.Core.Bosses.Crocomire;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.Ridley;
using SuperMetroid.Core.Bosses.Ridley.Artwork;
using SuperMetroid.Core.Bosses.SporeSpawn;
using SuperMetroid.Core.Bosses.Torizo;
using SuperMetroid.Core.Bosses.Torizo.Artwork;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Animals.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Enemies.Boulder;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.FuneNamihe;
using SuperMetroid.Core.Enemies.KiHunters;
using SuperMetroid.Core.Enemies.Magdollite;
using SuperMetroid.Core.Enemies.MamaTurtles;
using SuperMetroid.Core.Enemies.Metroids;
using SuperMetroid.Core.Enemies.Puyo;
using SuperMetroid.Core.Enemies.Rios;
using SuperMetroid.Core.Enemies.Shaktool;
using SuperMetroid.Core.Enemies.Shutters;
using SuperMetroid.Core.Enemies.SpacePirates;
using SuperMetroid.Core.Enemies.Waver;
using SuperMetroid.Core.Enemies.WorkRobots;
using SuperMetroid.Core.Enemies.YappingMaws;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Frontend.Map;
using SuperMetroid.Core.Frontend.Title;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Maps a type's full name to that type's state registration and reports whether the name was
    /// one of the names handled here. Labels are compared with ordinal, case-sensitive string
    /// equality, so the key must be the exact full name including its namespace;
    /// "supermetroid.core.assets.pictureshade" would not match. A null name matches no label,
    /// reaches default and returns false. Nothing is remembered between calls: each matching call
    /// runs the registration again against whichever registry is passed in.
    /// </summary>
    private static bool DeclaredIn45(string name, IStateGraphRegistry __registry)
    {
        // Every label is a compile-time constant and the compiler rejects duplicates, so exactly
        // one branch can match a given name and the order of the cases has no effect on the
        // result.
        switch (name)
        {
            // Classes and structs register themselves through their own static __StateRegister;
            // this method only forwards the registry it was given and adds nothing of its own for
            // these types.
            case "SuperMetroid.Core.Assets.PictureShade":
                // Calls are written fully qualified, so each one binds to the same type whatever
                // the using directives say, and two namespaces holding a type with the same short
                // name cannot be confused.
                SuperMetroid.Core.Assets.PictureShade.__StateRegister(__registry);
                // Returning right after the registration call is required, because C# rejects
                // control falling from one non-empty case into the next. Dropping this return is a
                // compile error, not a silent run into the Audio case below.
                return true;
            // The labels are grouped by namespace, so CinematicSoundQueues and RoomSoundKeys from
            // Audio sit together. Keeping a new entry beside its namespace neighbours makes it
            // easy to see whether a name is already listed.
            case "SuperMetroid.Core.Audio.CinematicSoundQueues":
                SuperMetroid.Core.Audio.CinematicSoundQueues.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.RoomSoundKeys":
                SuperMetroid.Core.Audio.RoomSoundKeys.__StateRegister(__registry);
                return true;
            // If CrocomireMeltDistortion is renamed or moved, the call below stops compiling but
            // the label string above it does not. Updating only the call leaves a label that only
            // the old full name can reach, so a lookup by the new name falls to default and
            // returns false.
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireMeltDistortion":
                SuperMetroid.Core.Bosses.Crocomire.CrocomireMeltDistortion.__StateRegister(__registry);
                return true;
            // KraidMouthCollisionEdges is reached only by its exact string. A lookup by the short
            // name "KraidMouthCollisionEdges" alone falls to default, since every label here
            // carries the full namespace prefix.
            case "SuperMetroid.Core.Bosses.Kraid.KraidMouthCollisionEdges":
                SuperMetroid.Core.Bosses.Kraid.KraidMouthCollisionEdges.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJointDefinitions":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckJointDefinitions.__StateRegister(__registry);
                return true;
            // The result of PhantoonFlameSpawns.__StateRegister is not inspected: this case
            // returns true once the call comes back. An exception thrown by that call propagates
            // out of DeclaredIn45 uncaught.
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameSpawns":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameSpawns.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyPogoTailAction":
                SuperMetroid.Core.Bosses.Ridley.RidleyPogoTailAction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnHealthBand":
                SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnHealthBand.__StateRegister(__registry);
                return true;
            // This case registers the outer type and then its two nested enums, so one lookup for
            // the outer name covers all three. The nested enums have no label of their own: a
            // lookup for "SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Spawn" falls to
            // default and returns false here.
            case "SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock":
                // The outer type's own registration runs first, then the Spawn and Mirroring enums
                // in that order. All three run every time this label matches, so repeating the
                // lookup repeats all three registrations.
                SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock.__StateRegister(__registry);
                // The "+" between the outer and the nested type follows the CLR full-name form for
                // nested types, as Type.FullName reports it, unlike the "." used between namespace
                // parts and before a top-level type. Keep the "+" when renaming either type.
                __registry.Enum<SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock.Spawn>(new StateGraphName("SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Spawn"), false);
                // Mirroring is registered exactly as Spawn is, with the same false second
                // argument. Another nested enum of CrumblePlugLeftBlock would need its own Enum
                // line here, because this case lists its nested enums one by one.
                __registry.Enum<SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock.Mirroring>(new StateGraphName("SuperMetroid.Core.Compatibility.CrumblePlugLeftBlock+Mirroring"), false);
                // This single true covers three registrations, so the caller cannot tell from the
                // result that more than one happened.
                return true;
            // The Compatibility group runs from here down to WreckedShipGhostFadeDefinitions, and
            // each of its cases makes exactly one __StateRegister call and nothing else.
            case "SuperMetroid.Core.Compatibility.RainbowBeamCameraCheckpoint":
                SuperMetroid.Core.Compatibility.RainbowBeamCameraCheckpoint.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SharedFadeStepCount":
                SuperMetroid.Core.Compatibility.SharedFadeStepCount.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.UnauthoredBeamVulnerability":
                SuperMetroid.Core.Compatibility.UnauthoredBeamVulnerability.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.WreckedShipGhostFadeDefinitions":
                SuperMetroid.Core.Compatibility.WreckedShipGhostFadeDefinitions.__StateRegister(__registry);
                return true;
            // ShownBossBodyPart lives in the BossBodies sub-namespace, so its label needs the
            // ".BossBodies" segment. "SuperMetroid.Core.Enemies.ShownBossBodyPart" would not
            // match.
            case "SuperMetroid.Core.Enemies.BossBodies.ShownBossBodyPart":
                SuperMetroid.Core.Enemies.BossBodies.ShownBossBodyPart.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheFireballAnimations":
                SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheFireballAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterAnimations":
                SuperMetroid.Core.Enemies.KiHunters.KiHunterAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleCue":
                SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleCue.__StateRegister(__registry);
                return true;
            // BabyTurtleCue and TurtleEntity share the MamaTurtles namespace but are separate
            // labels. A lookup for one registers only that one type.
            case "SuperMetroid.Core.Enemies.MamaTurtles.TurtleEntity":
                SuperMetroid.Core.Enemies.MamaTurtles.TurtleEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Metroids.MetroidEnemyState":
                SuperMetroid.Core.Enemies.Metroids.MetroidEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Puyo.PuyoSpawnSettings":
                SuperMetroid.Core.Enemies.Puyo.PuyoSpawnSettings.__StateRegister(__registry);
                return true;
            // The label follows the namespace the type is declared in, Rios, even though the type
            // name does not contain that word. The lookup key must include the Rios segment too.
            case "SuperMetroid.Core.Enemies.Rios.GerutaEnemyState":
                SuperMetroid.Core.Enemies.Rios.GerutaEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolSpawnSettings":
                SuperMetroid.Core.Enemies.Shaktool.ShaktoolSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateCue":
                SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Waver.WaverMotionDefinitions":
                SuperMetroid.Core.Enemies.Waver.WaverMotionDefinitions.__StateRegister(__registry);
                return true;
            // BossShadings and FrameCounters sit directly in SuperMetroid.Core.Enemies, so their
            // labels have one segment fewer than the sub-namespace entries above. Within each area
            // the deeper namespaces come first.
            case "SuperMetroid.Core.Enemies.BossShadings":
                SuperMetroid.Core.Enemies.BossShadings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FrameCounters":
                SuperMetroid.Core.Enemies.FrameCounters.__StateRegister(__registry);
                return true;
            // The Frontend area nests up to three levels, as in Frontend.Ending.Artwork here, and
            // the label must spell every level. CreditsRoles is found only as
            // "SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRoles".
            case "SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRoles":
                SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRoles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter":
                SuperMetroid.Core.Frontend.Ending.Artwork.EndingTextCharacter.__StateRegister(__registry);
                return true;
            // MapFraming is reached only through the Frontend.Map prefix. More Frontend entries,
            // such as FrontendFrame and the Intro and Title types, are handled by DeclaredIn46
            // rather than here.
            case "SuperMetroid.Core.Frontend.Map.MapFraming":
                SuperMetroid.Core.Frontend.Map.MapFraming.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FrontendDisplay":
                SuperMetroid.Core.Frontend.FrontendDisplay.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.AtmosphereOverlay":
                SuperMetroid.Core.Rendering.AtmosphereOverlay.__StateRegister(__registry);
                return true;
            // AtmosphereOverlay and XrayRoomDisplayRules are this method's Rendering entries.
            // PlacedPlanePicture from the same namespace is registered by DeclaredIn46, so a
            // Rendering name may belong to either method.
            case "SuperMetroid.Core.Rendering.XrayRoomDisplayRules":
                SuperMetroid.Core.Rendering.XrayRoomDisplayRules.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.RoomLevelPlane":
                SuperMetroid.Core.Rooms.Backgrounds.RoomLevelPlane.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.ScreenScrollChange":
                SuperMetroid.Core.Rooms.Scrolling.ScreenScrollChange.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusDrainedState":
                SuperMetroid.Core.Samus.Abilities.SamusDrainedState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.ShinesparkLaunch":
                SuperMetroid.Core.Samus.Abilities.ShinesparkLaunch.__StateRegister(__registry);
                return true;
            // RoomEntry is the last class or struct case in this method; every case after it
            // registers an enum directly.
            case "SuperMetroid.Core.World.RoomStates.RoomEntry":
                SuperMetroid.Core.World.RoomStates.RoomEntry.__StateRegister(__registry);
                return true;
            // Enums cannot declare methods in C#, so they cannot carry a __StateRegister; they are
            // registered directly through the registry's generic Enum call instead.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowPhase":
                // The StateGraphName text is the same string as the case label, so the name a type
                // is looked up by and the name it is registered under stay equal. Renaming the
                // enum or moving it to another namespace means changing the label, the type
                // argument and this string together.
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowPhase"), false);
                return true;
            // The compiler does not compare the literal passed to StateGraphName with the label or
            // the type argument. A typo in it would register RioSegment under a name that differs
            // from the one it was looked up by.
            case "SuperMetroid.Core.Enemies.Rios.RioSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.Rios.RioSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.RioSegment"), false);
                return true;
            // The generic type argument decides which enum is registered, and the StateGraphName
            // decides the name it is registered under. The case label only decides whether this
            // branch runs.
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectHelmetSegment":
                __registry.Enum<SuperMetroid.Core.Frontend.FileSelect.FileSelectHelmetSegment>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.FileSelectHelmetSegment"), false);
                return true;
            // EyeDoorPartPhase is registered here, while EyeDoorBodyPart from the same Doors
            // namespace is registered in DeclaredIn46. A name's namespace does not tell which of
            // the two methods handles it.
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorPartPhase":
                __registry.Enum<SuperMetroid.Core.Rooms.Doors.EyeDoorPartPhase>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorPartPhase"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SamusEaterPhase":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.SamusEaterPhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterPhase"), false);
                return true;
            // Every enum case in this method passes the same false second argument to Enum, and a
            // new enum case copied from these keeps that value.
            case "SuperMetroid.Core.Samus.Movement.LavaAcidRoomFx":
                __registry.Enum<SuperMetroid.Core.Samus.Movement.LavaAcidRoomFx>(new StateGraphName("SuperMetroid.Core.Samus.Movement.LavaAcidRoomFx"), false);
                return true;
            // False means this method registered nothing for the name and left the registry
            // untouched.
            default:
                // Nothing is thrown for an unknown or null name; the false result is the only sign
                // that this method did not handle it.
                return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn45 over a different set of names: an exact ordinal match on the
    /// full name registers that type and returns true, while a null or unknown name returns false
    /// without touching the registry.
    /// </summary>
    private static bool DeclaredIn46(string name, IStateGraphRegistry __registry)
    {
        // No null check is made on __registry. With a null registry, a matching enum case throws
        // NullReferenceException at its Enum call, and a matching class case passes null on to
        // that type's __StateRegister.
        switch (name)
        {
            // As above, a class or struct case only forwards the registry to the type's own
            // __StateRegister and returns true straight after it.
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonBehavior":
                // An exception from this __StateRegister call leaves the method without returning,
                // so the caller sees neither true nor false.
                SuperMetroid.Core.Bosses.Botwoon.BotwoonBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathStageDefinitions":
                SuperMetroid.Core.Bosses.Crocomire.CrocomireDeathStageDefinitions.__StateRegister(__registry);
                return true;
            // KraidCeilingRock and KraidHeadGrowthResume are handled here, while
            // KraidMouthCollisionEdges is handled by DeclaredIn45. The split between the two
            // methods does not follow namespaces.
            case "SuperMetroid.Core.Bosses.Kraid.KraidCeilingRock":
                SuperMetroid.Core.Bosses.Kraid.KraidCeilingRock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHeadGrowthResume":
                SuperMetroid.Core.Bosses.Kraid.KraidHeadGrowthResume.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyFactory":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyFactory.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRowReveal":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRowReveal.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowExplosionRequest":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowExplosionRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonCollision":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathExplosionDefinition":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathExplosionDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorObjects":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorObjects.__StateRegister(__registry);
                return true;
            // Artwork sub-namespaces appear under both Ridley and Torizo, and the label must
            // include the Artwork segment. "SuperMetroid.Core.Bosses.Ridley.RidleyWingPose" falls
            // to default.
            case "SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyWingPose":
                SuperMetroid.Core.Bosses.Ridley.Artwork.RidleyWingPose.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.Artwork.TorizoShades":
                SuperMetroid.Core.Bosses.Torizo.Artwork.TorizoShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoDecisionDefinitions":
                SuperMetroid.Core.Bosses.Torizo.TorizoDecisionDefinitions.__StateRegister(__registry);
                return true;
            // RoomBossEncounters sits directly in SuperMetroid.Core.Bosses and follows the boss
            // sub-namespace entries, the same layout DeclaredIn45 uses for its Enemies types.
            case "SuperMetroid.Core.Bosses.RoomBossEncounters":
                SuperMetroid.Core.Bosses.RoomBossEncounters.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.BoostRunCountdown":
                SuperMetroid.Core.Compatibility.BoostRunCountdown.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.EnemyProjectilePlaces":
                SuperMetroid.Core.Compatibility.EnemyProjectilePlaces.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.Artwork.DachoraShades":
                SuperMetroid.Core.Enemies.Animals.Artwork.DachoraShades.__StateRegister(__registry);
                return true;
            // The call is fully qualified, so it binds even though the directives at the top of
            // the file include none for SuperMetroid.Core.Enemies.Beetom. Adding or removing a
            // directive there would not change this binding.
            case "SuperMetroid.Core.Enemies.Beetom.BeetomEnemyState":
                SuperMetroid.Core.Enemies.Beetom.BeetomEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Boulder.BoulderEnemyState":
                SuperMetroid.Core.Enemies.Boulder.BoulderEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorSegment":
                SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorSegment.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorTranslucencyDefinitions":
                SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorTranslucencyDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadAnimations":
                SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleFamily":
                SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleFamily.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.HoltzFollowerEntity":
                SuperMetroid.Core.Enemies.Rios.HoltzFollowerEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shutters.ShutterTrigger":
                SuperMetroid.Core.Enemies.Shutters.ShutterTrigger.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateBehavior":
                SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateSide":
                SuperMetroid.Core.Enemies.SpacePirates.WalkingSpacePirateSide.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEnemyState":
                SuperMetroid.Core.Enemies.WorkRobots.UnpoweredWorkRobotEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotReactions":
                SuperMetroid.Core.Enemies.WorkRobots.WorkRobotReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimations":
                SuperMetroid.Core.Enemies.YappingMaws.YappingMawBodyProjectileAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawReactions":
                SuperMetroid.Core.Enemies.YappingMaws.YappingMawReactions.__StateRegister(__registry);
                return true;
            // EnemyReaction is declared in SuperMetroid.Core.Enemies itself, while
            // WorkRobotReactions and YappingMawReactions above sit in sub-namespaces. Each of the
            // three is a separate label with its own registration.
            case "SuperMetroid.Core.Enemies.EnemyReaction":
                SuperMetroid.Core.Enemies.EnemyReaction.__StateRegister(__registry);
                return true;
            // Each of the three Ending entries below registers one type. EndingCreditsPhaseGroups
            // does not bring in the Ending.Artwork types such as CreditsRoles, which DeclaredIn45
            // handles.
            case "SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups":
                SuperMetroid.Core.Frontend.Ending.EndingCreditsPhaseGroups.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingFinaleExitMotion":
                SuperMetroid.Core.Frontend.Ending.EndingFinaleExitMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingWhiteFlashScene":
                SuperMetroid.Core.Frontend.Ending.EndingWhiteFlashScene.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroNarrationText":
                SuperMetroid.Core.Frontend.Intro.IntroNarrationText.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroRinka":
                SuperMetroid.Core.Frontend.Intro.IntroRinka.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleTextSequenceDefinition":
                SuperMetroid.Core.Frontend.Title.TitleTextSequenceDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FrontendFrame":
                SuperMetroid.Core.Frontend.FrontendFrame.__StateRegister(__registry);
                return true;
            // ControllerInputState is the only entry from SuperMetroid.Core.Input in either
            // method, so any other Input type name reaches default here.
            case "SuperMetroid.Core.Input.ControllerInputState":
                SuperMetroid.Core.Input.ControllerInputState.__StateRegister(__registry);
                return true;
            // LockedDoorDefinitions, ProgressionOverwrite and SamusBeamCombinations are registered
            // here with __StateRegister. The Progression enum ZebesArea is registered further down
            // through Enum instead.
            case "SuperMetroid.Core.Progression.LockedDoorDefinitions":
                SuperMetroid.Core.Progression.LockedDoorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.ProgressionOverwrite":
                SuperMetroid.Core.Progression.ProgressionOverwrite.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.SamusBeamCombinations":
                SuperMetroid.Core.Progression.SamusBeamCombinations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.PlacedPlanePicture":
                SuperMetroid.Core.Rendering.PlacedPlanePicture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.ColoredDoorColorDefinition":
                SuperMetroid.Core.Rooms.Doors.ColoredDoorColorDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacements":
                SuperMetroid.Core.Rooms.RoomObjects.LoadStationPlacements.__StateRegister(__registry);
                return true;
            // StationAccessRule and LoadStationPlacements share RoomObjects with the enum
            // SamusEaterPhase, which DeclaredIn45 registers through Enum.
            case "SuperMetroid.Core.Rooms.RoomObjects.StationAccessRule":
                SuperMetroid.Core.Rooms.RoomObjects.StationAccessRule.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.SamusGrappleBeamDrawing":
                SuperMetroid.Core.Samus.Grapple.SamusGrappleBeamDrawing.__StateRegister(__registry);
                return true;
            // Three Projectiles types use __StateRegister here, while PowerBombExplosionStep from
            // the same namespace is registered as an enum below. Whether a type is a class, struct
            // or enum decides which form its case takes.
            case "SuperMetroid.Core.Samus.Projectiles.IceParticleState":
                SuperMetroid.Core.Samus.Projectiles.IceParticleState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFrameKeys":
                SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFrameKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusMissileIgnition":
                SuperMetroid.Core.Samus.Projectiles.SamusMissileIgnition.__StateRegister(__registry);
                // SamusMissileIgnition is the last class or struct case; every case after it, up
                // to default, registers an enum.
                return true;
            // Enum cases sit after the class cases only by grouping; like every enum in
            // DeclaredIn45, each one passes explicitMembersOnly: false.
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyInAcid":
                // CrocomireBodyInAcid is an enum, so unlike the Crocomire entries that call
                // __StateRegister, it is registered through the registry's Enum method with its
                // name written out.
                __registry.Enum<SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyInAcid>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyInAcid"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyStage":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyStage>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyStage"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHalf":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHalf>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.ZebetiteHalf"), false);
                return true;
            // The lookup key must use the declared spelling "IntroSpriteColouring", since the
            // match is exact; "IntroSpriteColoring" falls to default.
            case "SuperMetroid.Core.Frontend.Intro.Artwork.IntroSpriteColouring":
                __registry.Enum<SuperMetroid.Core.Frontend.Intro.Artwork.IntroSpriteColouring>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.IntroSpriteColouring"), false);
                return true;
            case "SuperMetroid.Core.Progression.ZebesArea":
                __registry.Enum<SuperMetroid.Core.Progression.ZebesArea>(new StateGraphName("SuperMetroid.Core.Progression.ZebesArea"), false);
                return true;
            // EyeDoorBodyPart is reachable only through this method, so a lookup of this name in
            // DeclaredIn45 returns false.
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorBodyPart":
                __registry.Enum<SuperMetroid.Core.Rooms.Doors.EyeDoorBodyPart>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorBodyPart"), false);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.SwingSpikeBlock":
                __registry.Enum<SuperMetroid.Core.Samus.Grapple.SwingSpikeBlock>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.SwingSpikeBlock"), false);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionStep":
                __registry.Enum<SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionStep>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.PowerBombExplosionStep"), false);
                return true;
            // No name is handled by both methods, so a name that reaches this branch was not
            // registered by either one.
            default:
                // As in DeclaredIn45, reaching this branch means no call was made on __registry
                // for this name.
                return false;
        }
    }
}
