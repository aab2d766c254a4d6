/*
 * Maps a fully qualified type name to the call that registers that type with an
 * IStateGraphRegistry, with the names split between DeclaredIn2 and DeclaredIn3 of the partial
 * GeneratedStateGraph class. Each method switches on the exact name string. For most types it
 * calls that type's own static __StateRegister with the registry. For enums, which cannot carry
 * methods of their own, it calls the registry's Enum<T> with a StateGraphName built from the same
 * string. A matched name returns true right after its single registration call, and an unmatched
 * or null name returns false without touching the registry. The two methods' case lists share no
 * name, so any given name is handled by at most one of them, and nothing here keeps state between
 * calls.
 */
using System;
using System.Buffers;
using System.Buffers.Binary;
using System.Collections.Immutable;
using System.Numerics;
using System.Text.Json;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.FileSelect;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core;

public static partial class GeneratedStateGraph
{
    /// <summary>
    /// Returns true only when name equals one of the case labels below and the one registration
    /// call for it has finished. The registry is used solely as the argument of that call. For
    /// example, "SuperMetroid.Core.Audio.EnemySoundKeys" reaches EnemySoundKeys.__StateRegister and
    /// yields true. "SuperMetroid.Core.Audio.SamusSoundKeys" is not listed here and yields false,
    /// and it is DeclaredIn3 that handles it.
    /// </summary>
    private static bool DeclaredIn2(string name, IStateGraphRegistry __registry)
    {
        // A string switch uses ordinal, case-sensitive equality on the whole string. A name that
        // differs only in letter case, lacks its namespace or has a trailing space misses every
        // label. A null name matches no constant label and falls through to default. Case order
        // carries no meaning because C# requires every label to be a distinct constant.
        switch (name)
        {
            // Types in this first group register themselves: the case hands the same registry to
            // the type's static __StateRegister, so what gets recorded for the type is decided
            // inside that method, not here. If that call throws, the exception leaves this method
            // and true is never returned.
            case "SuperMetroid.Core.Audio.AudioEventSource":
                // The global:: prefix resolves the path from the root namespace, so a type or
                // namespace called SuperMetroid nested inside SuperMetroid.Core cannot capture it.
                // The first access to the type's static member also runs its static initializer,
                // if it has one, before __StateRegister executes.
                global::SuperMetroid.Core.Audio.AudioEventSource.__StateRegister(__registry);
                // Returning straight after the call means a single call to this method performs at
                // most one registration. C# also forbids falling from one non-empty case into the
                // next.
                return true;
            case "SuperMetroid.Core.Audio.EnemySoundKeys":
                global::SuperMetroid.Core.Audio.EnemySoundKeys.__StateRegister(__registry);
                return true;
            // The label string and the type named in the call are written separately, and nothing
            // ties them together. Renaming or moving the type breaks the call at compile time. A
            // typo in the label still compiles, and that name then simply returns false.
            case "SuperMetroid.Core.Audio.MusicDataSetJsonConverter":
                global::SuperMetroid.Core.Audio.MusicDataSetJsonConverter.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonCollisionDefinitions":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonCollisionDefinitions.__StateRegister(__registry);
                return true;
            // Labels must be the full namespace path.
            // "SuperMetroid.Core.Bosses.Draygon.DraygonEyeState" matches this case, while
            // "DraygonEyeState" or "Bosses.Draygon.DraygonEyeState" falls to default and returns
            // false.
            case "SuperMetroid.Core.Bosses.Draygon.DraygonEyeState":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonEyeState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidLintEntity":
                global::SuperMetroid.Core.Bosses.Kraid.KraidLintEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneColorDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidCutsceneColorDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEntity":
                global::SuperMetroid.Core.Bosses.MotherBrain.BabyMetroidEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyRevealDefinitions":
                global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyRevealDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyState":
                global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.PoseTransitionCancellation":
                global::SuperMetroid.Core.Compatibility.PoseTransitionCancellation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Compatibility.ZebetiteShotShare":
                global::SuperMetroid.Core.Compatibility.ZebetiteShotShare.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.BossBodies.BossBodyFrame":
                global::SuperMetroid.Core.Enemies.BossBodies.BossBodyFrame.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueHandAsked":
                global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueHandAsked.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinitions":
                global::SuperMetroid.Core.Enemies.Chozo.ChozoStatueSiteDefinitions.__StateRegister(__registry);
                return true;
            // CorpseRowDust and DeadSidehopperEntity share the Enemies.Corpses prefix but are
            // separate labels. Matching is on the whole string, never on a prefix, so passing just
            // the namespace "SuperMetroid.Core.Enemies.Corpses" registers nothing.
            case "SuperMetroid.Core.Enemies.Corpses.CorpseRowDust":
                global::SuperMetroid.Core.Enemies.Corpses.CorpseRowDust.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity":
                global::SuperMetroid.Core.Enemies.Corpses.DeadSidehopperEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Evir.EvirCue":
                global::SuperMetroid.Core.Enemies.Evir.EvirCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadState":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteHeadState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MaridiaSnails.OumAnimations":
                global::SuperMetroid.Core.Enemies.MaridiaSnails.OumAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamStep":
                global::SuperMetroid.Core.Enemies.MorphBallEye.MorphBallEyeBeamStep.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Platforms.PlatformAnimationDefinitions":
                global::SuperMetroid.Core.Enemies.Platforms.PlatformAnimationDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Powamp.PowampBalloon":
                global::SuperMetroid.Core.Enemies.Powamp.PowampBalloon.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Puyo.PuyoEntity":
                global::SuperMetroid.Core.Enemies.Puyo.PuyoEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolEntity":
                global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolEntity.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRollLines":
                global::SuperMetroid.Core.Frontend.Ending.Artwork.CreditsRollLines.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingRewardJumpHead":
                global::SuperMetroid.Core.Frontend.Ending.EndingRewardJumpHead.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Menus.MenuSceneComposer":
                global::SuperMetroid.Core.Frontend.Menus.MenuSceneComposer.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.TitleGameSequence":
                global::SuperMetroid.Core.Frontend.TitleGameSequence.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.RoomBlockAnimations":
                global::SuperMetroid.Core.Fx.RoomBlockAnimations.__StateRegister(__registry);
                return true;
            // Spelling in a label must match the string callers pass, character for character.
            // Here both the namespace and the type use "Colour", so "SolidColorScene" would miss
            // this case.
            case "SuperMetroid.Core.Rendering.SolidColourScene":
                global::SuperMetroid.Core.Rendering.SolidColourScene.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Backgrounds.RoomBlockCell":
                global::SuperMetroid.Core.Rooms.Backgrounds.RoomBlockCell.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorObjects":
                global::SuperMetroid.Core.Rooms.Doors.DoorObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectibleGrant":
                global::SuperMetroid.Core.Rooms.RoomObjects.CollectibleGrant.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationObjects":
                global::SuperMetroid.Core.Rooms.RoomObjects.StationObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Runtime.Attract.AttractDemoDefinitions":
                global::SuperMetroid.Core.Runtime.Attract.AttractDemoDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.SamusHealthWarningState":
                global::SuperMetroid.Core.Samus.Abilities.SamusHealthWarningState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Abilities.XrayActivation":
                global::SuperMetroid.Core.Samus.Abilities.XrayActivation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Grapple.GrappleLaunchDefinition":
                global::SuperMetroid.Core.Samus.Grapple.GrappleLaunchDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Poses.SamusPoseFamilyDefinitions":
                global::SuperMetroid.Core.Samus.Poses.SamusPoseFamilyDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusShotKindState":
                global::SuperMetroid.Core.Samus.Projectiles.SamusShotKindState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Spatial.FloorPixels":
                global::SuperMetroid.Core.Spatial.FloorPixels.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomObjectBlockDrawing":
                global::SuperMetroid.Core.World.RoomObjectBlockDrawing.__StateRegister(__registry);
                return true;
            // This is the one type taken from the root namespace, and it sits after the namespaced
            // types. That placement changes nothing, because labels are matched exactly rather
            // than tried in order.
            case "SuperMetroid.Core.StateGraphCatalogInitializations":
                // Unlike the other calls, this one has no global:: path. It resolves from the
                // enclosing SuperMetroid.Core namespace, which is the same type the label names.
                StateGraphCatalogInitializations.__StateRegister(__registry);
                return true;
            // Enum cases come last. An enum cannot declare a __StateRegister method, so these
            // register through the registry's generic Enum<T>, given the enum type and a
            // StateGraphName. Every enum case passes its own label string as the first argument,
            // so a name appears twice per case and both copies are edited together when an entry
            // changes.
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainForm":
                // Type.EmptyTypes is the shared empty Type array, so no array is allocated per
                // call. Every enum case in both methods passes it, along with false as the last
                // argument.
                __registry.Enum<global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainForm>(new StateGraphName("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainForm", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyTailLinkSwing":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Ridley.RidleyTailLinkSwing>(new StateGraphName("SuperMetroid.Core.Bosses.Ridley.RidleyTailLinkSwing", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingCue":
                __registry.Enum<global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingCue>(new StateGraphName("SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingCue", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.BombTorizoExplosionSite":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Torizo.BombTorizoExplosionSite>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.BombTorizoExplosionSite", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoProjectileSegment":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Torizo.TorizoProjectileSegment>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoProjectileSegment", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimationFamily":
                __registry.Enum<global::SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimationFamily>(new StateGraphName("SuperMetroid.Core.Enemies.Crawlers.CrawlerAnimationFamily", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.Artwork.EndingScenery":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingScenery>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingScenery", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingLogoAnimation":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingLogoAnimation>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingLogoAnimation", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingRewardJumpMotion":
                __registry.Enum<global::SuperMetroid.Core.Frontend.Ending.EndingRewardJumpMotion>(new StateGraphName("SuperMetroid.Core.Frontend.Ending.EndingRewardJumpMotion", Type.EmptyTypes), false);
                return true;
            // Frontend.FileSelect is also imported by a using directive at the top, yet the case
            // still spells the full global path. Using directives play no part in matching, which
            // is done on the string alone.
            case "SuperMetroid.Core.Frontend.FileSelect.FileSelectConfirmationAnswer":
                __registry.Enum<global::SuperMetroid.Core.Frontend.FileSelect.FileSelectConfirmationAnswer>(new StateGraphName("SuperMetroid.Core.Frontend.FileSelect.FileSelectConfirmationAnswer", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallDraw":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BotwoonWallDraw", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileKind":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileKind>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.DownwardGateProjectileKind", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.ShotBlockWeaponEffect":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.ShotBlockWeaponEffect>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.ShotBlockWeaponEffect", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.SamusArmCannonCoverFrame":
                __registry.Enum<global::SuperMetroid.Core.Samus.Artwork.SamusArmCannonCoverFrame>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.SamusArmCannonCoverFrame", Type.EmptyTypes), false);
                return true;
            // Reached for any name not listed above, including null and every name that
            // DeclaredIn3 handles. It returns false without calling the registry, so nothing is
            // registered for such a name here.
            default:
                return false;
        }
    }

    /// <summary>
    /// Has the same contract as DeclaredIn2: true after exactly one registration call for a listed
    /// name, false and no registry call otherwise. Only the set of names differs. Because each call
    /// handles a single name, the order in which types get registered follows the order in which
    /// names are passed in, not the order of cases here.
    /// </summary>
    private static bool DeclaredIn3(string name, IStateGraphRegistry __registry)
    {
        // Matching is again ordinal and whole-string, with null going to default. No label here
        // also appears in DeclaredIn2. For example,
        // "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCue" is matched only here, while
        // "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCeilingCue" is matched only by
        // DeclaredIn2.
        switch (name)
        {
            // The Areas namespace appears only in this method's list. A name from it passed to
            // DeclaredIn2 returns false there.
            case "SuperMetroid.Core.Areas.Ceres.CeresEscapeQuake":
                global::SuperMetroid.Core.Areas.Ceres.CeresEscapeQuake.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior":
                global::SuperMetroid.Core.Areas.Tourian.TourianUnlockBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Audio.SamusSoundKeys":
                global::SuperMetroid.Core.Audio.SamusSoundKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonSpeedStage":
                global::SuperMetroid.Core.Bosses.Botwoon.BotwoonSpeedStage.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireMeltingFrameNames":
                global::SuperMetroid.Core.Bosses.Crocomire.Artwork.CrocomireMeltingFrameNames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileAnimation":
                global::SuperMetroid.Core.Bosses.Crocomire.CrocomireProjectileAnimation.__StateRegister(__registry);
                return true;
            // This switch makes only the one call for DraygonBehaviorDependencies. It does not
            // reach DraygonPartsDependencies or the Draygon types listed in DeclaredIn2, so
            // anything else registered as a result would have to come from inside this type's
            // __StateRegister.
            case "SuperMetroid.Core.Bosses.Draygon.DraygonBehaviorDependencies":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonBehaviorDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies":
                global::SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidBodyFrameNames":
                global::SuperMetroid.Core.Bosses.Kraid.KraidBodyFrameNames.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Kraid.KraidCameraDefinitions":
                global::SuperMetroid.Core.Bosses.Kraid.KraidCameraDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAnimations":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFinishSamusOffPhases":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainFinishSamusOffPhases.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashDefinitions":
                global::SuperMetroid.Core.Bosses.MotherBrain.MotherBrainRoomFlashDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.NorfairRidleyWoundBand":
                global::SuperMetroid.Core.Bosses.Ridley.NorfairRidleyWoundBand.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyAfterburnChainState":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyAfterburnChainState.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleyFireballDefinitions":
                global::SuperMetroid.Core.Bosses.Ridley.RidleyFireballDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Ridley.RidleySideBodyCollision":
                global::SuperMetroid.Core.Bosses.Ridley.RidleySideBodyCollision.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCue":
                global::SuperMetroid.Core.Bosses.SporeSpawn.SporeSpawnCue.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoAnimationSteps":
                global::SuperMetroid.Core.Bosses.Torizo.TorizoAnimationSteps.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Animals.EtecoonBehavior":
                global::SuperMetroid.Core.Enemies.Animals.EtecoonBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Artwork.EnemyFrameNameDefinitions":
                global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameNameDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Beetom.BeetomDistantChoice":
                global::SuperMetroid.Core.Enemies.Beetom.BeetomDistantChoice.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Boyon.BoyonSpawnSettings":
                global::SuperMetroid.Core.Enemies.Boyon.BoyonSpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Dragon.DragonBehavior":
                global::SuperMetroid.Core.Enemies.Dragon.DragonBehavior.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodySpawnSettings":
                global::SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodySpawnSettings.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MaridiaSnails.OumMotionDefinitions":
                global::SuperMetroid.Core.Enemies.MaridiaSnails.OumMotionDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.MaridiaSnails.OumReactions":
                global::SuperMetroid.Core.Enemies.MaridiaSnails.OumReactions.__StateRegister(__registry);
                return true;
            // If this type's __StateRegister throws partway through, the exception leaves
            // DeclaredIn3 before true is returned. Whatever that method already recorded in the
            // registry stays there, since nothing here undoes it.
            case "SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileOwnedMotion":
                global::SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileOwnedMotion.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Rios.RioLaunchDefinitions":
                global::SuperMetroid.Core.Enemies.Rios.RioLaunchDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolObjects":
                global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolObjects.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.Shaktool.ShaktoolReactions":
                global::SuperMetroid.Core.Enemies.Shaktool.ShaktoolReactions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateCadenceDefinitions":
                global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateCadenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateClawPoses":
                global::SuperMetroid.Core.Enemies.SpacePirates.NinjaSpacePirateClawPoses.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.CreditsScroll":
                global::SuperMetroid.Core.Frontend.Ending.CreditsScroll.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Ending.EndingTypewriterAnimations":
                global::SuperMetroid.Core.Frontend.Ending.EndingTypewriterAnimations.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation":
                global::SuperMetroid.Core.Frontend.Intro.Artwork.IntroNarrationPresentation.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Map.MapElevatorLabel":
                global::SuperMetroid.Core.Frontend.Map.MapElevatorLabel.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Frontend.Title.TitleCardKeys":
                global::SuperMetroid.Core.Frontend.Title.TitleCardKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Fx.RoomWater":
                global::SuperMetroid.Core.Fx.RoomWater.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Progression.AreaBossDefinition":
                global::SuperMetroid.Core.Progression.AreaBossDefinition.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Artwork.RoomFloorSheet":
                global::SuperMetroid.Core.Rooms.Artwork.RoomFloorSheet.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorBlockExit":
                global::SuperMetroid.Core.Rooms.Doors.DoorBlockExit.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Doors.DoorCapSequenceDefinitions":
                global::SuperMetroid.Core.Rooms.Doors.DoorCapSequenceDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.MaridiaElevatubeObject":
                global::SuperMetroid.Core.Rooms.RoomObjects.MaridiaElevatubeObject.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.StationAccessUse":
                global::SuperMetroid.Core.Rooms.RoomObjects.StationAccessUse.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes":
                global::SuperMetroid.Core.Rooms.Scrolling.BackgroundScrollModes.__StateRegister(__registry);
                return true;
            // Rooms.GameplayMessageIdKeys and Rooms.RoomLevelArtworks sit directly in Rooms yet
            // follow the deeper Rooms.* namespaces in this list. Position only affects reading,
            // not which case a name selects.
            case "SuperMetroid.Core.Rooms.GameplayMessageIdKeys":
                global::SuperMetroid.Core.Rooms.GameplayMessageIdKeys.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Rooms.RoomLevelArtworks":
                global::SuperMetroid.Core.Rooms.RoomLevelArtworks.__StateRegister(__registry);
                return true;
            // Samus.Abilities.SamusSuitPickupBeam and the enum Samus.Colours.SamusSuit further
            // down share a word but not a label. Each is found only by its own full string, and
            // the two register by different routes: __StateRegister here, Enum<T> below.
            case "SuperMetroid.Core.Samus.Abilities.SamusSuitPickupBeam":
                global::SuperMetroid.Core.Samus.Abilities.SamusSuitPickupBeam.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Movement.SamusBallBounce":
                global::SuperMetroid.Core.Samus.Movement.SamusBallBounce.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.ChainsawPowerBombShot":
                global::SuperMetroid.Core.Samus.Projectiles.ChainsawPowerBombShot.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.SamusBombSpreadLaunchDefinitions":
                global::SuperMetroid.Core.Samus.Projectiles.SamusBombSpreadLaunchDefinitions.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.LiquidWaveAndStatueDescent":
                global::SuperMetroid.Core.World.LiquidWaveAndStatueDescent.__StateRegister(__registry);
                return true;
            case "SuperMetroid.Core.World.RoomEnemySpeciesDependencies":
                global::SuperMetroid.Core.World.RoomEnemySpeciesDependencies.__StateRegister(__registry);
                return true;
            // As in DeclaredIn2, enum cases register through the registry's Enum<T>. Each passes
            // its label as the StateGraphName string, together with Type.EmptyTypes and false.
            case "SuperMetroid.Core.Bosses.Botwoon.BotwoonPhase":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Botwoon.BotwoonPhase>(new StateGraphName("SuperMetroid.Core.Bosses.Botwoon.BotwoonPhase", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Bosses.Crocomire.CrocomirePhase":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Crocomire.CrocomirePhase>(new StateGraphName("SuperMetroid.Core.Bosses.Crocomire.CrocomirePhase", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Bosses.Torizo.TorizoInterruptKind":
                __registry.Enum<global::SuperMetroid.Core.Bosses.Torizo.TorizoInterruptKind>(new StateGraphName("SuperMetroid.Core.Bosses.Torizo.TorizoInterruptKind", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Frontend.GameLoadingCompletion":
                __registry.Enum<global::SuperMetroid.Core.Frontend.GameLoadingCompletion>(new StateGraphName("SuperMetroid.Core.Frontend.GameLoadingCompletion", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet":
                __registry.Enum<global::SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet>(new StateGraphName("SuperMetroid.Core.Rooms.LevelData.RoomGraphicsSet", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Rooms.RoomObjects.CollectiblePhase":
                __registry.Enum<global::SuperMetroid.Core.Rooms.RoomObjects.CollectiblePhase>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.CollectiblePhase", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Samus.Artwork.GrappleRopeOrientation":
                __registry.Enum<global::SuperMetroid.Core.Samus.Artwork.GrappleRopeOrientation>(new StateGraphName("SuperMetroid.Core.Samus.Artwork.GrappleRopeOrientation", Type.EmptyTypes), false);
                return true;
            // The namespace here is spelled Colours, so a caller passing
            // "SuperMetroid.Core.Samus.Colors.SamusSuit" gets false.
            case "SuperMetroid.Core.Samus.Colours.SamusSuit":
                __registry.Enum<global::SuperMetroid.Core.Samus.Colours.SamusSuit>(new StateGraphName("SuperMetroid.Core.Samus.Colours.SamusSuit", Type.EmptyTypes), false);
                return true;
            case "SuperMetroid.Core.Samus.Projectiles.MainFlarePicture":
                __registry.Enum<global::SuperMetroid.Core.Samus.Projectiles.MainFlarePicture>(new StateGraphName("SuperMetroid.Core.Samus.Projectiles.MainFlarePicture", Type.EmptyTypes), false);
                return true;
            // Returns false for null, for unknown names and for every name DeclaredIn2 handles.
            // The registry is left untouched in each of these cases.
            default:
                return false;
        }
    }
}
