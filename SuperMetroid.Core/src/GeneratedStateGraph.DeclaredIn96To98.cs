/*
 * Turns a fully qualified type name into that type's registration with an IStateGraphRegistry.
 * DeclaredIn96, DeclaredIn97 and DeclaredIn98 each hold their own set of names, and no name is
 * listed in more than one of them, so trying them in any order finds at most one match. A match
 * either hands the registry to the type's static __StateRegister or registers an enum under a
 * StateGraphName built from the same text, and then returns true. A miss makes no registry call
 * and returns false. The methods keep no state of their own, so each call stands alone.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// The switch compares the whole string ordinally and with case, so a name matches only when
    /// every character agrees with a case label. For example,
    /// "SuperMetroid.Core.Fx.quicksandReactions", the same name with a trailing space, and the
    /// short form "QuicksandReactions" all fall to default and return false. A null name also goes
    /// to default, because no case is written for null and nothing in the method dereferences the
    /// name first.
    /// </summary>
    private static bool DeclaredIn96(string name, IStateGraphRegistry __registry)
    {
        // Each case in this method makes exactly one registry call and returns at once, so there
        // is no fall-through and no half-finished work on a match. C# rejects two identical case
        // labels in one switch, so a name added twice within this method fails to compile. The
        // same name placed in two of the three methods would still compile, and which registration
        // ran would then depend on which method is asked first.
        switch (name)
        {
            // Type cases come first and enum cases after them. Among the type cases, types in a
            // deeper namespace come before those declared directly in the enclosing one: the
            // Frontend.Ending and Frontend.Pause.Artwork entries precede
            // Frontend.AttractDemoSchedule, and Samus.Poses precedes Samus.HudItemKeys. The order
            // only helps reading. Each case tests the full string, so moving a case changes no
            // result.
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonWallChange": SuperMetroid.Core.Bosses.Botwoon.BotwoonWallChange.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAxisApproach": SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidAxisApproach.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionGroup": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionGroup.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoBellyGlowRequest": SuperMetroid.Core.Bosses.Torizo.TorizoBellyGlowRequest.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoPostureDefinitions": SuperMetroid.Core.Bosses.Torizo.TorizoPostureDefinitions.__StateRegister(__registry); return true;
            // A case that calls __StateRegister compiles only while the named type exposes a
            // static __StateRegister that accepts this registry and is reachable from here.
            // Nothing checks the string label. If a type is renamed, the qualified call stops
            // compiling and gets updated, but the old label still compiles and keeps matching the
            // old name unless it is changed too.
            case "SuperMetroid.Core.Compatibility.PartwiseReversal": SuperMetroid.Core.Compatibility.PartwiseReversal.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.PirateFlinchFromHighestShot": SuperMetroid.Core.Compatibility.PirateFlinchFromHighestShot.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballAnimation": SuperMetroid.Core.Enemies.Alcoon.AlcoonFireballAnimation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraBehavior": SuperMetroid.Core.Enemies.Animals.DachoraBehavior.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.EyeDoor.EyeDoorShotState": SuperMetroid.Core.Enemies.EyeDoor.EyeDoorShotState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperFollowerState": SuperMetroid.Core.Enemies.LavaJumpers.NorfairLavaJumperFollowerState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileCue": SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileCue.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Waver.WaverAnimations": SuperMetroid.Core.Enemies.Waver.WaverAnimations.__StateRegister(__registry); return true;
            // EndingRewardJump and EndingSequenceDefinitions each get their own case. Sharing a
            // namespace gives no shared handling, and every type is reached only through its own
            // full name.
            case "SuperMetroid.Core.Frontend.Ending.EndingRewardJump": SuperMetroid.Core.Frontend.Ending.EndingRewardJump.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingSequenceDefinitions": SuperMetroid.Core.Frontend.Ending.EndingSequenceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveArrowShades": SuperMetroid.Core.Frontend.Pause.Artwork.PauseReserveArrowShades.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.AttractDemoSchedule": SuperMetroid.Core.Frontend.AttractDemoSchedule.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.FirefleaFlashAnimations": SuperMetroid.Core.Fx.FirefleaFlashAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.QuicksandReactions": SuperMetroid.Core.Fx.QuicksandReactions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Hud.PlacedHudPicture": SuperMetroid.Core.Hud.PlacedHudPicture.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Progression.AreaBossDefinitions": SuperMetroid.Core.Progression.AreaBossDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase": SuperMetroid.Core.Rooms.Doors.DoorTransitionPhase.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupPace": SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupPace.__StateRegister(__registry); return true;
            // DownwardGateProjectileWake is a type registered through its own __StateRegister. The
            // DownwardGateTriggerColor enum further down is a separate name with its own case, and
            // matching one never registers the other.
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileWake": SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileWake.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformObject": SuperMetroid.Core.Rooms.RoomObjects.ElevatorPlatformObject.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDraw": SuperMetroid.Core.Rooms.RoomObjects.RoomObjectDraw.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectScrollChanges": SuperMetroid.Core.Rooms.RoomObjects.RoomObjectScrollChanges.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition": SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusMetroidAttachmentFlash": SuperMetroid.Core.Samus.Abilities.SamusMetroidAttachmentFlash.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayRevealedBlocks": SuperMetroid.Core.Samus.Abilities.XrayRevealedBlocks.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationHold": SuperMetroid.Core.Samus.Poses.SamusAnimationHold.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.HudItemKeys": SuperMetroid.Core.Samus.HudItemKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Spatial.FloorZoom": SuperMetroid.Core.Spatial.FloorZoom.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.World.RoomStates.CeresRoomStateDefinitions": SuperMetroid.Core.World.RoomStates.CeresRoomStateDefinitions.__StateRegister(__registry); return true;
            // Enum cases do not call into the enum type. They register it directly, building the
            // StateGraphName from a second literal that repeats the case label word for word and
            // passing false as the last argument. The label and that literal are separate strings,
            // so an edit to one must be copied to the other, or the name that matches will differ
            // from the name that gets registered.
            case "SuperMetroid.Core.Assets.ColorChannel": __registry.Enum<SuperMetroid.Core.Assets.ColorChannel>(new StateGraphName("SuperMetroid.Core.Assets.ColorChannel"), false); return true;
            // Enum cases follow plain ordinal order of the full name: Assets, Bosses, Enemies,
            // Rooms here, with Crocomire before MotherBrain and then Alcoon, Evir and Polyp in
            // turn.
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaMutation": __registry.Enum<SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaMutation>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireArenaMutation"), false); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShard": __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShard>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainGlassShard"), false); return true;
            case "SuperMetroid.Core.Enemies.Alcoon.AlcoonCueKind": __registry.Enum<SuperMetroid.Core.Enemies.Alcoon.AlcoonCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Alcoon.AlcoonCueKind"), false); return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirSegment": __registry.Enum<SuperMetroid.Core.Enemies.Evir.EvirSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Evir.EvirSegment"), false); return true;
            case "SuperMetroid.Core.Enemies.Polyp.PolypSegment": __registry.Enum<SuperMetroid.Core.Enemies.Polyp.PolypSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Polyp.PolypSegment"), false); return true;
            // DownwardGateTriggerColor is also registered by Enums4 under the same name string,
            // there without the false argument. Renaming or moving the enum means changing the
            // label and the literal here as well as the line in Enums4.
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerColor": __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerColor>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateTriggerColor"), false); return true;
            // This path makes no registry call. Returning false means the name is not one of this
            // method's names; it does not mean a registration failed.
            default: return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn96 with a different set of names: an exact ordinal match makes
    /// one registration and returns true, and anything else returns false with no side effect.
    /// </summary>
    private static bool DeclaredIn97(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonMovement": SuperMetroid.Core.Bosses.Botwoon.BotwoonMovement.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidHurtFlashAnimations": SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidHurtFlashAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBrainPlayback": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBrainPlayback.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainColours": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainColours.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState": SuperMetroid.Core.Bosses.MotherBrain.RinkaEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyDrawnTailLinkDefinition": SuperMetroid.Core.Bosses.Ridley.RidleyDrawnTailLinkDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoRandomDefinitions": SuperMetroid.Core.Bosses.Torizo.TorizoRandomDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.NinjaPirateDiveFallStep": SuperMetroid.Core.Compatibility.NinjaPirateDiveFallStep.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Atomic.AtomicSpawnSettings": SuperMetroid.Core.Enemies.Atomic.AtomicSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperVictimDefinitions": SuperMetroid.Core.Enemies.Corpses.DeadSidehopperVictimDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipTakeoffDefinitions": SuperMetroid.Core.Enemies.Gunship.GunshipTakeoffDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadSpawnSettings": SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountDefinition": SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeMountDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.NoobTube.NoobTubeProjectileFrame": SuperMetroid.Core.Enemies.NoobTube.NoobTubeProjectileFrame.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampBalloonEntity": SuperMetroid.Core.Enemies.Powamp.PowampBalloonEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Ripper.GrappleRipperEntity": SuperMetroid.Core.Enemies.Ripper.GrappleRipperEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostEntity": SuperMetroid.Core.Enemies.WreckedShip.WreckedShipGhostEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinitions": SuperMetroid.Core.Escape.ZebesEscapeExplosionDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresSceneSpriteSheet": SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresSceneSpriteSheet.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionDefinitions": SuperMetroid.Core.Frontend.CeresCinematics.SpaceColonyCaptionDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingWavySamus": SuperMetroid.Core.Frontend.Ending.EndingWavySamus.__StateRegister(__registry); return true;
            // Frontend.EndingCreditsGamePhase follows the Frontend.Ending entries. Here the
            // grouping and plain ordinal order agree, since the dot after "Ending" sorts before
            // the letter 'C'.
            case "SuperMetroid.Core.Frontend.EndingCreditsGamePhase": SuperMetroid.Core.Frontend.EndingCreditsGamePhase.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Input.DemoInputState": SuperMetroid.Core.Input.DemoInputState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorPartLookDefinitions": SuperMetroid.Core.Rooms.Doors.EyeDoorPartLookDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeSetup": SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapeSetup.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Xray.XrayRoomOverlayDefinition": SuperMetroid.Core.Rooms.Xray.XrayRoomOverlayDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayRevealShapeDefinition": SuperMetroid.Core.Samus.Abilities.XrayRevealShapeDefinition.__StateRegister(__registry); return true;
            // Samus.Death.SamusDeathSequenceState here and
            // Samus.Abilities.SamusDeathSequenceFrames in DeclaredIn98 are different names in
            // different namespaces, each with its own case.
            case "SuperMetroid.Core.Samus.Death.SamusDeathSequenceState": SuperMetroid.Core.Samus.Death.SamusDeathSequenceState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseMetadata": SuperMetroid.Core.Samus.Poses.SamusPoseMetadata.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.BeamFlight": SuperMetroid.Core.Samus.Projectiles.BeamFlight.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem": SuperMetroid.Core.Samus.Projectiles.SamusBombProjectileSystem.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusDirectionAccelerations": SuperMetroid.Core.Samus.Projectiles.SamusDirectionAccelerations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Saves.SaveSlotStore": SuperMetroid.Core.Saves.SaveSlotStore.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.World.RoomStates.BrinstarRoomStateDefinitions": SuperMetroid.Core.World.RoomStates.BrinstarRoomStateDefinitions.__StateRegister(__registry); return true;
            // World.GameplayHudSetup follows World.RoomStates.BrinstarRoomStateDefinitions even
            // though 'G' sorts before 'R'. This comes from the deeper-namespace-first grouping of
            // the type cases, not from plain ordinal order.
            case "SuperMetroid.Core.World.GameplayHudSetup": SuperMetroid.Core.World.GameplayHudSetup.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidSinkStep": __registry.Enum<SuperMetroid.Core.Bosses.Kraid.KraidSinkStep>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidSinkStep"), false); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidOnTarget": __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidOnTarget>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidOnTarget"), false); return true;
            case "SuperMetroid.Core.Enemies.Choot.ChootFallingPath": __registry.Enum<SuperMetroid.Core.Enemies.Choot.ChootFallingPath>(new StateGraphName("SuperMetroid.Core.Enemies.Choot.ChootFallingPath"), false); return true;
            case "SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCueKind": __registry.Enum<SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.Deaths.EnemyDeathAndDropCueKind"), false); return true;
            case "SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowLevel": __registry.Enum<SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowLevel>(new StateGraphName("SuperMetroid.Core.Enemies.FaceBlocks.FaceBlockGlowLevel"), false); return true;
            // Enemies.NormalShotHit sits directly in Enemies yet falls between Enemies.FaceBlocks
            // and Enemies.Nuclear. Unlike the type cases, the enum cases follow plain ordinal
            // order of the whole name.
            case "SuperMetroid.Core.Enemies.NormalShotHit": __registry.Enum<SuperMetroid.Core.Enemies.NormalShotHit>(new StateGraphName("SuperMetroid.Core.Enemies.NormalShotHit"), false); return true;
            case "SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweepDirection": __registry.Enum<SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweepDirection>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSweepDirection"), false); return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroCinematicPhase": __registry.Enum<SuperMetroid.Core.Frontend.Intro.IntroCinematicPhase>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroCinematicPhase"), false); return true;
            // SlopeShapeKind, and CollectibleSequence on the next line, are two more enums that
            // Enums4 also registers under identical strings, so any rename touches both files.
            case "SuperMetroid.Core.Rooms.LevelData.SlopeShapeKind": __registry.Enum<SuperMetroid.Core.Rooms.LevelData.SlopeShapeKind>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.SlopeShapeKind"), false); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleSequence": __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.CollectibleSequence>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectibleSequence"), false); return true;
            default: return false;
        }
    }

    /// <summary>
    /// DeclaredIn98 works like the other two, except for the BeamShotCooldowns case, the only case
    /// in the three methods that makes two registry calls.
    /// </summary>
    private static bool DeclaredIn98(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
            // Areas.Ceres.CeresBabyAnimations is the only Areas entry across the three methods,
            // and it sorts first because "Ar" precedes "As".
            case "SuperMetroid.Core.Areas.Ceres.CeresBabyAnimations": SuperMetroid.Core.Areas.Ceres.CeresBabyAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Assets.SpriteSource": SuperMetroid.Core.Assets.SpriteSource.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidHead": SuperMetroid.Core.Bosses.Kraid.KraidHead.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalks": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalks.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Phantoon.Artwork.PhantoonShades": SuperMetroid.Core.Bosses.Phantoon.Artwork.PhantoonShades.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoCollision": SuperMetroid.Core.Bosses.Torizo.TorizoCollision.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoProjectilePlacementDefinitions": SuperMetroid.Core.Bosses.Torizo.TorizoProjectilePlacementDefinitions.__StateRegister(__registry); return true;
            // One lookup name registers two things here: the BeamShotCooldowns type through its
            // own __StateRegister, then its nested enum Shot. The enum call runs second, after
            // __StateRegister has returned, and only when the matched name is the container's.
            case "SuperMetroid.Core.Compatibility.BeamShotCooldowns":
                SuperMetroid.Core.Compatibility.BeamShotCooldowns.__StateRegister(__registry);
                // The nested enum's name string joins container and member with a plus sign, while
                // the type argument uses a dot. None of the three methods has a case for
                // "SuperMetroid.Core.Compatibility.BeamShotCooldowns+Shot", so asking for that
                // name returns false. Shot is registered only as a side effect of asking for
                // BeamShotCooldowns.
                __registry.Enum<SuperMetroid.Core.Compatibility.BeamShotCooldowns.Shot>(new StateGraphName("SuperMetroid.Core.Compatibility.BeamShotCooldowns+Shot"), false);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeDachoraEnemyState": SuperMetroid.Core.Enemies.Animals.EscapeDachoraEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Cacatac.CacatacEnemyState": SuperMetroid.Core.Enemies.Cacatac.CacatacEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileAnimation": SuperMetroid.Core.Enemies.EyeDoor.EyeDoorProjectileAnimation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.FallingSparks.FallingSparkMotionDefinitions": SuperMetroid.Core.Enemies.FallingSparks.FallingSparkMotionDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Gunship.GunshipTop": SuperMetroid.Core.Enemies.Gunship.GunshipTop.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiCollisionPartSpawnSettings": SuperMetroid.Core.Enemies.Hibashi.HibashiCollisionPartSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterMotionDefinitions": SuperMetroid.Core.Enemies.KiHunters.KiHunterMotionDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionAnimation": SuperMetroid.Core.Enemies.OldTourianWall.OldTourianWallExplosionAnimation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugState": SuperMetroid.Core.Enemies.PipeBugs.BrinstarPipeBugState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Platforms.PlatformMotionDefinitions": SuperMetroid.Core.Enemies.Platforms.PlatformMotionDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Shutters.GrowingShutterEnemyState": SuperMetroid.Core.Enemies.Shutters.GrowingShutterEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Shutters.GrowingShutterWait": SuperMetroid.Core.Enemies.Shutters.GrowingShutterWait.__StateRegister(__registry); return true;
            // Enemies.EnemyPickupState comes after the Enemies.Shutters entries although 'E' sorts
            // before 'S'. As elsewhere among the type cases, names in sub-namespaces are listed
            // before names declared directly in the namespace.
            case "SuperMetroid.Core.Enemies.EnemyPickupState": SuperMetroid.Core.Enemies.EnemyPickupState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Escape.Artwork.EscapeTimerPresentation": SuperMetroid.Core.Escape.Artwork.EscapeTimerPresentation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingExplosionFadeDefinitions": SuperMetroid.Core.Frontend.Ending.EndingExplosionFadeDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingPictureSprite": SuperMetroid.Core.Frontend.Ending.EndingPictureSprite.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationCharacter": SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationCharacter.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.SuperMetroidGame": SuperMetroid.Core.Frontend.SuperMetroidGame.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.AtmosphereEffectOverlay": SuperMetroid.Core.Fx.AtmosphereEffectOverlay.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Progression.AreaMapSize": SuperMetroid.Core.Progression.AreaMapSize.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Doors.TourianDoorDefinitions": SuperMetroid.Core.Rooms.Doors.TourianDoorDefinitions.__StateRegister(__registry); return true;
            // RoomCollisionTypeJsonConverter is registered through its __StateRegister like any
            // other type. The RoomCollisionType enum is a separate name registered by Enums4, so
            // this case does not cover it.
            case "SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeJsonConverter": SuperMetroid.Core.Rooms.LevelData.RoomCollisionTypeJsonConverter.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Runtime.OpeningDoorTransition": SuperMetroid.Core.Runtime.OpeningDoorTransition.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusDeathSequenceFrames": SuperMetroid.Core.Samus.Abilities.SamusDeathSequenceFrames.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Poses.SamusAnimationNameKeys": SuperMetroid.Core.Samus.Poses.SamusAnimationNameKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTrailChoice": SuperMetroid.Core.Samus.Projectiles.ProjectileTrailChoice.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Projectiles.SuperMissileShotState": SuperMetroid.Core.Samus.Projectiles.SuperMissileShotState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Spatial.FloorZoomStep": SuperMetroid.Core.Spatial.FloorZoomStep.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidMouthShapeReadKind": __registry.Enum<SuperMetroid.Core.Bosses.Kraid.KraidMouthShapeReadKind>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidMouthShapeReadKind"), false); return true;
            case "SuperMetroid.Core.Enemies.CeresEscapeStatus": __registry.Enum<SuperMetroid.Core.Enemies.CeresEscapeStatus>(new StateGraphName("SuperMetroid.Core.Enemies.CeresEscapeStatus"), false); return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonSegment": __registry.Enum<SuperMetroid.Core.Enemies.Dragon.DragonSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonSegment"), false); return true;
            // GameOverMenuOutcome, like every enum case in these three methods, passes false, so
            // none of the name-keyed enum registrations marks a type as flags.
            case "SuperMetroid.Core.Frontend.GameOver.GameOverMenuOutcome": __registry.Enum<SuperMetroid.Core.Frontend.GameOver.GameOverMenuOutcome>(new StateGraphName("SuperMetroid.Core.Frontend.GameOver.GameOverMenuOutcome"), false); return true;
            // MapCellShade, the last enum case, is also one of the Map enums that Enums4
            // registers, there under the same string and without the explicit false.
            case "SuperMetroid.Core.Map.MapCellShade": __registry.Enum<SuperMetroid.Core.Map.MapCellShade>(new StateGraphName("SuperMetroid.Core.Map.MapCellShade"), false); return true;
            default: return false;
        }
    }
}
