/*
 * Maps a namespace-qualified type name to a registration call on an IStateGraphRegistry, with the
 * names split across three private lookup methods that work the same way. Each method is a single
 * string switch. A class or struct name is handed to that type's own static __StateRegister. An
 * enumeration name is registered directly through the registry's generic Enum method, with a
 * StateGraphName and a flags argument. The bool result is the only output: true after exactly one
 * registration, false when the name is not listed in that method. None of the three methods reads
 * or writes any field, so they share no state and need no order among their calls.
 */
namespace SuperMetroid.Core
{
    public static partial class GeneratedStateGraph
    {
        /// <summary>
        /// Runs the registration routine for one type, looked up by its full type name, and reports
        /// whether that name belongs to this group. The match is exact, case-sensitive string
        /// equality on the namespace-qualified name. A type that is renamed or moved to another
        /// namespace needs its case label (and, for enumerations, its StateGraphName) changed as
        /// well, or it is no longer found here. Each hit registers exactly one type. Nothing here
        /// records earlier calls, so asking twice for the same name runs its registration twice.
        /// </summary>
        private static bool DeclaredIn105(string name, IStateGraphRegistry __registry)
        {
            // C# rejects duplicate case labels, so a name can appear only once within this method.
            // Nothing here stops the same name from also being listed in DeclaredIn106 or
            // DeclaredIn107. A null name matches no case and falls through to return false. The
            // order of the cases has no effect on which one matches.
            switch (name)
            {
                // Classes and structs register themselves through their own static
                // __StateRegister, which receives the same registry instance. What gets described
                // for the type is decided in that routine, not here. Every such line returns true
                // only after the routine returns, so an exception thrown inside it propagates
                // instead of reporting a match.
                case "SuperMetroid.Core.Areas.Ceres.CeresShaftSteamVentMotions": SuperMetroid.Core.Areas.Ceres.CeresShaftSteamVentMotions.__StateRegister(__registry); return true;
                // Every call names its type in full. This file therefore needs no using
                // directives, and two types with the same short name in different namespaces
                // cannot be confused. Each type is written twice on the line: as a string that is
                // checked only when a lookup runs, and as an identifier that is checked when the
                // code is built.
                case "SuperMetroid.Core.Bosses.Draygon.DraygonPhaseStep": SuperMetroid.Core.Bosses.Draygon.DraygonPhaseStep.__StateRegister(__registry); return true;
                // Labels are laid out by namespace in alphabetical order, and this placement is
                // only a reading aid. A new MotherBrain entry belongs among these lines so readers
                // can find it, but it would match the same way anywhere in the switch.
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAcidChange": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAcidChange.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralDefinitions": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkDefinitions": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWalkDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.RainbowFramePart": SuperMetroid.Core.Bosses.MotherBrain.RainbowFramePart.__StateRegister(__registry); return true;
                // RidleyCollisionComponent and RidleyEntity are separate entries. A lookup of
                // either name calls only that type's routine from this method.
                case "SuperMetroid.Core.Bosses.Ridley.RidleyCollisionComponent": SuperMetroid.Core.Bosses.Ridley.RidleyCollisionComponent.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Ridley.RidleyEntity": SuperMetroid.Core.Bosses.Ridley.RidleyEntity.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Torizo.BombTorizoHandObjects": SuperMetroid.Core.Bosses.Torizo.BombTorizoHandObjects.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Torizo.TorizoCadenceDefinitions": SuperMetroid.Core.Bosses.Torizo.TorizoCadenceDefinitions.__StateRegister(__registry); return true;
                // Worked case: DeclaredIn105("SuperMetroid.Core.Compatibility.SamusShotCount", r)
                // calls SamusShotCount.__StateRegister(r) and returns true. The same string passed
                // to DeclaredIn106 or DeclaredIn107 returns false, because neither of them lists
                // it.
                case "SuperMetroid.Core.Compatibility.SamusShotCount": SuperMetroid.Core.Compatibility.SamusShotCount.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperCorpseDefinitions": SuperMetroid.Core.Enemies.Corpses.DeadSidehopperCorpseDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Gunship.GunshipLightDefinitions": SuperMetroid.Core.Enemies.Gunship.GunshipLightDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Metroids.MochtroidBehaviorDefinitions": SuperMetroid.Core.Enemies.Metroids.MochtroidBehaviorDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Shutters.ShuttersBehavior": SuperMetroid.Core.Enemies.Shutters.ShuttersBehavior.__StateRegister(__registry); return true;
                // EnemySpawnSettings sits directly in the Enemies namespace, so it comes after the
                // entries for sub-namespaces such as Shutters. Throughout the file, a namespace's
                // own types follow those of its sub-namespaces.
                case "SuperMetroid.Core.Enemies.EnemySpawnSettings": SuperMetroid.Core.Enemies.EnemySpawnSettings.__StateRegister(__registry); return true;
                // This label has the same depth as the one above: SuperMetroid.Core.Enemies
                // followed by the type name, with no further segment. Adding a segment would make
                // the lookup miss.
                case "SuperMetroid.Core.Enemies.QuadraticSpeedCurve": SuperMetroid.Core.Enemies.QuadraticSpeedCurve.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Escape.EscapeDiagonalShaking": SuperMetroid.Core.Escape.EscapeDiagonalShaking.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingShipShake": SuperMetroid.Core.Frontend.Ending.EndingShipShake.__StateRegister(__registry); return true;
                // Matching is case-sensitive, so the label keeps the type's own spelling,
                // Colourings. A lookup spelled Colorings, or the right letters in a different
                // case, returns false.
                case "SuperMetroid.Core.Frontend.Map.MapSpriteDrawnColourings": SuperMetroid.Core.Frontend.Map.MapSpriteDrawnColourings.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsPlacements": SuperMetroid.Core.Frontend.Options.Artwork.GameOptionsPlacements.__StateRegister(__registry); return true;
                // Fx is a top-level namespace under SuperMetroid.Core. The label is therefore only
                // three segments before the type name.
                case "SuperMetroid.Core.Fx.TextureDrift": SuperMetroid.Core.Fx.TextureDrift.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.Artwork.WrittenPictureSheet": SuperMetroid.Core.Rooms.Artwork.WrittenPictureSheet.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.Backgrounds.WrittenPicture": SuperMetroid.Core.Rooms.Backgrounds.WrittenPicture.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.Doors.EyeDoorObjects": SuperMetroid.Core.Rooms.Doors.EyeDoorObjects.__StateRegister(__registry); return true;
                // The next four entries share the Rooms.RoomObjects namespace. Each is still its
                // own case, and a hit on one registers only that type.
                case "SuperMetroid.Core.Rooms.RoomObjects.BlockReactionFrame": SuperMetroid.Core.Rooms.RoomObjects.BlockReactionFrame.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleSetup": SuperMetroid.Core.Rooms.RoomObjects.CollectibleSetup.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.CrittersEscapeWallSetupObject": SuperMetroid.Core.Rooms.RoomObjects.CrittersEscapeWallSetupObject.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateShotBlockSetup": SuperMetroid.Core.Rooms.RoomObjects.DownwardGateShotBlockSetup.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Abilities.SamusSuitPickupState": SuperMetroid.Core.Samus.Abilities.SamusSuitPickupState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Movement.VerticalCameraContext": SuperMetroid.Core.Samus.Movement.VerticalCameraContext.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Poses.SamusAimedPoseChoiceDefinitions": SuperMetroid.Core.Samus.Poses.SamusAimedPoseChoiceDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Poses.SamusAnimationDelays": SuperMetroid.Core.Samus.Poses.SamusAnimationDelays.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Poses.SamusPoseTraits": SuperMetroid.Core.Samus.Poses.SamusPoseTraits.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Projectiles.PlasmaParticleState": SuperMetroid.Core.Samus.Projectiles.PlasmaParticleState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Projectiles.SamusShotPool": SuperMetroid.Core.Samus.Projectiles.SamusShotPool.__StateRegister(__registry); return true;
                // SaveSlots is the last type in this group that has its own registration routine.
                // Every case after it goes through the registry's Enum method instead.
                case "SuperMetroid.Core.Saves.SaveSlots": SuperMetroid.Core.Saves.SaveSlots.__StateRegister(__registry); return true;
                // C# enumerations cannot declare methods, so they have no __StateRegister of their
                // own. They are registered here directly through the registry's Enum method. The
                // type goes in the generic argument and the name goes in again as a
                // StateGraphName.
                case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBodySegment":
                    // The string given to StateGraphName repeats the case label character for
                    // character. Edit the two together. If they drift apart, the name used to find
                    // this entry and the name it is registered under no longer agree.
                    __registry.Enum<SuperMetroid.Core.Bosses.Crocomire.CrocomireBodySegment>(
                        new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireBodySegment"), flags: false);
                    // Nothing returned by Enum is inspected, so reaching this return is the only
                    // sign that registration succeeded. An exception from Enum leaves the method
                    // without a result, just as one from __StateRegister does.
                    return true;
                // Two enumerations from the same Crocomire namespace still need separate cases.
                // Looking up one of them registers only that one.
                case "SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileMotion":
                    __registry.Enum<SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileMotion>(
                        new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileMotion"), flags: false);
                    return true;
                // Worked near miss: the string
                // "SuperMetroid.Core.Enemies.Kago.KagoBugProjectileCueKind, SuperMetroid.Core",
                // shaped like an assembly-qualified name, matches no label, so the method returns
                // false. Only the bare namespace-qualified name finds this case.
                case "SuperMetroid.Core.Enemies.Kago.KagoBugProjectileCueKind":
                    __registry.Enum<SuperMetroid.Core.Enemies.Kago.KagoBugProjectileCueKind>(
                        new StateGraphName("SuperMetroid.Core.Enemies.Kago.KagoBugProjectileCueKind"), flags: false);
                    return true;
                case "SuperMetroid.Core.Enemies.Metroids.MetroidMovement":
                    __registry.Enum<SuperMetroid.Core.Enemies.Metroids.MetroidMovement>(
                        new StateGraphName("SuperMetroid.Core.Enemies.Metroids.MetroidMovement"), flags: false);
                    return true;
                // The namespace segment is Rios while the type is HoltzAction. The label follows
                // the declared namespace, not the type's name, so a lookup built from the type
                // name alone would miss.
                case "SuperMetroid.Core.Enemies.Rios.HoltzAction":
                    __registry.Enum<SuperMetroid.Core.Enemies.Rios.HoltzAction>(
                        new StateGraphName("SuperMetroid.Core.Enemies.Rios.HoltzAction"), flags: false);
                    return true;
                case "SuperMetroid.Core.Enemies.Waver.WaverAction":
                    __registry.Enum<SuperMetroid.Core.Enemies.Waver.WaverAction>(
                        new StateGraphName("SuperMetroid.Core.Enemies.Waver.WaverAction"), flags: false);
                    return true;
                case "SuperMetroid.Core.Frontend.Pause.ReserveArrowState":
                    __registry.Enum<SuperMetroid.Core.Frontend.Pause.ReserveArrowState>(
                        new StateGraphName("SuperMetroid.Core.Frontend.Pause.ReserveArrowState"), flags: false);
                    return true;
                // No trimming or normalising is done before the switch. A name such as "
                // SuperMetroid.Core.Hud.HudEnergyTank", with a leading space, returns false even
                // though the type is listed here.
                case "SuperMetroid.Core.Hud.HudEnergyTank":
                    __registry.Enum<SuperMetroid.Core.Hud.HudEnergyTank>(
                        new StateGraphName("SuperMetroid.Core.Hud.HudEnergyTank"), flags: false);
                    return true;
                // This enumeration is registered as plain values even though its name is plural.
                // The flags argument is written by hand on each case and does not follow from the
                // type's name.
                case "SuperMetroid.Core.Rooms.Doors.DoorTransitionEnemyProjectiles":
                    __registry.Enum<SuperMetroid.Core.Rooms.Doors.DoorTransitionEnemyProjectiles>(
                        new StateGraphName("SuperMetroid.Core.Rooms.Doors.DoorTransitionEnemyProjectiles"), flags: false);
                    return true;
                case "SuperMetroid.Core.Samus.Artwork.ProjectileSpriteGroup":
                    __registry.Enum<SuperMetroid.Core.Samus.Artwork.ProjectileSpriteGroup>(
                        new StateGraphName("SuperMetroid.Core.Samus.Artwork.ProjectileSpriteGroup"), flags: false);
                    // This return is the last line any enumeration case in this method reaches.
                    // From here, control leaves the method without running the fall-through return
                    // below.
                    return true;
            }
            // False only means the name is not declared in this group. The registry has not been
            // touched, because every matching case returns before reaching this line.
            return false;
        }
        /// <summary>
        /// Same contract as DeclaredIn105 for a different set of names. The name must match a label
        /// exactly, a hit registers one type and returns true, and an unlisted or null name returns
        /// false without touching the registry.
        /// </summary>
        private static bool DeclaredIn106(string name, IStateGraphRegistry __registry)
        {
            // As in DeclaredIn105, there is no default label. A null or unknown name skips every
            // case and reaches the closing return false.
            switch (name)
            {
                // Draygon types appear in all three groups: DraygonPhaseStep in DeclaredIn105,
                // this one here, and two in DeclaredIn107. The groups are therefore not split by
                // namespace, and finding a type's entry means searching for its full name.
                case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonLook": SuperMetroid.Core.Bosses.Draygon.DraygonCannonLook.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Kraid.KraidEyeColours": SuperMetroid.Core.Bosses.Kraid.KraidEyeColours.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDrainedByBabyPhases": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDrainedByBabyPhases.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMainTubeDrop": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMainTubeDrop.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckTurnDefinitions": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainNeckTurnDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShake": SuperMetroid.Core.Bosses.MotherBrain.MotherBrainShake.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Ridley.CeresEncounter": SuperMetroid.Core.Bosses.Ridley.CeresEncounter.__StateRegister(__registry); return true;
                // The three Compatibility entries here are separate types from SamusShotCount in
                // DeclaredIn105 and from the two in DeclaredIn107, even though they share a
                // namespace.
                case "SuperMetroid.Core.Compatibility.BeamFiredOverLastShot": SuperMetroid.Core.Compatibility.BeamFiredOverLastShot.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Compatibility.DrainHoldsBombCount": SuperMetroid.Core.Compatibility.DrainHoldsBombCount.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Compatibility.MagdolliteApexGrowth": SuperMetroid.Core.Compatibility.MagdolliteApexGrowth.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Artwork.EncounterLooks": SuperMetroid.Core.Enemies.Artwork.EncounterLooks.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.BossBodies.BossBodyDepthKeys": SuperMetroid.Core.Enemies.BossBodies.BossBodyDepthKeys.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Boyon.BoyonEnemyState": SuperMetroid.Core.Enemies.Boyon.BoyonEnemyState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayState": SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.NoobTube.NoobTubeShardMirroring": SuperMetroid.Core.Enemies.NoobTube.NoobTubeShardMirroring.__StateRegister(__registry); return true;
                // EnemyProjectileMotion is a different type from the CrocomireProjectileMotion
                // enumeration in DeclaredIn105. Because every label is a full name, the similar
                // short names cannot collide.
                case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotion": SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileMotion.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPictureKeys": SuperMetroid.Core.Frontend.Ending.Artwork.EndingExplosionPictureKeys.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingSprite": SuperMetroid.Core.Frontend.Ending.EndingSprite.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Title.TitleSequenceDefinitions": SuperMetroid.Core.Frontend.Title.TitleSequenceDefinitions.__StateRegister(__registry); return true;
                // SequenceStep sits directly in Frontend, so it follows the Frontend.Title entry
                // above it. This is the same sub-namespace-first layout used in the other groups.
                case "SuperMetroid.Core.Frontend.SequenceStep": SuperMetroid.Core.Frontend.SequenceStep.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.LevelData.StoodForBlock": SuperMetroid.Core.Rooms.LevelData.StoodForBlock.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Abilities.XrayRevealOverlays": SuperMetroid.Core.Samus.Abilities.XrayRevealOverlays.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Movement.SamusHorizontalSpeedState": SuperMetroid.Core.Samus.Movement.SamusHorizontalSpeedState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Projectiles.ShinesparkEchoShotState": SuperMetroid.Core.Samus.Projectiles.ShinesparkEchoShotState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Projectiles.SpecialAttackParticleState": SuperMetroid.Core.Samus.Projectiles.SpecialAttackParticleState.__StateRegister(__registry); return true;
                // FloorView is registered through its own routine with the registry passed on
                // unchanged. What the registry learns about it is decided there.
                case "SuperMetroid.Core.Spatial.FloorView": SuperMetroid.Core.Spatial.FloorView.__StateRegister(__registry); return true;
                // This is the last type in this group with its own __StateRegister. From the next
                // case on, the group switches to Enum registrations.
                case "SuperMetroid.Core.World.RoomObjectPopulationLoaderDependencies": SuperMetroid.Core.World.RoomObjectPopulationLoaderDependencies.__StateRegister(__registry); return true;
                // From here on the cases are enumerations rather than types with their own
                // __StateRegister. Grouping them after the class entries only aids reading, since
                // a string switch matches regardless of position.
                case "SuperMetroid.Core.Animation.AnimationPlaceStage":
                    // The generic argument ties this line to the real type. Renaming or deleting
                    // the enumeration stops the code from building, whereas a typo in the label or
                    // the StateGraphName only shows up as a failed lookup or a wrong registered
                    // name.
                    __registry.Enum<SuperMetroid.Core.Animation.AnimationPlaceStage>(
                        new StateGraphName("SuperMetroid.Core.Animation.AnimationPlaceStage"), flags: false);
                    return true;
                // BabyMetroidWallMutation shares the MotherBrain namespace with the classes listed
                // above it. It is registered through Enum because it is an enumeration, not
                // because of where it lives.
                case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidWallMutation":
                    __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidWallMutation>(
                        new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidWallMutation"), flags: false);
                    return true;
                case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamGrowth":
                    __registry.Enum<SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamGrowth>(
                        new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamGrowth"), flags: false);
                    return true;
                // Worked case:
                // DeclaredIn106("SuperMetroid.Core.Bosses.Phantoon.PhantoonPathDirection", r)
                // calls r.Enum<PhantoonPathDirection> once with flags false and returns true.
                case "SuperMetroid.Core.Bosses.Phantoon.PhantoonPathDirection":
                    __registry.Enum<SuperMetroid.Core.Bosses.Phantoon.PhantoonPathDirection>(
                        new StateGraphName("SuperMetroid.Core.Bosses.Phantoon.PhantoonPathDirection"), flags: false);
                    return true;
                case "SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragment":
                    __registry.Enum<SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragment>(
                        new StateGraphName("SuperMetroid.Core.Bosses.Torizo.BombTorizoStatueFragment"), flags: false);
                    return true;
                case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaCueKind":
                    __registry.Enum<SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaCueKind>(
                        new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteLavaCueKind"), flags: false);
                    return true;
                // This is the only enumeration in these three groups registered with flags: true.
                // That tells the registry its values are bit flags that may be combined. Every
                // other enumeration here passes flags: false and is registered as plain values.
                // The argument should match how the enumeration is actually used; it is not
                // derived from the type.
                case "SuperMetroid.Core.Progression.SamusEquipmentFlags":
                    __registry.Enum<SuperMetroid.Core.Progression.SamusEquipmentFlags>(
                        new StateGraphName("SuperMetroid.Core.Progression.SamusEquipmentFlags"), flags: true);
                    // The return follows the single Enum call, as in every other enumeration case.
                    // Passing flags: true changes what the registry is told, but not what this
                    // method returns.
                    return true;
                case "SuperMetroid.Core.Samus.Movement.SpecialAirCollisionOutcome":
                    __registry.Enum<SuperMetroid.Core.Samus.Movement.SpecialAirCollisionOutcome>(
                        new StateGraphName("SuperMetroid.Core.Samus.Movement.SpecialAirCollisionOutcome"), flags: false);
                    return true;
                // SpeedEchoPhase and SpecialAirCollisionOutcome share the Samus.Movement
                // namespace. Each is found only by its own full name.
                case "SuperMetroid.Core.Samus.Movement.SpeedEchoPhase":
                    __registry.Enum<SuperMetroid.Core.Samus.Movement.SpeedEchoPhase>(
                        new StateGraphName("SuperMetroid.Core.Samus.Movement.SpeedEchoPhase"), flags: false);
                    return true;
                case "SuperMetroid.Core.Samus.Projectiles.SparkSegment":
                    __registry.Enum<SuperMetroid.Core.Samus.Projectiles.SparkSegment>(
                        new StateGraphName("SuperMetroid.Core.Samus.Projectiles.SparkSegment"), flags: false);
                    // After the final enumeration case, control returns here with true. Nothing
                    // else runs in the method once a case has matched.
                    return true;
            }
            // A false result only means this group does not list the name. DeclaredIn105 and
            // DeclaredIn107 hold separate lists, and nothing here consults them.
            return false;
        }
        /// <summary>
        /// Same contract as DeclaredIn105 and DeclaredIn106. A full type name that matches a label
        /// exactly registers that one type and returns true. Anything else, including null, returns
        /// false with the registry left as it was.
        /// </summary>
        private static bool DeclaredIn107(string name, IStateGraphRegistry __registry)
        {
            // The same rules hold for this switch: an exact, case-sensitive match on the full
            // name, no default label, and at most one case run per call.
            switch (name)
            {
                // InstalledDraygonCannonFrames lives in the Draygon.Artwork sub-namespace, so it
                // comes before DraygonBodyEntity, which sits directly in Bosses.Draygon.
                case "SuperMetroid.Core.Bosses.Draygon.Artwork.InstalledDraygonCannonFrames": SuperMetroid.Core.Bosses.Draygon.Artwork.InstalledDraygonCannonFrames.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Draygon.DraygonBodyEntity": SuperMetroid.Core.Bosses.Draygon.DraygonBodyEntity.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Kraid.KraidBodyShowing": SuperMetroid.Core.Bosses.Kraid.KraidBodyShowing.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Kraid.KraidObjectDefinitions": SuperMetroid.Core.Bosses.Kraid.KraidObjectDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyAttachment": SuperMetroid.Core.Bosses.Ridley.CeresRidleyAttachment.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnProjectileDefinitions": SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnProjectileDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Compatibility.MultiviolaLeftOrUpSpeed": SuperMetroid.Core.Compatibility.MultiviolaLeftOrUpSpeed.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Compatibility.OffRoomPlaces": SuperMetroid.Core.Compatibility.OffRoomPlaces.__StateRegister(__registry); return true;
                // EnemyFrameDisplays shares the Enemies.Artwork namespace with EncounterLooks in
                // DeclaredIn106. Registering one never registers the other from these methods.
                case "SuperMetroid.Core.Enemies.Artwork.EnemyFrameDisplays": SuperMetroid.Core.Enemies.Artwork.EnemyFrameDisplays.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Atomic.AtomicBehavior": SuperMetroid.Core.Enemies.Atomic.AtomicBehavior.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Boulder.BoulderBounceDefinitions": SuperMetroid.Core.Enemies.Boulder.BoulderBounceDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Cacatac.CacatacSpawnSettings": SuperMetroid.Core.Enemies.Cacatac.CacatacSpawnSettings.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjectSpawn": SuperMetroid.Core.Enemies.Chozo.ChozoStatueObjectSpawn.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimations": SuperMetroid.Core.Enemies.Dragon.DragonFireballAnimations.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Dragon.DragonWingState": SuperMetroid.Core.Enemies.Dragon.DragonWingState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Magdollite.MagdollitePartState": SuperMetroid.Core.Enemies.Magdollite.MagdollitePartState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleEnemyState": SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleEnemyState.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Projectiles.DownwardGateProjectileAnimation": SuperMetroid.Core.Enemies.Projectiles.DownwardGateProjectileAnimation.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Skultera.SkulteraBehavior": SuperMetroid.Core.Enemies.Skultera.SkulteraBehavior.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateAnimations": SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateAnimations.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Enemies.Waver.WaverSpawnSettings": SuperMetroid.Core.Enemies.Waver.WaverSpawnSettings.__StateRegister(__registry); return true;
                // RoomEnemyPlace sits directly in Enemies and follows all the Enemies
                // sub-namespace entries. This is the same placement as EnemySpawnSettings in
                // DeclaredIn105.
                case "SuperMetroid.Core.Enemies.RoomEnemyPlace": SuperMetroid.Core.Enemies.RoomEnemyPlace.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Escape.ZebesEscapeExplosionDraw": SuperMetroid.Core.Escape.ZebesEscapeExplosionDraw.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Ending.EndingShootingStarDefinition": SuperMetroid.Core.Frontend.Ending.EndingShootingStarDefinition.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryCollisionDefinitions": SuperMetroid.Core.Frontend.Intro.IntroBabyDiscoveryCollisionDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Fx.ConveyorBlockDefinitions": SuperMetroid.Core.Fx.ConveyorBlockDefinitions.__StateRegister(__registry); return true;
                // AreaMapProjection is in SuperMetroid.Core.Map, which is a different namespace
                // from Frontend.Map used by MapSpriteDrawnColourings in DeclaredIn105. A label
                // must include Frontend for that type and must leave it out for this one.
                case "SuperMetroid.Core.Map.AreaMapProjection": SuperMetroid.Core.Map.AreaMapProjection.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.RoomObjects.ResidentObjectProjectileHit": SuperMetroid.Core.Rooms.RoomObjects.ResidentObjectProjectileHit.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Rooms.RoomGroundDefinitions": SuperMetroid.Core.Rooms.RoomGroundDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Artwork.InstalledGrappleSwingFrames": SuperMetroid.Core.Samus.Artwork.InstalledGrappleSwingFrames.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Grapple.GrappleBodyPlacementDefinitions": SuperMetroid.Core.Samus.Grapple.GrappleBodyPlacementDefinitions.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Projectiles.BeamShot": SuperMetroid.Core.Samus.Projectiles.BeamShot.__StateRegister(__registry); return true;
                case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileOverreads": SuperMetroid.Core.Samus.Projectiles.SamusProjectileOverreads.__StateRegister(__registry); return true;
                // GameSaveJsonFormat shares the Saves namespace with SaveSlots in DeclaredIn105.
                // They are registered independently, and looking up one has no effect on the
                // other.
                case "SuperMetroid.Core.Saves.GameSaveJsonFormat": SuperMetroid.Core.Saves.GameSaveJsonFormat.__StateRegister(__registry); return true;
                // RoomTourianStatues is the last type in this group with its own routine. Every
                // case below uses the Enum path.
                case "SuperMetroid.Core.World.RoomTourianStatues": SuperMetroid.Core.World.RoomTourianStatues.__StateRegister(__registry); return true;
                // Each enumeration case passes the same name twice: once as the case label and
                // once as the StateGraphName. Adding a new enumeration here means writing both,
                // plus the flags argument, which is false for every enumeration in this group.
                case "SuperMetroid.Core.Audio.SamusSound":
                    // Worked case: DeclaredIn107("SuperMetroid.Core.Audio.SamusSound", r) calls
                    // r.Enum<SamusSound> with a StateGraphName of that same string and flags
                    // false, then returns true. Calling it a second time repeats the registration.
                    __registry.Enum<SuperMetroid.Core.Audio.SamusSound>(
                        new StateGraphName("SuperMetroid.Core.Audio.SamusSound"), flags: false);
                    return true;
                case "SuperMetroid.Core.Bosses.Kraid.KraidFootPhase":
                    __registry.Enum<SuperMetroid.Core.Bosses.Kraid.KraidFootPhase>(
                        new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidFootPhase"), flags: false);
                    return true;
                case "SuperMetroid.Core.Enemies.Chozo.ChozoHandAdmission":
                    __registry.Enum<SuperMetroid.Core.Enemies.Chozo.ChozoHandAdmission>(
                        new StateGraphName("SuperMetroid.Core.Enemies.Chozo.ChozoHandAdmission"), flags: false);
                    return true;
                case "SuperMetroid.Core.Enemies.Dragon.DragonAction":
                    __registry.Enum<SuperMetroid.Core.Enemies.Dragon.DragonAction>(
                        new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonAction"), flags: false);
                    return true;
                // HopperSegment and WallSpacePirateSegment, below, are separate enumerations in
                // different namespaces. Each has its own case and its own StateGraphName.
                case "SuperMetroid.Core.Enemies.Hoppers.HopperSegment":
                    __registry.Enum<SuperMetroid.Core.Enemies.Hoppers.HopperSegment>(
                        new StateGraphName("SuperMetroid.Core.Enemies.Hoppers.HopperSegment"), flags: false);
                    return true;
                case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateSegment":
                    __registry.Enum<SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateSegment>(
                        new StateGraphName("SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateSegment"), flags: false);
                    return true;
                case "SuperMetroid.Core.Map.MapCellKind":
                    __registry.Enum<SuperMetroid.Core.Map.MapCellKind>(
                        new StateGraphName("SuperMetroid.Core.Map.MapCellKind"), flags: false);
                    return true;
                // TextLanguage shares the Progression namespace with SamusEquipmentFlags in
                // DeclaredIn106. This one passes flags false, so the flags setting is chosen per
                // type and not per namespace.
                case "SuperMetroid.Core.Progression.TextLanguage":
                    __registry.Enum<SuperMetroid.Core.Progression.TextLanguage>(
                        new StateGraphName("SuperMetroid.Core.Progression.TextLanguage"), flags: false);
                    return true;
                case "SuperMetroid.Core.Samus.Artwork.SamusDeathExplosionFrame":
                    __registry.Enum<SuperMetroid.Core.Samus.Artwork.SamusDeathExplosionFrame>(
                        new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusDeathExplosionFrame"), flags: false);
                    return true;
            }
            // Reached only when no case matched. The result tells the caller nothing about the
            // other two groups.
            return false;
        }
    }
}
