/*
 * Maps a fully qualified type name to the registration call for that type, split across three
 * lookup methods that each cover their own list of names, with no name shared between the lists.
 * Each method switches on the exact name. A match makes one call with the supplied
 * IStateGraphRegistry and returns true. Any other name, including null, falls to default and
 * returns false with nothing registered. Enum types are registered through the registry's generic
 * Enum method with a StateGraphName built from the same string, while other types receive the
 * registry in their own static __StateRegister method. The methods read and write no fields, so
 * calls can come in any order and any number of times; what a repeated registration does is up to
 * the registry.
 */
namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Looks up name among the names this method covers. On a match it registers that one type with
    /// __registry and returns true. For example, "SuperMetroid.Core.Hud.HudIconCover" leads to a
    /// single __registry.Enum&lt;HudIconCover&gt; call and true, while the same string passed to
    /// DeclaredIn92 or DeclaredIn93 matches nothing there and yields false. The result depends only
    /// on name. __registry is used only inside a matched case and is not checked for null here.
    /// </summary>
    private static bool DeclaredIn91(string name, IStateGraphRegistry __registry)
    {
        // A C# switch on a string compares with ordinal, case-sensitive equality, so the name must
        // be the full namespace-qualified spelling: "HudIconCover" alone or
        // "supermetroid.core.hud.hudiconcover" both fall through to default. A null name matches
        // no constant label and also reaches default, returning false without touching __registry.
        // The compiler rejects duplicate labels inside one switch, so each name can appear at most
        // once per method.
        switch (name)
        {
            // Enum cases come first here, but with constant string labels the order of cases has
            // no effect on which one runs; a name selects exactly its own label.
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembraneCue":
                // The StateGraphName is built from the same literal as the case label, so the
                // registered name equals the name that was looked up. If the type is renamed, the
                // label, the type argument and this literal all have to change together, or
                // lookups by the new name will return false.
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembraneCue>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidMembraneCue"));
                // Returning straight after the single registration means each call registers at
                // most one type.
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EtecoonAction":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Animals.EtecoonAction>(new StateGraphName("SuperMetroid.Core.Enemies.Animals.EtecoonAction"));
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleSequencePhase":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Title.TitleSequencePhase>(new StateGraphName("SuperMetroid.Core.Frontend.Title.TitleSequencePhase"));
                return true;
            case "SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours":
                __registry.Enum<global::SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours>(new StateGraphName("SuperMetroid.Core.Fx.ColourEffects.ColourEffectColours"));
                return true;
            case "SuperMetroid.Core.Hud.HudIconCover":
                __registry.Enum<global::SuperMetroid.Core.Hud.HudIconCover>(new StateGraphName("SuperMetroid.Core.Hud.HudIconCover"));
                return true;
            case "SuperMetroid.Core.Rooms.GameplayMessageId":
                __registry.Enum<global::SuperMetroid.Core.Rooms.GameplayMessageId>(new StateGraphName("SuperMetroid.Core.Rooms.GameplayMessageId"));
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapePhase":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapePhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SpeedBoosterEscapePhase"));
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XraySuspendedSubsystems":
                // This call passes an extra true argument to Enum. Among the enum registrations in
                // this file, only this one and GameplayAction in DeclaredIn93 do so; every other
                // enum case uses the one-argument form. The flag is interpreted by the registry,
                // not by this switch.
                __registry.Enum<global::SuperMetroid.Core.Samus.Abilities.XraySuspendedSubsystems>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.XraySuspendedSubsystems"), true);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusTurningAim":
                __registry.Enum<global::SuperMetroid.Core.Samus.Poses.SamusTurningAim>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusTurningAim"));
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ChargeFlareComponent":
                __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.ChargeFlareComponent>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.ChargeFlareComponent"));
                return true;
            // From here on, cases delegate to a static __StateRegister member on the named type,
            // handing it the same __registry. What that member registers, and how many entries, is
            // decided by the type itself rather than by this switch.
            case "SuperMetroid.Core.Audio.RoomMusicEntry":
                // The global:: prefix makes the type resolve from the root namespace, so a type or
                // namespace with a clashing name inside SuperMetroid.Core cannot capture the
                // reference.
                global::SuperMetroid.Core.Audio.RoomMusicEntry.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyLook":
                global::SuperMetroid.Core.Bosses.Botwoon.BotwoonBodyLook.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonProjectileAnimation":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonProjectileAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidEncounterAccess":
                global::SuperMetroid.Core.Bosses.Kraid.KraidEncounterAccess.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidMovementRow":
                global::SuperMetroid.Core.Bosses.Kraid.KraidMovementRow.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.CeresBabyAction":
                global::SuperMetroid.Core.Bosses.Ridley.CeresBabyAction.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingChange":
                global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingChange.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.CrashOrbitTravelCarryover":
                global::SuperMetroid.Core.Compatibility.CrashOrbitTravelCarryover.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.RoomObjectPlaces":
                global::SuperMetroid.Core.Compatibility.RoomObjectPlaces.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.SavedMapExplorationRuns":
                global::SuperMetroid.Core.Compatibility.SavedMapExplorationRuns.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoonAnimations":
                global::SuperMetroid.Core.Enemies.Animals.EscapeEtecoonAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Hibashi.HibashiDefinitions":
                global::SuperMetroid.Core.Enemies.Hibashi.HibashiDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyDropRoll":
                global::SuperMetroid.Core.Enemies.EnemyDropRoll.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPlacements":
                global::SuperMetroid.Core.Frontend.FileSelect.Artwork.FileSelectPlacements.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectAreaMapGraphics":
                global::SuperMetroid.Core.Frontend.FileSelect.FileSelectAreaMapGraphics.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectPromptLetter":
                global::SuperMetroid.Core.Frontend.FileSelect.FileSelectPromptLetter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.GameOver.GameOverMenuState":
                global::SuperMetroid.Core.Frontend.GameOver.GameOverMenuState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Pause.PauseInventory":
                global::SuperMetroid.Core.Frontend.Pause.PauseInventory.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.ExposedMessage":
                global::SuperMetroid.Core.Hud.ExposedMessage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.PicturedHud":
                global::SuperMetroid.Core.Hud.PicturedHud.__StateRegister(__registry);
                return true;
            // As in every case, the type is spelled twice, once in the string label and once in
            // the call. Moving the type to another namespace means updating both: the compiler
            // checks only the call, and a stale label would silently stop matching the new full
            // name.
            case "SuperMetroid.Core.Map.MapCellKindJsonConverter":
                global::SuperMetroid.Core.Map.MapCellKindJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance":
                global::SuperMetroid.Core.Rooms.LevelData.RoomBlockAppearance.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomBlockReadingDefinitions":
                global::SuperMetroid.Core.Rooms.LevelData.RoomBlockReadingDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayRevealGrid":
                global::SuperMetroid.Core.Samus.Abilities.XrayRevealGrid.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.BeamChargeLevel":
                global::SuperMetroid.Core.Samus.Projectiles.BeamChargeLevel.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileKinds":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileKinds.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.TourianStatueSequenceDependencies":
                global::SuperMetroid.Core.World.TourianStatueSequenceDependencies.__StateRegister(__registry);
                return true;
            // Any name not listed above ends here. Nothing has been registered, and false reports
            // that this method does not cover that name.
            default:
                return false;
        }
    }

    /// <summary>
    /// Same contract as DeclaredIn91, over its own list of names. For example,
    /// "SuperMetroid.Core.Rooms.Doors.EyeDoorHit" makes one __registry.Enum&lt;EyeDoorHit&gt; call
    /// and returns true. "SuperMetroid.Core.Hud.HudIconCover" returns false here because it is
    /// listed only in DeclaredIn91.
    /// </summary>
    private static bool DeclaredIn92(string name, IStateGraphRegistry __registry)
    {
        switch (name)
        {
            // None of the seven enum registrations in this method passes the extra true argument;
            // each uses only the StateGraphName.
            case "SuperMetroid.Core.Bosses.Torizo.TorizoBranchKind":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Torizo.TorizoBranchKind>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoBranchKind"));
                return true;
            case "SuperMetroid.Core.Enemies.Alcoon.AlcoonSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Alcoon.AlcoonSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Alcoon.AlcoonSegment"));
                return true;
            case "SuperMetroid.Core.Enemies.Owtch.OwtchSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Owtch.OwtchSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Owtch.OwtchSegment"));
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroRinkaAnimation":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroRinkaAnimation>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroRinkaAnimation"));
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapHighlightSegment":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Map.MapHighlightSegment>(new StateGraphName("SuperMetroid.Core.Frontend.Map.MapHighlightSegment"));
                return true;
            case "SuperMetroid.Core.Fx.CeresHazeTint":
                __registry.Enum<global::SuperMetroid.Core.Fx.CeresHazeTint>(new StateGraphName("SuperMetroid.Core.Fx.CeresHazeTint"));
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorHit":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Doors.EyeDoorHit>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorHit"));
                return true;
            // Delegating cases start here, and each passes __registry unchanged to the type's own
            // __StateRegister. Any exception thrown inside that member propagates out of
            // DeclaredIn92, and true is not returned for that call.
            case "SuperMetroid.Core.Assets.ArtworkAnimation":
                global::SuperMetroid.Core.Assets.ArtworkAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonCollisionDefinitions":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonCollisionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDeath":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonDeath.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyBodyAnimation":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyBodyAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ShinesparkEchoReturn":
                global::SuperMetroid.Core.Compatibility.ShinesparkEchoReturn.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.UnlinkedSuperMissileLink":
                global::SuperMetroid.Core.Compatibility.UnlinkedSuperMissileLink.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Choot.ChootFallSample":
                global::SuperMetroid.Core.Enemies.Choot.ChootFallSample.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheAnimations":
                global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheFireballAnimation":
                global::SuperMetroid.Core.Enemies.FuneNamihe.FuneNamiheFireballAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodyEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolChainMotion":
                global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolChainMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyTerrainProbe":
                global::SuperMetroid.Core.Enemies.EnemyTerrainProbe.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingCreditsSetup":
                global::SuperMetroid.Core.Frontend.Ending.EndingCreditsSetup.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingLogoScene":
                global::SuperMetroid.Core.Frontend.Ending.EndingLogoScene.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.FileSelectGameSequence":
                global::SuperMetroid.Core.Frontend.FileSelectGameSequence.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.LoadedGameplay":
                global::SuperMetroid.Core.Frontend.LoadedGameplay.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.ColourEffectFrames":
                global::SuperMetroid.Core.Fx.ColourEffectFrames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rendering.DisplayLayer":
                global::SuperMetroid.Core.Rendering.DisplayLayer.__StateRegister(__registry);
                return true;
            // EyeDoorAttackRequest shares the Rooms.Doors namespace with the enum EyeDoorHit
            // above, yet it is registered through __StateRegister. The registration form is fixed
            // per case and is not derived from the namespace or the name.
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorAttackRequest":
                global::SuperMetroid.Core.Rooms.Doors.EyeDoorAttackRequest.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockObjectDraws":
                global::SuperMetroid.Core.Rooms.RoomObjects.GrappleBlockObjectDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ProjectileTerrainCollision":
                global::SuperMetroid.Core.Samus.Projectiles.ProjectileTerrainCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.UnsupportedGameStateException":
                global::SuperMetroid.Core.UnsupportedGameStateException.__StateRegister(__registry);
                return true;
            // Reached for any unlisted name, including names covered only by DeclaredIn91 or
            // DeclaredIn93. No registry call has been made at this point.
            default:
                return false;
        }
    }

    /// <summary>
    /// Same contract as the other two methods, over the largest of the three lists. It mixes both
    /// registration forms: enum cases at the top, a long run of __StateRegister cases, and two more
    /// enum cases at the bottom.
    /// </summary>
    private static bool DeclaredIn93(string name, IStateGraphRegistry __registry)
    {
        // The string is only compared against the labels, never parsed or trimmed, so a name with
        // surrounding whitespace or a trailing dot also misses every case and returns false.
        switch (name)
        {
            case "SuperMetroid.Core.Input.GameplayAction":
                // This is the second flagged enum registration in this file, alongside
                // XraySuspendedSubsystems in DeclaredIn91: it passes true as the second argument
                // to Enum. The eight enum cases below it and the two at the end of this method do
                // not.
                __registry.Enum<global::SuperMetroid.Core.Input.GameplayAction>(new StateGraphName("SuperMetroid.Core.Input.GameplayAction"), true);
                return true;
            case "SuperMetroid.Core.Enemies.Metroids.MetroidSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Metroids.MetroidSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Metroids.MetroidSegment"));
                return true;
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDepth":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDepth>(new StateGraphName("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileDepth"));
                return true;
            case "SuperMetroid.Core.Enemies.Rios.GerutaSegment":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Rios.GerutaSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Rios.GerutaSegment"));
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroMotherBrainCue":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroMotherBrainCue>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroMotherBrainCue"));
                return true;
            case "SuperMetroid.Core.Frontend.Intro.IntroNarrationAnimation":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Intro.IntroNarrationAnimation>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroNarrationAnimation"));
                return true;
            case "SuperMetroid.Core.Frontend.Options.GameOptionsPrimaryRow":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Options.GameOptionsPrimaryRow>(new StateGraphName("SuperMetroid.Core.Frontend.Options.GameOptionsPrimaryRow"));
                return true;
            case "SuperMetroid.Core.Rooms.Doors.EyeDoorObjectFrame":
                __registry.Enum<global::SuperMetroid.Core.Rooms.Doors.EyeDoorObjectFrame>(new StateGraphName("SuperMetroid.Core.Rooms.Doors.EyeDoorObjectFrame"));
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationAccessPose":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.StationAccessPose>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationAccessPose"));
                return true;
            // The label includes the type's full namespace, here SuperMetroid.Core.Areas.Tourian.
            // Moving the type to another namespace therefore changes the name a lookup has to pass
            // in, as well as the label.
            case "SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueGreyOut":
                global::SuperMetroid.Core.Areas.Tourian.TourianSpriteStatueGreyOut.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Assets.SpriteImagePixels":
                global::SuperMetroid.Core.Assets.SpriteImagePixels.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonCannonAnimationDefinitions":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonCannonAnimationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.FakeKraidBehavior":
                global::SuperMetroid.Core.Bosses.Kraid.FakeKraidBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamPushDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRainbowBeamPushDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomObjects":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeCollapseDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTubeCollapseDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretAnimations":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainTurretAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWorldFrame":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainWorldFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonAnimations":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonArenaDefinitions":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonArenaDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraws":
                global::SuperMetroid.Core.Bosses.Phantoon.PhantoonDoorDraws.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyHealthShadeDefinitions":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyHealthShadeDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EscapeEtecoons":
                global::SuperMetroid.Core.Enemies.Animals.EscapeEtecoons.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Fireflea.CirclingFirefleaState":
                global::SuperMetroid.Core.Enemies.Fireflea.CirclingFirefleaState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Kago.KagoReactions":
                global::SuperMetroid.Core.Enemies.Kago.KagoReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteMotionDefinitions":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Skree.SkreeMetareeAnimations":
                global::SuperMetroid.Core.Enemies.Skree.SkreeMetareeAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileAnimation":
                global::SuperMetroid.Core.Enemies.SpacePirates.SpacePirateProjectileAnimation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardBehaviorDefinitions":
                global::SuperMetroid.Core.Enemies.Yard.YardBehaviorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Yard.YardTurns":
                global::SuperMetroid.Core.Enemies.Yard.YardTurns.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.EnemyGlowStarted":
                global::SuperMetroid.Core.Enemies.EnemyGlowStarted.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingRewardGestureScene":
                global::SuperMetroid.Core.Frontend.Ending.EndingRewardGestureScene.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingShootingStarPace":
                global::SuperMetroid.Core.Frontend.Ending.EndingShootingStarPace.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingTextDefinition":
                global::SuperMetroid.Core.Frontend.Ending.EndingTextDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.LiquidTideMotion":
                global::SuperMetroid.Core.Fx.LiquidTideMotion.__StateRegister(__registry);
                return true;
            // Each case is independent of the others. Removing one entry only makes that name
            // return false and leaves every other lookup unchanged; adding one needs a label not
            // already used in this switch.
            case "SuperMetroid.Core.Gameplay.ActiveAssists":
                global::SuperMetroid.Core.Gameplay.ActiveAssists.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Gameplay.PerspectiveFloor":
                global::SuperMetroid.Core.Gameplay.PerspectiveFloor.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.GameplayMessageBoxState":
                global::SuperMetroid.Core.Hud.GameplayMessageBoxState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Hud.HudSnapshot":
                global::SuperMetroid.Core.Hud.HudSnapshot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Map.MinimapFrame":
                global::SuperMetroid.Core.Map.MinimapFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.SamusEnergyDefinitions":
                global::SuperMetroid.Core.Progression.SamusEnergyDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.RoomObjectRoom":
                global::SuperMetroid.Core.Rooms.RoomObjects.RoomObjectRoom.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Drawing.SamusSteadyParticle":
                global::SuperMetroid.Core.Samus.Drawing.SamusSteadyParticle.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseAim":
                global::SuperMetroid.Core.Samus.Poses.SamusPoseAim.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseNoTransitionSetupDefinitions":
                global::SuperMetroid.Core.Samus.Poses.SamusPoseNoTransitionSetupDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.BombSpreadLaunchDefinition":
                global::SuperMetroid.Core.Samus.Projectiles.BombSpreadLaunchDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionDefinitions":
                global::SuperMetroid.Core.Samus.Projectiles.SamusProjectileDirectionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Saves.SuperMetroidSaveSlot":
                global::SuperMetroid.Core.Saves.SuperMetroidSaveSlot.__StateRegister(__registry);
                return true;
            // These two enum cases sit after the delegating cases but behave exactly like the enum
            // cases at the top: one Enum call with a StateGraphName equal to the label, then true.
            case "SuperMetroid.Core.Assets.GameplayPictures":
                __registry.Enum<global::SuperMetroid.Core.Assets.GameplayPictures>(new StateGraphName("SuperMetroid.Core.Assets.GameplayPictures"));
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyColours":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyColours>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomireBodyColours"));
                return true;
            // For a name outside this method's list, the only outcome is a false return with no
            // registry call made. An unknown or misspelt name is reported through the return value
            // rather than by an exception from this method.
            default:
                return false;
        }
    }
}
