/*
 * Maps a fully qualified type name to the code that declares that type's state graph on a
 * registry. Two private static lookups, DeclaredIn10 and DeclaredIn11, each take a name and an
 * IStateGraphRegistry and run a string switch. On a match they perform one registration and return
 * true. Otherwise they fall through to default and return false without touching the registry.
 * Some types register themselves through their own static __StateRegister method, while others are
 * declared on the registry through its generic Enum method with a StateGraphName built from the
 * same string. Neither method keeps any state, so every effect lands in the registry that is
 * passed in.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace SuperMetroid.Core
{
    /// <summary>Assembly bootstrap: graph declarations for every eligible type in this assembly.</summary>
    public static partial class GeneratedStateGraph
    {
        /// <summary>
        /// Returns true after declaring the named type on __registry, or false with the registry
        /// untouched when the name is not one of this method's cases. The name must be the exact,
        /// case-sensitive, namespace-qualified form. For example,
        /// "SuperMetroid.Core.Spatial.TurnStep" calls TurnStep.__StateRegister and returns true,
        /// whereas "TurnStep" or "supermetroid.core.spatial.turnstep" reaches default and returns
        /// false. A null name also reaches default, because a C# string switch without a case null
        /// sends null there instead of throwing.
        /// </summary>
        private static bool DeclaredIn10(string name, IStateGraphRegistry __registry)
        {
            // A switch on a string compares with ordinal equality, so the order of the cases never
            // changes which one runs. The compiler rejects duplicate labels within one switch, so
            // each name maps to at most one action in this method.
            switch (name)
            {
                // Each case pairs a string literal with a global::-qualified call. The global::
                // prefix resolves the reference from the root namespace, so a type or namespace
                // named SuperMetroid declared closer in scope cannot shadow it. The literal is not
                // derived from the type: renaming or moving the type breaks the compile on the
                // call but leaves the label as it was, so both must be edited together, or lookups
                // by the new name will return false.
                case "SuperMetroid.Core.Assets.SpriteSourceKindDefinitions":
                    // The registry instance is forwarded unchanged, and what gets declared is
                    // decided entirely by the type's own __StateRegister. If that call throws, the
                    // exception propagates and the return below is never reached, so a caller
                    // never sees true for a registration that did not complete.
                    global::SuperMetroid.Core.Assets.SpriteSourceKindDefinitions.__StateRegister(__registry);
                    // True means only that a case matched and its call returned. This method does
                    // not check whether the registry already holds the name, so calling it twice
                    // with the same name calls __StateRegister twice.
                    return true;
                case "SuperMetroid.Core.Audio.AudioRequest":
                    global::SuperMetroid.Core.Audio.AudioRequest.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Audio.EnemySoundStopKeys":
                    global::SuperMetroid.Core.Audio.EnemySoundStopKeys.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Audio.FetchedMusicRequest":
                    global::SuperMetroid.Core.Audio.FetchedMusicRequest.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Kraid.KraidSinkSchedule":
                    global::SuperMetroid.Core.Bosses.Kraid.KraidSinkSchedule.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeAnimations":
                    global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTopTubeAnimations.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene":
                    global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyBabyScene.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Ridley.RidleyAudioRequests":
                    global::SuperMetroid.Core.Bosses.Ridley.RidleyAudioRequests.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Ridley.RidleyCollision":
                    global::SuperMetroid.Core.Bosses.Ridley.RidleyCollision.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Ridley.RidleyMapDefinitions":
                    global::SuperMetroid.Core.Bosses.Ridley.RidleyMapDefinitions.__StateRegister(__registry);
                    return true;
                // Types under Compatibility are dispatched exactly like the rest; the namespace
                // only has to appear in full in the key.
                case "SuperMetroid.Core.Compatibility.DrainingBabyMetroidFallShift":
                    global::SuperMetroid.Core.Compatibility.DrainingBabyMetroidFallShift.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Compatibility.ProbeMovementKept":
                    global::SuperMetroid.Core.Compatibility.ProbeMovementKept.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Alcoon.AlcoonEnemyState":
                    global::SuperMetroid.Core.Enemies.Alcoon.AlcoonEnemyState.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.BossBodies.BossBodyLayer":
                    global::SuperMetroid.Core.Enemies.BossBodies.BossBodyLayer.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Boyon.BoyonBounceCurve":
                    global::SuperMetroid.Core.Enemies.Boyon.BoyonBounceCurve.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjectDefinitions":
                    global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjectDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimation":
                    global::SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimation.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.EffectActors.RoomEffectActors":
                    global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActors.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSpawnSettings":
                    global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSpawnSettings.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Powamp.PowampBalloonStart":
                    global::SuperMetroid.Core.Enemies.Powamp.PowampBalloonStart.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Rios.HoltzFollowerState":
                    global::SuperMetroid.Core.Enemies.Rios.HoltzFollowerState.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingRewardActors":
                    global::SuperMetroid.Core.Frontend.Ending.EndingRewardActors.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.FileSelect.FileCopyRoutes":
                    global::SuperMetroid.Core.Frontend.FileSelect.FileCopyRoutes.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Map.MapScrollControls":
                    global::SuperMetroid.Core.Frontend.Map.MapScrollControls.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Fx.AtmosphereDrift":
                    global::SuperMetroid.Core.Fx.AtmosphereDrift.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerShots":
                    global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerShots.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.GreyDoorSetup":
                    global::SuperMetroid.Core.Rooms.RoomObjects.GreyDoorSetup.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Abilities.SamusShinesparkState":
                    global::SuperMetroid.Core.Samus.Abilities.SamusShinesparkState.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Abilities.SamusSuitPickupDefinitions":
                    global::SuperMetroid.Core.Samus.Abilities.SamusSuitPickupDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Abilities.XrayRevealVisit":
                    global::SuperMetroid.Core.Samus.Abilities.XrayRevealVisit.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Movement.SamusInsideBlockSamplePoints":
                    global::SuperMetroid.Core.Samus.Movement.SamusInsideBlockSamplePoints.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacementDefinitions":
                    global::SuperMetroid.Core.Samus.Projectiles.ProjectileTrailPlacementDefinitions.__StateRegister(__registry);
                    return true;
                // A type's role does not change how it is dispatched, whether it is a codec, a
                // definitions table or a state holder. Any type reached by these cases must expose
                // a static __StateRegister that accepts an IStateGraphRegistry, or this line does
                // not compile.
                case "SuperMetroid.Core.Saves.GameSaveJsonCodec":
                    global::SuperMetroid.Core.Saves.GameSaveJsonCodec.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Spatial.TurnStep":
                    global::SuperMetroid.Core.Spatial.TurnStep.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.World.RoomLoaderDependencies":
                    global::SuperMetroid.Core.World.RoomLoaderDependencies.__StateRegister(__registry);
                    return true;
                // From here on, names are declared through the registry's generic Enum method
                // instead of a member of the type. Nothing on the type itself is called, and the
                // registry works from the type argument and the name it is given.
                case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonSegment":
                    // The StateGraphName is built from the same literal as the case label, which
                    // keeps the declared name identical to the key that finds it. A typo in either
                    // copy would make the two disagree while still compiling. The third argument
                    // is the same literal false in every Enum case here.
                    __registry.Enum<global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonCannonSegment"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidVisibilityRequest":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidVisibilityRequest>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidVisibilityRequest"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBrainAction":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBrainAction>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBrainAction"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionStyle":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionStyle>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionStyle"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDrainedPhase":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDrainedPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDrainedPhase"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectCueKind":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectCueKind>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectCueKind"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPartCue":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.Phantoon.PhantoonPartCue>(new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonPartCue"), false);
                    return true;
                // EnemyHitboxScan sits directly under SuperMetroid.Core.Enemies rather than in a
                // per-enemy namespace, so its key has one segment fewer than its neighbours. The
                // label must follow the real namespace, not the pattern around it.
                case "SuperMetroid.Core.Enemies.EnemyHitboxScan":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyHitboxScan>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyHitboxScan"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateStartPost":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateStartPost>(new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateStartPost"), false);
                    return true;
                case "SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectAnchor":
                    __registry.Enum<global::SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectAnchor>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectAnchor"), false);
                    return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDropPhase":
                    __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDropPhase>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEggSlimeDropPhase"), false);
                    return true;
                case "SuperMetroid.Core.Fx.BlockAnimation":
                    __registry.Enum<global::SuperMetroid.Core.Fx.BlockAnimation>(new StateGraphName("SuperMetroid.Core.Fx.BlockAnimation"), false);
                    return true;
                case "SuperMetroid.Core.Samus.Grapple.GrappleCameraScroll":
                    __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrappleCameraScroll>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleCameraScroll"), false);
                    return true;
                // Adding a name here takes three matching edits: the case label, the type argument
                // and the StateGraphName literal. Leaving the literal stale still compiles but
                // declares the type under the old name.
                case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileKind":
                    __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileKind>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SamusProjectileKind"), false);
                    return true;
                // Any unmatched name lands here, including null, the empty string and a short name
                // without its namespace. Returning false rather than throwing lets a caller tell a
                // name this method does not handle apart from a completed registration.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Follows the same contract as DeclaredIn10 over a different set of names: an exact
        /// qualified name in, then either one registration and true, or false with the registry
        /// untouched. The two methods have no name in common. For example,
        /// "SuperMetroid.Core.Rooms.Doors.DoorDirection" returns false from DeclaredIn10 and true
        /// from DeclaredIn11, so it succeeds in exactly one of them.
        /// </summary>
        private static bool DeclaredIn11(string name, IStateGraphRegistry __registry)
        {
            // As in DeclaredIn10, matching is exact and ordinal, null goes to default, and case
            // order has no effect on the result.
            switch (name)
            {
                // Keys carry the whole namespace path, however deep. A type in
                // SuperMetroid.Core.Bosses.MotherBrain.Artwork, further down, needs the Artwork
                // segment in its label as well.
                case "SuperMetroid.Core.Areas.Tourian.TourianStatueParticleDefinitions":
                    // The registry passed to this method is the one handed to __StateRegister, so
                    // both lookups feed the same instance whenever a caller passes the same
                    // registry to each.
                    global::SuperMetroid.Core.Areas.Tourian.TourianStatueParticleDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Assets.PerspectiveFloorScenery":
                    global::SuperMetroid.Core.Assets.PerspectiveFloorScenery.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Assets.SpriteSheetFrame":
                    global::SuperMetroid.Core.Assets.SpriteSheetFrame.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Botwoon.BotwoonBehaviorDependencies":
                    global::SuperMetroid.Core.Bosses.Botwoon.BotwoonBehaviorDependencies.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Draygon.DraygonCadenceDefinitions":
                    global::SuperMetroid.Core.Bosses.Draygon.DraygonCadenceDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.Kraid.KraidNailLaunchDefinitions":
                    global::SuperMetroid.Core.Bosses.Kraid.KraidNailLaunchDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainRainbowColourFormat":
                    global::SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainRainbowColourFormat.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCadenceDefinitions":
                    global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainCadenceDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Compatibility.FollowingExplosionLeftVelocity":
                    global::SuperMetroid.Core.Compatibility.FollowingExplosionLeftVelocity.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Compatibility.ShaktoolDeathDeletesFirstListed":
                    global::SuperMetroid.Core.Compatibility.ShaktoolDeathDeletesFirstListed.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Compatibility.WaveScanRead":
                    global::SuperMetroid.Core.Compatibility.WaveScanRead.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Enemies.Kzan.KzanBottomEntity":
                    global::SuperMetroid.Core.Enemies.Kzan.KzanBottomEntity.__StateRegister(__registry);
                    return true;
                // EnemyRoomBinding lives directly in SuperMetroid.Core.Enemies, unlike the Kzan
                // entry just above, so its key stops one segment earlier.
                case "SuperMetroid.Core.Enemies.EnemyRoomBinding":
                    global::SuperMetroid.Core.Enemies.EnemyRoomBinding.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Escape.EscapeTimerCadenceDefinitions":
                    global::SuperMetroid.Core.Escape.EscapeTimerCadenceDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingSpriteRoleDefinition":
                    global::SuperMetroid.Core.Frontend.Ending.EndingSpriteRoleDefinition.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroEggEffectDefinitions":
                    global::SuperMetroid.Core.Frontend.Intro.IntroEggEffectDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframe":
                    global::SuperMetroid.Core.Frontend.Pause.Artwork.PauseWireframe.__StateRegister(__registry);
                    return true;
                // A converter type is handled like any other case. Only its static __StateRegister
                // is called here, and nothing in this method touches JSON.
                case "SuperMetroid.Core.Frontend.Title.TitleCardJsonConverter":
                    global::SuperMetroid.Core.Frontend.Title.TitleCardJsonConverter.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Fx.Artwork.LiquidArtwork":
                    global::SuperMetroid.Core.Fx.Artwork.LiquidArtwork.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Fx.LiquidTideDefinitions":
                    global::SuperMetroid.Core.Fx.LiquidTideDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Fx.RoomFxTypes":
                    global::SuperMetroid.Core.Fx.RoomFxTypes.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Gameplay.RoomBackgrounds":
                    global::SuperMetroid.Core.Gameplay.RoomBackgrounds.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Gameplay.RoomFrameLatch":
                    global::SuperMetroid.Core.Gameplay.RoomFrameLatch.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rendering.LayeredScene":
                    global::SuperMetroid.Core.Rendering.LayeredScene.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.Doors.ColoredDoorObject":
                    global::SuperMetroid.Core.Rooms.Doors.ColoredDoorObject.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.Doors.WreckedShipDoorDefinitions":
                    global::SuperMetroid.Core.Rooms.Doors.WreckedShipDoorDefinitions.__StateRegister(__registry);
                    return true;
                // BlockReaction and BlockReactionFamilies are separate keys with separate calls.
                // Matching is on the whole string, so a name that is merely a prefix of another
                // never selects the longer one's case.
                case "SuperMetroid.Core.Rooms.LevelData.BlockReaction":
                    global::SuperMetroid.Core.Rooms.LevelData.BlockReaction.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Rooms.LevelData.BlockReactionFamilies":
                    global::SuperMetroid.Core.Rooms.LevelData.BlockReactionFamilies.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Artwork.ChargeFlarePictures":
                    global::SuperMetroid.Core.Samus.Artwork.ChargeFlarePictures.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Colours.SamusShadeDefinitions":
                    global::SuperMetroid.Core.Samus.Colours.SamusShadeDefinitions.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Movement.SamusExtraDisplacement":
                    global::SuperMetroid.Core.Samus.Movement.SamusExtraDisplacement.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Movement.SquareSlopeQuadrant":
                    global::SuperMetroid.Core.Samus.Movement.SquareSlopeQuadrant.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Poses.SamusNoTransitionSetups":
                    global::SuperMetroid.Core.Samus.Poses.SamusNoTransitionSetups.__StateRegister(__registry);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.ProjectileTriggerObjects":
                    global::SuperMetroid.Core.Samus.Projectiles.ProjectileTriggerObjects.__StateRegister(__registry);
                    return true;
                // This is the last case that calls a method on the type itself. An exception
                // thrown inside it propagates out of DeclaredIn11 just as it does in DeclaredIn10.
                case "SuperMetroid.Core.World.RoomStates.WreckedShipRoomStateDefinitions":
                    global::SuperMetroid.Core.World.RoomStates.WreckedShipRoomStateDefinitions.__StateRegister(__registry);
                    return true;
                // The cases that call Enum start here, with the same rule as in DeclaredIn10. The
                // StateGraphName literal repeats the case label, so the registered name equals the
                // key used to find it.
                case "SuperMetroid.Core.Areas.Tourian.TourianAccessFloor":
                    __registry.Enum<global::SuperMetroid.Core.Areas.Tourian.TourianAccessFloor>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.TourianAccessFloor"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.Botwoon.BotwoonPathTraversal":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPathTraversal>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonPathTraversal"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.Crocomire.CrocomireStepCondition":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireStepCondition>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireStepCondition"), false);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassCue":
                    __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassCue>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassCue"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Chozo.LowerNorfairChozoHandPhase":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Chozo.LowerNorfairChozoHandPhase>(new StateGraphName("SuperMetroid.Core.Enemies.Chozo.LowerNorfairChozoHandPhase"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.EnemyHurtResponse":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyHurtResponse>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyHurtResponse"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayAction":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayAction>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayAction"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleSegment":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleSegment>(new StateGraphName("SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleSegment"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.Powamp.PowampBalloonSequence":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.Powamp.PowampBalloonSequence>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBalloonSequence"), false);
                    return true;
                case "SuperMetroid.Core.Enemies.YappingMaws.YappingMawAim":
                    __registry.Enum<global::SuperMetroid.Core.Enemies.YappingMaws.YappingMawAim>(new StateGraphName("SuperMetroid.Core.Enemies.YappingMaws.YappingMawAim"), false);
                    return true;
                // AttractDemoStep sits directly under SuperMetroid.Core.Frontend with no
                // sub-namespace, so its key is shorter than the other Frontend names; the label
                // has to match that exactly.
                case "SuperMetroid.Core.Frontend.AttractDemoStep":
                    __registry.Enum<global::SuperMetroid.Core.Frontend.AttractDemoStep>(new StateGraphName("SuperMetroid.Core.Frontend.AttractDemoStep"), false);
                    return true;
                case "SuperMetroid.Core.Rooms.Doors.DoorDirection":
                    // Both copies of the DoorDirection name must change together if the type
                    // moves, just as for every other Enum case.
                    __registry.Enum<global::SuperMetroid.Core.Rooms.Doors.DoorDirection>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorDirection"), false);
                    return true;
                // Reaching here means no case body ran, so nothing was declared. A false result is
                // therefore free of side effects on the registry, and retrying with a corrected
                // name is unaffected by this call.
                default:
                    return false;
            }
        }
    }
}
