/*
 * Maps a fully qualified type name to the one registration call that describes that type to an
 * IStateGraphRegistry, and reports whether the name was known. Each of the two private static
 * methods holds one switch over exact name strings. Each case runs a single call and returns true
 * at once. Names that are enums go through the registry's generic Enum method. Every other name
 * calls that type's own static __StateRegister method, passing the same registry. A name that no
 * case matches falls to default, returns false and leaves the registry untouched, so a caller can
 * treat false as "not handled here".
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Handles forty type names. Ten of them are enums registered through __registry.Enum; the
    /// other thirty call their type's static __StateRegister with the same registry. The result is
    /// true only when a case matched and its single registration call has run. For a name not
    /// listed, the registry is not called and the result is false. The method keeps no state of its
    /// own, so the registry is the only thing it changes. Calling it twice with the same name
    /// repeats the registration, and whatever that does depends on the registry.
    /// </summary>
    private static bool DeclaredIn81(string name, IStateGraphRegistry __registry)
    {
        // A C# switch on a string compares by ordinal, case-sensitive equality against the
        // constant labels. Only the full namespace-qualified spelling matches, so a short name
        // such as "HopperPhase" alone finds no case and returns false. A null name matches no
        // constant label and also goes to default, returning false without touching the registry.
        switch (name)
        {
            // Shows the enum form. The type argument selects the enum, and a StateGraphName is
            // built from the same string as the case label. The trailing argument is the constant
            // false here and in every other Enum call in both methods. When adding an enum case,
            // keep the label and the StateGraphName text identical, as every existing enum case
            // does.
            case "SuperMetroid.Core.Areas.Tourian.EscapeAcidRisePhase":
                __registry.Enum<SuperMetroid.Core.Areas.Tourian.EscapeAcidRisePhase>(new StateGraphName("SuperMetroid.Core.Areas.Tourian.EscapeAcidRisePhase"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireTongueSegment":
                __registry.Enum<SuperMetroid.Core.Bosses.Crocomire.CrocomireTongueSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireTongueSegment"), false);
                return true;
            // Shows the non-enum form. The type's own static __StateRegister receives the registry
            // and decides what to record, so this method passes nothing else, neither the name nor
            // a flag. Whether a new type needs this form or the Enum form depends on whether it is
            // an enum. The case must use the call that matches the type.
            case "SuperMetroid.Core.Bosses.Draygon.DraygonEyeEffects":
                SuperMetroid.Core.Bosses.Draygon.DraygonEyeEffects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodySegment":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodySegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodySegment"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDescentPhase":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDescentPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDescentPhase"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassObjectDrawDefinitions":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassObjectDrawDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadCue":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainHeadCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectileMotion":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectileMotion>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainProjectileMotion"), false);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteReactions":
                SuperMetroid.Core.Bosses.MotherBrain.ZebetiteReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyLook":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonBodyLook.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyAnimations":
                SuperMetroid.Core.Bosses.Ridley.RidleyAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyExplosionDefinitions":
                SuperMetroid.Core.Bosses.Ridley.RidleyExplosionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyNeutralTailAction":
                SuperMetroid.Core.Bosses.Ridley.RidleyNeutralTailAction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoBehaviorDependencies":
                SuperMetroid.Core.Bosses.Torizo.TorizoBehaviorDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ChargingSoundResumption":
                SuperMetroid.Core.Compatibility.ChargingSoundResumption.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ShellFragmentFallPastCurve":
                SuperMetroid.Core.Compatibility.ShellFragmentFallPastCurve.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueLeg":
                SuperMetroid.Core.Enemies.Chozo.ChozoStatueLeg.__StateRegister(__registry);
                return true;
            // Although EnemyDefinitionId and EnemyDefinitionIdKeys share a prefix, they take
            // different paths. EnemyDefinitionId is registered through the Enum form here, while
            // the Keys type on the next case calls its own __StateRegister. Each name gets its own
            // case, because no prefix or partial match is performed.
            case "SuperMetroid.Core.Enemies.EnemyDefinitionId":
                __registry.Enum<SuperMetroid.Core.Enemies.EnemyDefinitionId>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"), false);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyDefinitionIdKeys":
                SuperMetroid.Core.Enemies.EnemyDefinitionIdKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyPlacedAt":
                SuperMetroid.Core.Enemies.EnemyPlacedAt.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyWeaponVulnerability":
                SuperMetroid.Core.Enemies.EnemyWeaponVulnerability.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Flies.FliesBehavior":
                SuperMetroid.Core.Enemies.Flies.FliesBehavior.__StateRegister(__registry);
                return true;
            // Worked example: the name "SuperMetroid.Core.Enemies.Hoppers.HopperAnimations" lands
            // here, calls HopperAnimations.__StateRegister(__registry) and returns true. Its
            // neighbour "SuperMetroid.Core.Enemies.Hoppers.HopperPhase" lands in the next case
            // instead and goes through __registry.Enum<HopperPhase> with a StateGraphName of that
            // same text.
            case "SuperMetroid.Core.Enemies.Hoppers.HopperAnimations":
                SuperMetroid.Core.Enemies.Hoppers.HopperAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hoppers.HopperPhase":
                __registry.Enum<SuperMetroid.Core.Enemies.Hoppers.HopperPhase>(new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperPhase"), false);
                return true;
            case "SuperMetroid.Core.Enemies.LiquidSurfaceStilled":
                SuperMetroid.Core.Enemies.LiquidSurfaceStilled.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sparks.SparkEntity":
                SuperMetroid.Core.Enemies.Sparks.SparkEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresFlightArtwork":
                SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresFlightArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryDefinitions":
                SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.AreaMapPictures":
                SuperMetroid.Core.Frontend.Map.AreaMapPictures.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.DisplayScene":
                SuperMetroid.Core.Rendering.DisplayScene.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.ScrollBand":
                SuperMetroid.Core.Rendering.ScrollBand.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Artwork.RoomBlockPictureNames":
                SuperMetroid.Core.Rooms.Artwork.RoomBlockPictureNames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BombTorizoHandSetup":
                SuperMetroid.Core.Rooms.RoomObjects.BombTorizoHandSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateDraw":
                __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.DownwardGateDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateDraw"), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeDebrisDefinitions":
                SuperMetroid.Core.Rooms.RoomObjects.NoobTubeDebrisDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObject":
                SuperMetroid.Core.Rooms.RoomObjects.NoobTubeObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacement":
                SuperMetroid.Core.Rooms.RoomObjects.RoomObjectPlacement.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleRopeSegment":
                __registry.Enum<SuperMetroid.Core.Samus.Grapple.GrappleRopeSegment>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrappleRopeSegment"), false);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusAccelerationMode":
                __registry.Enum<SuperMetroid.Core.Samus.Movement.SamusAccelerationMode>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusAccelerationMode"), false);
                return true;
            case "SuperMetroid.Core.Samus.SamusReserveAutoRecoveryStep":
                SuperMetroid.Core.Samus.SamusReserveAutoRecoveryStep.__StateRegister(__registry);
                return true;
            // Reached for every unlisted name, including null. Returning false without any
            // registry call lets the caller tell "handled here" apart from "not handled here",
            // with no partial registration on the false path.
            default: return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn81 over a separate set of forty-eight names. Seven of them are
    /// enums using the Enum form; the remaining forty-one call their type's static __StateRegister.
    /// It returns true after the one matching registration and false, with no registry call,
    /// otherwise.
    /// </summary>
    private static bool DeclaredIn82(string name, IStateGraphRegistry __registry)
    {
        // Matching rules are the same as in DeclaredIn81: exact, case-sensitive full names. A null
        // name reaches default and yields false.
        switch (name)
        {
            // Converters, fade data and picture definitions are registered the same way as entity
            // types. Each class's __StateRegister is simply handed the registry, so this switch
            // does not need to know what kind of type it dispatches to.
            case "SuperMetroid.Core.Assets.ActorDepthJsonConverter":
                SuperMetroid.Core.Assets.ActorDepthJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.GameplayDisplayFade":
                SuperMetroid.Core.Assets.GameplayDisplayFade.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.GameplayPictureDefinitions":
                SuperMetroid.Core.Assets.GameplayPictureDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounceDefinitions":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamAttackStepResult.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeCollapseProgress":
                SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeCollapseProgress.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathDefinitions":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonDeathDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameSpawnDefinitions":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonFlameSpawnDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonOpening":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonOpening.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPatternDefinitions":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonPatternDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonTentaclesEntity":
                SuperMetroid.Core.Bosses.Phantoon.PhantoonTentaclesEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyAttackChoices":
                SuperMetroid.Core.Bosses.Ridley.RidleyAttackChoices.__StateRegister(__registry);
                return true;
            // RidleyFireballCue is an enum, so it uses the Enum form with the case label repeated
            // as the StateGraphName. The neighbouring Ridley types are not enums and call their
            // own __StateRegister instead.
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFireballCue":
                __registry.Enum<SuperMetroid.Core.Bosses.Ridley.RidleyFireballCue>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyFireballCue"), false);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyHurtCarryLag":
                SuperMetroid.Core.Bosses.Ridley.RidleyHurtCarryLag.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyProjectileDamageDefinitions":
                SuperMetroid.Core.Bosses.Ridley.RidleyProjectileDamageDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.CrystalFlashReadsAsStoredShine":
                SuperMetroid.Core.Compatibility.CrystalFlashReadsAsStoredShine.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.YappingMawRetractionHold":
                SuperMetroid.Core.Compatibility.YappingMawRetractionHold.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Choot.ChootCue":
                SuperMetroid.Core.Enemies.Choot.ChootCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorAnimations":
                SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleBehavior":
                SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerEntity":
                SuperMetroid.Core.Enemies.PipeBugs.NorfairPipeBugFollowerEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileBehavior":
                SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileBehavior.__StateRegister(__registry);
                return true;
            // KraidRockCue sits under the Projectiles namespace and is registered as an enum. The
            // string must carry that exact namespace path for the case to match.
            case "SuperMetroid.Core.Enemies.Projectiles.KraidRockCue":
                __registry.Enum<SuperMetroid.Core.Enemies.Projectiles.KraidRockCue>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.KraidRockCue"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.HoltzEnemyState":
                SuperMetroid.Core.Enemies.Rios.HoltzEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Sbug.SbugEntity":
                SuperMetroid.Core.Enemies.Sbug.SbugEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolAnimations":
                SuperMetroid.Core.Enemies.Shaktool.ShaktoolAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateJump":
                SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateJump.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Waver.WaverEnemyState":
                SuperMetroid.Core.Enemies.Waver.WaverEnemyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionAnimations":
                SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingFlyawayFadeDefinitions":
                SuperMetroid.Core.Frontend.Ending.EndingFlyawayFadeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroBabyAnimations":
                SuperMetroid.Core.Frontend.Intro.IntroBabyAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.Artwork.TitleSpriteColouring":
                __registry.Enum<SuperMetroid.Core.Frontend.Title.Artwork.TitleSpriteColouring>(new StateGraphName("SuperMetroid.Core.Frontend.Title.Artwork.TitleSpriteColouring"), false);
                return true;
            case "SuperMetroid.Core.Fx.RoomFxOverlayRenderSnapshot":
                SuperMetroid.Core.Fx.RoomFxOverlayRenderSnapshot.__StateRegister(__registry);
                return true;
            // Both Progression types here, AreaBoss and SamusProjectileFamily, are enums and take
            // the Enum form. The false argument is unchanged from every other Enum call.
            case "SuperMetroid.Core.Progression.AreaBoss":
                __registry.Enum<SuperMetroid.Core.Progression.AreaBoss>(new StateGraphName("SuperMetroid.Core.Progression.AreaBoss"), false);
                return true;
            case "SuperMetroid.Core.Progression.SamusProjectileFamily":
                __registry.Enum<SuperMetroid.Core.Progression.SamusProjectileFamily>(new StateGraphName("SuperMetroid.Core.Progression.SamusProjectileFamily"), false);
                return true;
            // InstalledRoomArtwork and RoomLevelArtwork live in different namespaces,
            // Rooms.Artwork and Rooms. Each matches only under its own full path.
            case "SuperMetroid.Core.Rooms.Artwork.InstalledRoomArtwork":
                SuperMetroid.Core.Rooms.Artwork.InstalledRoomArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorCapPaint":
                SuperMetroid.Core.Rooms.Doors.DoorCapPaint.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallObjectDraws":
                SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallObjectDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleLookDraws":
                SuperMetroid.Core.Rooms.RoomObjects.CollectibleLookDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjects":
                SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomLevelArtwork":
                SuperMetroid.Core.Rooms.RoomLevelArtwork.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.Attract.AttractDemoDriver":
                SuperMetroid.Core.Runtime.Attract.AttractDemoDriver.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusXrayState":
                SuperMetroid.Core.Samus.Abilities.SamusXrayState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusRunningCadenceTiming":
                SuperMetroid.Core.Samus.Movement.SamusRunningCadenceTiming.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusEquippedSpinPoses":
                SuperMetroid.Core.Samus.Poses.SamusEquippedSpinPoses.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFrame":
                __registry.Enum<SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFrame>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ProjectileTrailFrame"), false);
                return true;
            // PixelFractionCarry is registered through its own __StateRegister. Like every case,
            // it returns true right after that call, so no later case is ever examined.
            case "SuperMetroid.Core.Spatial.PixelFractionCarry":
                SuperMetroid.Core.Spatial.PixelFractionCarry.__StateRegister(__registry);
                return true;
            // This case breaks the alphabetical run of the labels above it. Order has no effect on
            // which case runs, because a string switch selects the label equal to the input no
            // matter where it sits. A new case can therefore go anywhere, but its label must
            // differ from every other label in this switch, or the switch will not compile.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3WalkingPhase":
                __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3WalkingPhase>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainPhase3WalkingPhase"), false);
                return true;
            // Any name not listed in this switch, including null, arrives here. The method returns
            // false and makes no registry call.
            default: return false;
        }
    }
}
