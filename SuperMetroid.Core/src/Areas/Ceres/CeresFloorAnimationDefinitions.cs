/*
 * Fixed picture sequences for Ceres floor actors: a four-step capsule cycle, a two-step elevator
 * platform cycle, and a two-beat wing cycle with a table that turns each wing beat into its
 * picture. CeresFloorAnimation indexes ElevatorPlatformCycle by phase, and phases run from zero to
 * one less than the array's length. Registration describes the enum and array types, then lists
 * all four members in the catalog.
 */
#pragma warning disable 105
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
#pragma warning restore 105

namespace SuperMetroid.Core.Areas.Ceres;

public static partial class CeresFloorAnimationDefinitions
{
    /// <summary>
    /// BabyRound sits at both index 1 and index 3, so stepping phases 0 to 3 goes vertical, round,
    /// horizontal, round, and then starts again.
    /// </summary>
    internal static readonly CeresFloorActorPicture[] CapsuleCycle =
    [
        CeresFloorActorPicture.BabyVertical,
        CeresFloorActorPicture.BabyRound,
        CeresFloorActorPicture.BabyHorizontal,
        CeresFloorActorPicture.BabyRound,
    ];

    /// <summary>
    /// Index 0 is light and index 1 is dark. These are the only phases
    /// ElevatorPlatformFrameForPhase accepts.
    /// </summary>
    internal static readonly CeresFloorActorPicture[] ElevatorPlatformCycle =
    [
        CeresFloorActorPicture.ElevatorLight,
        CeresFloorActorPicture.ElevatorDark,
    ];

    /// <summary>
    /// The cycle holds wing beats rather than pictures. WingPictures below turns each beat into the
    /// picture to draw.
    /// </summary>
    internal static readonly CeresGetawayWingBeat[] WingCycle = [CeresGetawayWingBeat.Raised, CeresGetawayWingBeat.Lowered];

    /// <summary>
    /// One entry per wing beat, so both values in WingCycle have a picture.
    /// </summary>
    internal static readonly IdentityTable<CeresGetawayWingBeat, CeresFloorActorPicture> WingPictures = new(new Dictionary<CeresGetawayWingBeat, CeresFloorActorPicture>
    {
        [CeresGetawayWingBeat.Raised] = CeresFloorActorPicture.WingsRaised,
        [CeresGetawayWingBeat.Lowered] = CeresFloorActorPicture.WingsLowered,
    });
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(CeresFloorAnimationDefinitions));
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresFloorAnimationDefinitions)))
        {
            return;
        }
        __registry.Name(typeof(CeresFloorAnimationDefinitions), new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFloorAnimationDefinitions"));
        __registry.Enum<CeresFloorActorPicture>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActorPicture"), false);
        __registry.Array<CeresFloorActorPicture>();
        __registry.Enum<CeresGetawayWingBeat>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresGetawayWingBeat"), false);
        __registry.Array<CeresGetawayWingBeat>();
        IdentityTable<CeresGetawayWingBeat, CeresFloorActorPicture>.__StateRegister(__registry);
        __registry.Enum<CeresFloorActorPicture>(new StateGraphName("SuperMetroid.Core.Rooms.Backgrounds.CeresFloorActorPicture"), false);
        __registry.Array<CeresFloorActorPicture>();
        __registry.Enum<CeresGetawayWingBeat>(new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresGetawayWingBeat"), false);
        __registry.Array<CeresGetawayWingBeat>();
        IdentityTable<CeresGetawayWingBeat, CeresFloorActorPicture>.__StateRegister(__registry);
        // Each getter returns the live static array or table, so the catalog sees the same
        // instances that the code reads.
        __registry.Catalog(typeof(CeresFloorAnimationDefinitions), new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFloorAnimationDefinitions"),
            new StateGraphCatalogMember("CapsuleCycle", () => CapsuleCycle),
            new StateGraphCatalogMember("ElevatorPlatformCycle", () => ElevatorPlatformCycle),
            new StateGraphCatalogMember("WingCycle", () => WingCycle),
            new StateGraphCatalogMember("WingPictures", () => WingPictures));
    }
}
