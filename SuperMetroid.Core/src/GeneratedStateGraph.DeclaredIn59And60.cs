/*
 * Turns a fully qualified type name into one call involving the given registry, split across two
 * lookup methods that each cover their own fixed set of names. Each method switches on the exact
 * name string. A match either calls the named type's static __StateRegister with the registry, or
 * calls the registry's own Enum<T> with that type, and then returns true. A name a method does not
 * list returns false and leaves the registry untouched, so the bool tells the caller whether that
 * method handled the name. Neither method keeps any state between calls.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Handles 56 names: 41 that are passed to the named type's static __StateRegister, and 15 that
    /// go through the registry's Enum&lt;T&gt; method. The registry is handed straight into every
    /// matched call, so whatever those calls record lands in the caller's registry instance; this
    /// method neither creates nor stores it. A name is handled only when it matches a case label in
    /// full, so the whole namespace path is required. "CrocomireBodyCue" on its own matches nothing
    /// here.
    /// </summary>
    private static bool DeclaredIn59(string name, global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // A switch on a string uses ordinal, case-sensitive equality, so different casing or stray
        // whitespace falls through to the false return. A null name matches no label and also
        // reaches return false instead of throwing. The compiler rejects two identical labels in
        // one switch, so each name can appear at most once in this method, and the order of the
        // labels has no effect on which case runs.
        switch (name)
        {
            // Every case in this first block has the same shape: call the type's static
            // __StateRegister with the registry, then return true. The global:: prefix makes the
            // type path resolve from the root namespace, so a nested namespace or type also called
            // SuperMetroid cannot redirect the lookup. If __StateRegister throws, the exception
            // leaves this method and the return true is never reached.
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCue": global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyCue.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireMouthDefinitions": global::SuperMetroid.Core.Bosses.Crocomire.CrocomireMouthDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidRandomDefinitions": global::SuperMetroid.Core.Bosses.Kraid.KraidRandomDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity": global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBodyEntity.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionStyles": global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainDeathExplosionStyles.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRow": global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainMuralRow.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnPointDefinitions": global::SuperMetroid.Core.Bosses.MotherBrain.RinkaSpawnPointDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresRidleyHealthBand": global::SuperMetroid.Core.Bosses.Ridley.CeresRidleyHealthBand.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnEntity": global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnEntity.__StateRegister(__registry); return true;
            // The case label and the called type are written separately. When a type moves to
            // another namespace, both the string and the global:: path must change together.
            // Updating only the type path still compiles but keeps the old name as the lookup key,
            // so a caller passing the new name gets false.
            case "SuperMetroid.Core.Compatibility.LeftBeamStartFromLastShot": global::SuperMetroid.Core.Compatibility.LeftBeamStartFromLastShot.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.ReserveRowToggleSpreadBombSpeed": global::SuperMetroid.Core.Compatibility.ReserveRowToggleSpreadBombSpeed.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Bull.BullReactions": global::SuperMetroid.Core.Enemies.Bull.BullReactions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.NamiheSpawnSettings": global::SuperMetroid.Core.Enemies.FuneNamihe.NamiheSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleEnemyState": global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleEnemyState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.MaridiaSnails.OumCollisionDefinitions": global::SuperMetroid.Core.Enemies.MaridiaSnails.OumCollisionDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Metroids.MetroidCadenceDefinitions": global::SuperMetroid.Core.Enemies.Metroids.MetroidCadenceDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimb": global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateClimb.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateEnemyState": global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateEnemyState.__StateRegister(__registry); return true;
            // Deeper namespaces are spelled out in full in the label. For this entry the lookup
            // string must include the Frontend.CeresCinematics.Artwork segments, and the short
            // type name alone returns false.
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresDestructionActorPlacement": global::SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresDestructionActorPlacement.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionSceneDefinitions": global::SuperMetroid.Core.Frontend.CeresCinematics.CeresDestructionSceneDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingShootingStars": global::SuperMetroid.Core.Frontend.Ending.EndingShootingStars.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectLayout": global::SuperMetroid.Core.Frontend.FileSelect.FileSelectLayout.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectMapNavigation": global::SuperMetroid.Core.Frontend.FileSelect.FileSelectMapNavigation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroNarrationActors": global::SuperMetroid.Core.Frontend.Intro.IntroNarrationActors.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Map.Artwork.WorldMapLabelPositions": global::SuperMetroid.Core.Frontend.Map.Artwork.WorldMapLabelPositions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.RoomEffectOverlay": global::SuperMetroid.Core.Fx.RoomEffectOverlay.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImage": global::SuperMetroid.Core.Rooms.Artwork.RoomBackgroundImage.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSetKeys": global::SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSetKeys.__StateRegister(__registry); return true;
            // Nothing here records which names were already handled, so calling this method twice
            // with the same name calls __StateRegister twice. Whether a repeat matters depends on
            // what that call and the registry do with it.
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleObject": global::SuperMetroid.Core.Rooms.RoomObjects.CollectibleObject.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SamusTriggerPoint": global::SuperMetroid.Core.Rooms.RoomObjects.SamusTriggerPoint.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SaveStationTriggerGeometry": global::SuperMetroid.Core.Rooms.RoomObjects.SaveStationTriggerGeometry.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationAccessObjectDefinitions": global::SuperMetroid.Core.Rooms.RoomObjects.StationAccessObjectDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.ShinesparkFrame": global::SuperMetroid.Core.Samus.Abilities.ShinesparkFrame.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Artwork.GrappleSheets": global::SuperMetroid.Core.Samus.Artwork.GrappleSheets.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Artwork.ProjectileSpriteId": global::SuperMetroid.Core.Samus.Artwork.ProjectileSpriteId.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusParticleStage": global::SuperMetroid.Core.Samus.Drawing.SamusParticleStage.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Movement.SamusMovement": global::SuperMetroid.Core.Samus.Movement.SamusMovement.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Movement.SamusPostureMovement": global::SuperMetroid.Core.Samus.Movement.SamusPostureMovement.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseMirrorDefinitions": global::SuperMetroid.Core.Samus.Poses.SamusPoseMirrorDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.SamusOverreadServices": global::SuperMetroid.Core.Samus.SamusOverreadServices.__StateRegister(__registry); return true;
            // Last case of the __StateRegister block; after it the cases stop calling a method on
            // the named type and call a generic method on the registry instead.
            case "SuperMetroid.Core.World.EscapeRoomEffects": global::SuperMetroid.Core.World.EscapeRoomEffects.__StateRegister(__registry); return true;
            // From here the registry's Enum<T> receives the type as its type argument, plus a
            // StateGraphName built from the same literal as the case label. The name passed along
            // this path is therefore exactly the string that was looked up. The trailing false is
            // the same in every case of this block. These cases call a method on __registry
            // itself, so a null registry throws NullReferenceException here, whereas the
            // __StateRegister cases pass the null on.
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonSpitSegment": __registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSpitSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonSpitSegment"), false); return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidScrollLayout": __registry.Enum<global::SuperMetroid.Core.Bosses.Kraid.KraidScrollLayout>(new StateGraphName("SuperMetroid.Core.Bosses.Kraid.KraidScrollLayout"), false); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidHurtFlashSegment": __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidHurtFlashSegment>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidHurtFlashSegment"), false); return true;
            case "SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind": __registry.Enum<global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind>(new StateGraphName("SuperMetroid.Core.Enemies.EffectActors.RoomEffectActorKind"), false); return true;
            case "SuperMetroid.Core.Enemies.EnemyProjectileCollisionOption": __registry.Enum<global::SuperMetroid.Core.Enemies.EnemyProjectileCollisionOption>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyProjectileCollisionOption"), false); return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleCueKind": __registry.Enum<global::SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleCueKind>(new StateGraphName("SuperMetroid.Core.Enemies.MamaTurtles.MamaTurtleCueKind"), false); return true;
            // For example, DeclaredIn59("SuperMetroid.Core.Escape.EscapeTimerPhase", r) takes this
            // case: it calls r.Enum<EscapeTimerPhase> with new
            // StateGraphName("SuperMetroid.Core.Escape.EscapeTimerPhase") and false, then returns
            // true. DeclaredIn60, given the same string, reaches its final return false because it
            // has no such label.
            case "SuperMetroid.Core.Escape.EscapeTimerPhase": __registry.Enum<global::SuperMetroid.Core.Escape.EscapeTimerPhase>(new StateGraphName("SuperMetroid.Core.Escape.EscapeTimerPhase"), false); return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.CreditsLineStyle": __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.Artwork.CreditsLineStyle>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.CreditsLineStyle"), false); return true;
            case "SuperMetroid.Core.Frontend.Pause.ShownReserveArrow": __registry.Enum<global::SuperMetroid.Core.Frontend.Pause.ShownReserveArrow>(new StateGraphName("SuperMetroid.Core.Frontend.Pause.ShownReserveArrow"), false); return true;
            case "SuperMetroid.Core.Rooms.LevelData.BlockReactionFamily": __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.BlockReactionFamily>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.BlockReactionFamily"), false); return true;
            case "SuperMetroid.Core.Samus.Abilities.SpecialColouringStage": __registry.Enum<global::SuperMetroid.Core.Samus.Abilities.SpecialColouringStage>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.SpecialColouringStage"), false); return true;
            // GrapplePhase and SamusGrappleDrawing share a namespace but are separate labels; each
            // lookup makes the call for only the one type it names.
            case "SuperMetroid.Core.Samus.Grapple.GrapplePhase": __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.GrapplePhase>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.GrapplePhase"), false); return true;
            case "SuperMetroid.Core.Samus.Grapple.SamusGrappleDrawing": __registry.Enum<global::SuperMetroid.Core.Samus.Grapple.SamusGrappleDrawing>(new StateGraphName("SuperMetroid.Core.Samus.Grapple.SamusGrappleDrawing"), false); return true;
            case "SuperMetroid.Core.Samus.Movement.SamusLaunchKind": __registry.Enum<global::SuperMetroid.Core.Samus.Movement.SamusLaunchKind>(new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusLaunchKind"), false); return true;
            // A new entry in this block repeats the type path in three places: the label, the type
            // argument and the StateGraphName literal. A typo in the literal alone still compiles
            // and returns true, but passes the registry a different name from the one looked up.
            case "SuperMetroid.Core.Samus.Projectiles.ImpactAudioContext": __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ImpactAudioContext>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ImpactAudioContext"), false); return true;
        }
        // Reached only when no label matched, a null name included. No registry call has been made
        // on this path, so false means the registry was not touched and the name is not one this
        // method lists.
        return false;
    }

    /// <summary>
    /// Same contract as DeclaredIn59 over a different set of 56 names: 43 __StateRegister cases and
    /// 13 Enum&lt;T&gt; cases. For example, DeclaredIn60("SuperMetroid.Core.Assets.RgbColor", r)
    /// calls RgbColor.__StateRegister(r) and returns true, while DeclaredIn59 with that string
    /// returns false. The compiler checks for duplicate labels only within one switch, so the same
    /// name could be added to both methods, and each would then make its call.
    /// </summary>
    private static bool DeclaredIn60(string name, global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // Matching follows the same ordinal, case-sensitive rules as in DeclaredIn59; a name
        // listed only in the other method returns false here.
        switch (name)
        {
            // Each case in this block hands the registry to the named type's static
            // __StateRegister and returns true at once. C# does not allow one case section to fall
            // through into the next.
            case "SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorState": global::SuperMetroid.Core.Areas.Ceres.CeresElevatorDoorState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Areas.Maridia.MaridiaElevatubeObjects": global::SuperMetroid.Core.Areas.Maridia.MaridiaElevatubeObjects.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Assets.ImageSpriteDraw": global::SuperMetroid.Core.Assets.ImageSpriteDraw.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Assets.RgbColor": global::SuperMetroid.Core.Assets.RgbColor.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Audio.MusicDataSetKeys": global::SuperMetroid.Core.Audio.MusicDataSetKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonCollision": global::SuperMetroid.Core.Bosses.Draygon.DraygonCollision.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashAnimations": global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteGenerationDefinition": global::SuperMetroid.Core.Bosses.MotherBrain.ZebetiteGenerationDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyPogoDefinition": global::SuperMetroid.Core.Bosses.Ridley.RidleyPogoDefinition.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyTailLink": global::SuperMetroid.Core.Bosses.Ridley.RidleyTailLink.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingObjectDrawDefinitions": global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingObjectDrawDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoHitboxList": global::SuperMetroid.Core.Bosses.Torizo.TorizoHitboxList.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Compatibility.MotherBrainBurstCycle": global::SuperMetroid.Core.Compatibility.MotherBrainBurstCycle.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Boulder.BoulderBounces": global::SuperMetroid.Core.Enemies.Boulder.BoulderBounces.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Crawlers.OrangeZoomerSpawnSettings": global::SuperMetroid.Core.Enemies.Crawlers.OrangeZoomerSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiFlameSpawnSettings": global::SuperMetroid.Core.Enemies.Hibashi.HibashiFlameSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitCue": global::SuperMetroid.Core.Enemies.KiHunters.KiHunterAcidSpitCue.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue": global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteOverlayCue.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleSpawnSettings": global::SuperMetroid.Core.Enemies.MamaTurtles.BabyTurtleSpawnSettings.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Platforms.PlatformAnimationChoices": global::SuperMetroid.Core.Enemies.Platforms.PlatformAnimationChoices.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameSheetKeys": global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileFrameSheetKeys.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateSpawnSettings": global::SuperMetroid.Core.Enemies.SpacePirates.WallSpacePirateSpawnSettings.__StateRegister(__registry); return true;
            // This entry sits after the entries in Enemies sub-namespaces rather than beside other
            // Enemies names. Because labels are unique, their order has no effect, and a new entry
            // can go anywhere within its block without changing what any other name does.
            case "SuperMetroid.Core.Enemies.AwaitingRespawnEnemyPlace": global::SuperMetroid.Core.Enemies.AwaitingRespawnEnemyPlace.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Enemies.EnemyAnimationPlayer": global::SuperMetroid.Core.Enemies.EnemyAnimationPlayer.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealSlider": global::SuperMetroid.Core.Frontend.CeresCinematics.ZebesRevealSlider.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingEffectOwners": global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingEffectOwners.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypewriterDefinitions": global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypewriterDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingCreditsState": global::SuperMetroid.Core.Frontend.Ending.EndingCreditsState.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseMapIndicatorAnimation": global::SuperMetroid.Core.Frontend.Pause.PauseMapIndicatorAnimation.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Frontend.SamusSnapshot": global::SuperMetroid.Core.Frontend.SamusSnapshot.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Fx.RoomLiquid": global::SuperMetroid.Core.Fx.RoomLiquid.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Hud.GameplayMessageButtons": global::SuperMetroid.Core.Hud.GameplayMessageButtons.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rendering.ScreenGradientLayer": global::SuperMetroid.Core.Rendering.ScreenGradientLayer.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.Doors.GreyDoorCaps": global::SuperMetroid.Core.Rooms.Doors.GreyDoorCaps.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.TerrainChangeObject": global::SuperMetroid.Core.Rooms.RoomObjects.TerrainChangeObject.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.CrystalFlashDefinitions": global::SuperMetroid.Core.Samus.Abilities.CrystalFlashDefinitions.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusSpecialColouring": global::SuperMetroid.Core.Samus.Abilities.SamusSpecialColouring.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Artwork.InstalledSamusArmCannonArtwork": global::SuperMetroid.Core.Samus.Artwork.InstalledSamusArmCannonArtwork.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusArmCannonOpening": global::SuperMetroid.Core.Samus.Drawing.SamusArmCannonOpening.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusParticleAnimations": global::SuperMetroid.Core.Samus.Drawing.SamusParticleAnimations.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.Samus.SamusMovementModes": global::SuperMetroid.Core.Samus.SamusMovementModes.__StateRegister(__registry); return true;
            // Any type listed in this block must expose a static __StateRegister that accepts this
            // registry type, or the file fails to compile. Renaming or removing that method on a
            // listed type breaks this switch at build time rather than at lookup time.
            case "SuperMetroid.Core.Spatial.UnsignedSixteenSixteen": global::SuperMetroid.Core.Spatial.UnsignedSixteenSixteen.__StateRegister(__registry); return true;
            case "SuperMetroid.Core.World.RoomStates.RoomStateBranch": global::SuperMetroid.Core.World.RoomStates.RoomStateBranch.__StateRegister(__registry); return true;
            // The Enum<T> cases of this method start here. Each matching call builds a new
            // StateGraphName from its label text, so nothing is cached between lookups.
            case "SuperMetroid.Core.Areas.Ceres.CeresBabyPose": __registry.Enum<global::SuperMetroid.Core.Areas.Ceres.CeresBabyPose>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresBabyPose"), false); return true;
            case "SuperMetroid.Core.Assets.FadeArithmetic": __registry.Enum<global::SuperMetroid.Core.Assets.FadeArithmetic>(new StateGraphName("SuperMetroid.Core.Assets.FadeArithmetic"), false); return true;
            case "SuperMetroid.Core.Audio.SoundEffectLibrary": __registry.Enum<global::SuperMetroid.Core.Audio.SoundEffectLibrary>(new StateGraphName("SuperMetroid.Core.Audio.SoundEffectLibrary"), false); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomMutation": __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomMutation>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomMutation"), false); return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.ZebetiteBarrierForm": __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.ZebetiteBarrierForm>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.ZebetiteBarrierForm"), false); return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyExplosionPart": __registry.Enum<global::SuperMetroid.Core.Bosses.Ridley.RidleyExplosionPart>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyExplosionPart"), false); return true;
            case "SuperMetroid.Core.Enemies.Animals.DachoraAction": __registry.Enum<global::SuperMetroid.Core.Enemies.Animals.DachoraAction>(new StateGraphName("SuperMetroid.Core.Enemies.Animals.DachoraAction"), false); return true;
            case "SuperMetroid.Core.Enemies.Ripper.RipperSegment": __registry.Enum<global::SuperMetroid.Core.Enemies.Ripper.RipperSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Ripper.RipperSegment"), false); return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentMotion": __registry.Enum<global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentMotion>(new StateGraphName("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegmentMotion"), false); return true;
            case "SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowSegment": __registry.Enum<global::SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowSegment>(new StateGraphName("SuperMetroid.Core.Enemies.WorkRobots.WorkRobotGlowSegment"), false); return true;
            case "SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresSpriteColouring": __registry.Enum<global::SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresSpriteColouring>(new StateGraphName("SuperMetroid.Core.Frontend.CeresCinematics.Artwork.CeresSpriteColouring"), false); return true;
            case "SuperMetroid.Core.Frontend.DoorTransitionStep": __registry.Enum<global::SuperMetroid.Core.Frontend.DoorTransitionStep>(new StateGraphName("SuperMetroid.Core.Frontend.DoorTransitionStep"), false); return true;
            // Last entry of this method. Any case added after it must still end with return true,
            // because a case section that reaches its end without a jump statement does not
            // compile.
            case "SuperMetroid.Core.Frontend.YesNoChoice": __registry.Enum<global::SuperMetroid.Core.Frontend.YesNoChoice>(new StateGraphName("SuperMetroid.Core.Frontend.YesNoChoice"), false); return true;
        }
        // Unmatched names, null included, end here with the registry untouched, just as in
        // DeclaredIn59.
        return false;
    }
}
