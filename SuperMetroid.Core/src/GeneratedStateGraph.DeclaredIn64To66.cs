/*
 * Resolves a fully qualified type name, given as a string, to the one step that registers that
 * type with an IStateGraphRegistry, and reports whether the name was recognised. Each of the three
 * methods below is a self-contained switch over its own set of names: a hit performs the
 * registration and returns true, and a miss touches nothing and returns false. Most types register
 * themselves through their own static __StateRegister, which is handed the same registry, while
 * the enums listed at the end of each switch are registered directly through the registry's
 * generic Enum method. No state is kept here between calls, so the methods can be called for any
 * name in any order, and calling one twice with the same name simply makes the same registration
 * call again.
 */
using System;
using System.Collections.Immutable;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{

    /// <summary>
    /// Looks up name among the type names this method knows and performs the matching registration
    /// with __registry; the bool result is the only sign of whether anything happened. Only the
    /// full dotted namespace path matches. For example, "SuperMetroid.Core.Assets.GameplayShading"
    /// calls GameplayShading.__StateRegister(__registry) and returns true. The short form
    /// "GameplayShading" returns false, and so does "SuperMetroid.Core.Assets.ColourKey", because
    /// that label sits in DeclaredIn65 and not here.
    /// </summary>
    private static bool DeclaredIn64(string name, IStateGraphRegistry __registry)
    {
        // A C# switch over string constants compares by ordinal string equality, so case and every
        // character must match exactly. With no case null, a null name passes every label and
        // reaches the false return, and an empty string likewise matches nothing. Case labels must
        // be unique within one switch, so a name has at most one branch here, and the order of the
        // cases has no effect on which one runs.
        switch (name)
        {
            // Each branch in this first group calls the named type's own static __StateRegister
            // and passes the caller's registry unchanged; what gets registered is decided by that
            // member, not here. Its outcome is not inspected: the branch returns true once the
            // call completes normally. If the call throws, the exception leaves this method before
            // any result is produced, so a caller never sees true for a registration that failed.
            case "SuperMetroid.Core.Assets.GameplayShading":
                SuperMetroid.Core.Assets.GameplayShading.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.TimedArtworkFrame":
                SuperMetroid.Core.Assets.TimedArtworkFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.Artwork.DraygonShades":
                SuperMetroid.Core.Bosses.Draygon.Artwork.DraygonShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.Artwork.KraidShades":
                SuperMetroid.Core.Bosses.Kraid.Artwork.KraidShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidRockLaunchDefinitions":
                SuperMetroid.Core.Bosses.Kraid.KraidRockLaunchDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainRainbowBeamColours":
                SuperMetroid.Core.Bosses.MotherBrain.Artwork.MotherBrainRainbowBeamColours.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaLifeDefinitions":
                SuperMetroid.Core.Bosses.MotherBrain.RinkaLifeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Artwork.EnemySheetDefinitions":
                SuperMetroid.Core.Enemies.Artwork.EnemySheetDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.Artwork.TourianCorpseShades":
                SuperMetroid.Core.Enemies.Corpses.Artwork.TourianCorpseShades.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirBodyEntity":
                SuperMetroid.Core.Enemies.Evir.EvirBodyEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipAnimations":
                SuperMetroid.Core.Enemies.Gunship.GunshipAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Platforms.PlatformsEntity":
                SuperMetroid.Core.Enemies.Platforms.PlatformsEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampPartListingDefinitions":
                SuperMetroid.Core.Enemies.Powamp.PowampPartListingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardCrawlStep":
                SuperMetroid.Core.Enemies.Yard.YardCrawlStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyAnimationPlayback":
                SuperMetroid.Core.Enemies.EnemyAnimationPlayback.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyHitboxReactionCheck":
                SuperMetroid.Core.Enemies.EnemyHitboxReactionCheck.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyHitboxRectangle":
                SuperMetroid.Core.Enemies.EnemyHitboxRectangle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyPlaceHistory":
                SuperMetroid.Core.Enemies.EnemyPlaceHistory.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingActorScene":
                SuperMetroid.Core.Frontend.Ending.EndingActorScene.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.FirefleaFlashShade":
                SuperMetroid.Core.Fx.FirefleaFlashShade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.SamusProjectileFamilyDefinitions":
                SuperMetroid.Core.Progression.SamusProjectileFamilyDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorObjectDrawDefinitions":
                SuperMetroid.Core.Rooms.Doors.EyeDoorObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.CollectiblePairBlock":
                SuperMetroid.Core.Rooms.LevelData.CollectiblePairBlock.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomAssetCatalogs":
                SuperMetroid.Core.Rooms.RoomAssetCatalogs.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.ProjectileSheetDefinitions":
                SuperMetroid.Core.Samus.Artwork.ProjectileSheetDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleBlockReactionExtensions":
                SuperMetroid.Core.Samus.Grapple.GrappleBlockReactionExtensions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationDelay":
                SuperMetroid.Core.Samus.Poses.SamusAnimationDelay.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.FxOverlayConversions":
                SuperMetroid.Core.Spatial.FxOverlayConversions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.EscapeShakingMain":
                SuperMetroid.Core.World.EscapeShakingMain.__StateRegister(__registry);
                return true;
            // Every branch ends in its own return, so control never falls from one case into the
            // next; C# rejects a non-empty case section that could fall through.
            case "SuperMetroid.Core.World.TourianStatueRoom":
                SuperMetroid.Core.World.TourianStatueRoom.__StateRegister(__registry);
                return true;
            // From here on the branches register enums directly instead of calling a member on the
            // type. Each one builds a StateGraphName from a string that repeats the case label
            // character for character, so the name given to the registry is the very string this
            // switch matched. Adding or renaming an enum case means changing both copies together;
            // otherwise the registered name and the lookup key drift apart.
            case "SuperMetroid.Core.Bosses.Kraid.KraidRisePhase":
                // Worked trace: the name "SuperMetroid.Core.Bosses.Kraid.KraidRisePhase" lands
                // here. Enum is called with KraidRisePhase as the type argument, a StateGraphName
                // wrapping that same string, and the literal false, and the method then returns
                // true. A name with a trailing space or different capitalisation misses this label
                // and ends at the false return. Unlike the forwarding branches, this branch
                // dereferences __registry itself, so a null registry raises NullReferenceException
                // here.
                __registry.Enum<SuperMetroid.Core.Bosses.Kraid.KraidRisePhase>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidRisePhase"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Beetom.BeetomSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.Beetom.BeetomSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Beetom.BeetomSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Kzan.KzanSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.Kzan.KzanSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Kzan.KzanSegment"), false);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.BombableReaction":
                __registry.Enum<SuperMetroid.Core.Rooms.LevelData.BombableReaction>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BombableReaction"), false);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame":
                __registry.Enum<SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusAtmosphereFrame"), false);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SquareSlopeColumnHalf":
                __registry.Enum<SuperMetroid.Core.Samus.Movement.SquareSlopeColumnHalf>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SquareSlopeColumnHalf"), false);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SquareSlopeRowHalf":
                // Returning right after the call means only one registration happens per
                // invocation, even for names close to one another in namespace and spelling, such
                // as the two SquareSlope enums, which are matched and registered independently.
                __registry.Enum<SuperMetroid.Core.Samus.Movement.SquareSlopeRowHalf>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SquareSlopeRowHalf"), false);
                return true;
        }
        // Reached for every unrecognised name, including null and empty. Nothing has been called
        // on __registry at this point, so a false result can be acted on without anything having
        // to be undone.
        return false;
    }

    /// <summary>
    /// Same contract as DeclaredIn64, over a different set of names: true after the single matching
    /// registration, false with no effect otherwise. "SuperMetroid.Core.Audio.ClipAudioBackend"
    /// calls ClipAudioBackend.__StateRegister(__registry) and returns true.
    /// "SuperMetroid.Core.Assets.GameplayShading" finds no label in this switch and returns false,
    /// even though DeclaredIn64 handles that name.
    /// </summary>
    private static bool DeclaredIn65(string name, IStateGraphRegistry __registry)
    {
        // Matching is on the string alone; the types themselves are referenced only inside the
        // branch bodies. If a type is renamed or moved to another namespace, its label has to be
        // updated by hand. Once the branch body is corrected, a stale label still compiles, while
        // the new fully qualified name goes unmatched and yields false.
        switch (name)
        {
            // These branches pass on the same registry instance the caller supplied, so every
            // registration made for a name lands in the caller's registry and not in any object
            // created by this method.
            case "SuperMetroid.Core.Assets.ColourKey":
                SuperMetroid.Core.Assets.ColourKey.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.ClipAudioBackend":
                SuperMetroid.Core.Audio.ClipAudioBackend.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonHealthBand":
                SuperMetroid.Core.Bosses.Botwoon.BotwoonHealthBand.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonPart":
                SuperMetroid.Core.Bosses.Draygon.DraygonPart.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectiles":
                SuperMetroid.Core.Bosses.Kraid.FakeKraidProjectiles.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidNailState":
                SuperMetroid.Core.Bosses.Kraid.KraidNailState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamRenderSnapshot":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamRenderSnapshot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyTailState":
                SuperMetroid.Core.Bosses.Ridley.RidleyTailState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnHealthBandDefinitions":
                SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnHealthBandDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoLook":
                SuperMetroid.Core.Bosses.Torizo.TorizoLook.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.BullOffTargetTurn":
                SuperMetroid.Core.Compatibility.BullOffTargetTurn.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.FallingSparkUnauthoredLaunch":
                SuperMetroid.Core.Compatibility.FallingSparkUnauthoredLaunch.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.FirstPlaceHolding":
                SuperMetroid.Core.Compatibility.FirstPlaceHolding.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.PeriodicDamageEnergyFraction":
                SuperMetroid.Core.Compatibility.PeriodicDamageEnergyFraction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.RidleyRandomRolls":
                SuperMetroid.Core.Compatibility.RidleyRandomRolls.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Beetom.BeetomLeapDefinitions":
                SuperMetroid.Core.Enemies.Beetom.BeetomLeapDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueFxData":
                SuperMetroid.Core.Enemies.Chozo.ChozoStatueFxData.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FallingSparks.FallingSparksBehavior":
                SuperMetroid.Core.Enemies.FallingSparks.FallingSparksBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipTopEntity":
                SuperMetroid.Core.Enemies.Gunship.GunshipTopEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleAnimations":
                SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleCadenceDefinitions":
                SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleCadenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.SmokePuffPlacements":
                SuperMetroid.Core.Enemies.Projectiles.SmokePuffPlacements.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateAnimations":
                SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresDestructionArtwork":
                SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresDestructionArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingFlyawayStarsMotion":
                SuperMetroid.Core.Frontend.Ending.EndingFlyawayStarsMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingShootingStarAnimations":
                SuperMetroid.Core.Frontend.Ending.EndingShootingStarAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapDefinitions":
                SuperMetroid.Core.Frontend.FileSelect.FileSelectMapDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapIcons":
                SuperMetroid.Core.Frontend.FileSelect.FileSelectMapIcons.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroCrossfade":
                SuperMetroid.Core.Frontend.Intro.IntroCrossfade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.BlockAnimationLoops":
                SuperMetroid.Core.Fx.BlockAnimationLoops.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.LibraryBackground":
                SuperMetroid.Core.Rooms.Backgrounds.LibraryBackground.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionFrame":
                SuperMetroid.Core.Rooms.RoomObjects.LastingBlockReactionFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusScrollCheckpoint":
                SuperMetroid.Core.Samus.Movement.SamusScrollCheckpoint.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusMovementTypeDefinition":
                SuperMetroid.Core.Samus.Poses.SamusMovementTypeDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.BombSpreadFlight":
                SuperMetroid.Core.Samus.Projectiles.BombSpreadFlight.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.SamusControlMode":
                SuperMetroid.Core.Samus.SamusControlMode.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomStates.RoomSetupEnemiesLoaded":
                SuperMetroid.Core.World.RoomStates.RoomSetupEnemiesLoaded.__StateRegister(__registry);
                return true;
            // ReadOnlySpanQueries sits directly in SuperMetroid.Core, the namespace this class is
            // declared in. The global:: alias makes name lookup start at the root namespace, so
            // SuperMetroid.Core is resolved from the top and cannot be taken as a nearer
            // declaration called SuperMetroid. Apart from that qualifier, the call forwards to
            // __StateRegister like the other branches.
            case "SuperMetroid.Core.ReadOnlySpanQueries":
                global::SuperMetroid.Core.ReadOnlySpanQueries.__StateRegister(__registry);
                return true;
            // The enum branches of this method follow the pattern of those in DeclaredIn64: the
            // type argument, the string inside StateGraphName and the case label all name the same
            // enum. The final argument is the literal false in each of them, so these branches
            // pass the registry nothing but the name and that flag.
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonDeathProgress":
                __registry.Enum<SuperMetroid.Core.Bosses.Botwoon.BotwoonDeathProgress>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonDeathProgress"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAscentPhase":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAscentPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAscentPhase"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Alcoon.AlcoonAction":
                __registry.Enum<SuperMetroid.Core.Enemies.Alcoon.AlcoonAction>(new StateGraphName("SuperMetroid.Core.Enemies.Alcoon.AlcoonAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.HitboxContactKind":
                __registry.Enum<SuperMetroid.Core.Enemies.HitboxContactKind>(new StateGraphName("SuperMetroid.Core.Enemies.HitboxContactKind"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Kago.KagoBugProjectileSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.Kago.KagoBugProjectileSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoBugProjectileSegment"), false);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteFamily":
                __registry.Enum<SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteFamily>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.Artwork.CinematicSpriteFamily"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileSegment":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileSegment"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateDraw":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.MotherBrainEscapeGateDraw"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationAccessSegment":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.StationAccessSegment>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationAccessSegment"), false);
                return true;
        }
        // Returns false without touching __registry. A null registry is only dereferenced inside a
        // matched branch, so an unknown name returns false cleanly even when __registry is null.
        return false;
    }

    /// <summary>
    /// The third lookup, in the same shape. "SuperMetroid.Core.Hud.ShownHud" runs
    /// ShownHud.__StateRegister(__registry) and returns true.
    /// "SuperMetroid.Core.Samus.Abilities.XrayPosture" is registered as an enum through
    /// __registry.Enum and returns true. "SuperMetroid.Core.Samus.SamusControlMode" returns false
    /// here because its label is in DeclaredIn65. Repeated calls with one name repeat the same
    /// registration call; how the registry treats a repeat is up to the registry.
    /// </summary>
    private static bool DeclaredIn66(string name, IStateGraphRegistry __registry)
    {
        // Uniqueness of labels is enforced only within this switch. Nothing in these methods
        // checks whether one name appears in more than one of them, and such a name would be
        // accepted by whichever method is called with it.
        switch (name)
        {
            // The branches from here down to SamusPoseTransitionPhaseDependencies forward to
            // __StateRegister, and the ones after it register enums. A type that declares
            // __StateRegister belongs in the forwarding group, and an enum goes through
            // __registry.Enum with its name repeated in StateGraphName. Position within the switch
            // does not change behaviour, so the grouping only helps reading.
            case "SuperMetroid.Core.Areas.Ceres.Artwork.CeresDoorFrameDefinitions":
                SuperMetroid.Core.Areas.Ceres.Artwork.CeresDoorFrameDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeCollapse":
                SuperMetroid.Core.Bosses.Crocomire.CrocomireBridgeCollapse.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidDeath":
                SuperMetroid.Core.Bosses.Kraid.KraidDeath.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidPlatformMovement":
                SuperMetroid.Core.Bosses.Kraid.KraidPlatformMovement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAnimations":
                SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectAnimations":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainEffectAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteEnemyState":
                SuperMetroid.Core.Bosses.MotherBrain.ZebetiteEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonCasualFlame":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonCasualFlame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlightDefinitions":
                SuperMetroid.Core.Bosses.Ridley.CeresRidleyFlightDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingMutationDefinitions":
                SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingMutationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoPosture":
                SuperMetroid.Core.Bosses.Torizo.TorizoPosture.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueDraws":
                SuperMetroid.Core.Enemies.Chozo.ChozoStatueDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatuePhase":
                SuperMetroid.Core.Enemies.Chozo.ChozoStatuePhase.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheCue":
                SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MaridiaSnails.OumEntity":
                SuperMetroid.Core.Enemies.MaridiaSnails.OumEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountSpawnSettings":
                SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.NoobTube.NoobTubeProjectileAnimation":
                SuperMetroid.Core.Enemies.NoobTube.NoobTubeProjectileAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.PipeBugDefinitions":
                SuperMetroid.Core.Enemies.PipeBugs.PipeBugDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Puyo.PuyoAnimations":
                SuperMetroid.Core.Enemies.Puyo.PuyoAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardDecisions":
                SuperMetroid.Core.Enemies.Yard.YardDecisions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.CommonParticipationEnemyEntity":
                SuperMetroid.Core.Enemies.CommonParticipationEnemyEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRoleKeys":
                SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionActorRoleKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapAnimations":
                SuperMetroid.Core.Frontend.FileSelect.FileSelectMapAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapBossMarker":
                SuperMetroid.Core.Frontend.Map.MapBossMarker.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.ShownHud":
                SuperMetroid.Core.Hud.ShownHud.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.AreaIdKeys":
                SuperMetroid.Core.Progression.AreaIdKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.SamusProjectileFamilies":
                SuperMetroid.Core.Progression.SamusProjectileFamilies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.SlopeGeometry":
                SuperMetroid.Core.Rooms.LevelData.SlopeGeometry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CritterWallBreakthroughObject":
                SuperMetroid.Core.Rooms.RoomObjects.CritterWallBreakthroughObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.ShinesparkMovementResult":
                SuperMetroid.Core.Samus.Abilities.ShinesparkMovementResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.SpikeHazardDefinitions":
                SuperMetroid.Core.Samus.Abilities.SpikeHazardDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationInstallDrainedFall":
                SuperMetroid.Core.Samus.Poses.SamusAnimationInstallDrainedFall.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusGroundedPoseTransitions":
                SuperMetroid.Core.Samus.Poses.SamusGroundedPoseTransitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusMuzzleOriginDefinitions":
                SuperMetroid.Core.Samus.Projectiles.SamusMuzzleOriginDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SpazerParticleState":
                SuperMetroid.Core.Samus.Projectiles.SpazerParticleState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Saves.SaveResourcesJsonDocument":
                SuperMetroid.Core.Saves.SaveResourcesJsonDocument.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Saves.SaveSlotRetention":
                SuperMetroid.Core.Saves.SaveSlotRetention.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.SamusPoseTransitionPhaseDependencies":
                SuperMetroid.Core.World.SamusPoseTransitionPhaseDependencies.__StateRegister(__registry);
                return true;
            // Each enum branch builds a new StateGraphName from its literal on every call and
            // returns true once Enum returns. If Enum throws, the exception propagates and the
            // method returns no value.
            case "SuperMetroid.Core.Areas.Ceres.CeresBabyShade":
                __registry.Enum<SuperMetroid.Core.Areas.Ceres.CeresBabyShade>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresBabyShade"), false);
                return true;
            case "SuperMetroid.Core.Areas.Ceres.CeresGetawayWingBeat":
                __registry.Enum<SuperMetroid.Core.Areas.Ceres.CeresGetawayWingBeat>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresGetawayWingBeat"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashShade":
                __registry.Enum<SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashShade>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidHurtFlashShade"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.CrawlerAction":
                __registry.Enum<SuperMetroid.Core.Enemies.Crawlers.CrawlerAction>(new StateGraphName("SuperMetroid.Core.Enemies.Crawlers.CrawlerAction"), false);
                return true;
            case "SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowSegment>(new StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitSegment":
                __registry.Enum<SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitSegment>(new StateGraphName("SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitSegment"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlaySegment":
                __registry.Enum<SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlaySegment>(new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlaySegment"), false);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayPosture":
                __registry.Enum<SuperMetroid.Core.Samus.Abilities.XrayPosture>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XrayPosture"), false);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusKnockbackDirection":
                __registry.Enum<SuperMetroid.Core.Samus.Movement.SamusKnockbackDirection>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusKnockbackDirection"), false);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SpazerComboPhase":
                __registry.Enum<SuperMetroid.Core.Samus.Projectiles.SpazerComboPhase>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SpazerComboPhase"), false);
                return true;
        }
        // As in the other two methods, a false result here means neither __StateRegister nor Enum
        // ran during this call.
        return false;
    }
}
