/*
 * Picks the elevator platform picture for a phase by indexing ElevatorPlatformCycle through
 * CycleFrame, which rejects any phase outside the cycle with ArgumentOutOfRangeException.
 */
#pragma warning disable 105
using System;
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

public static partial class CeresFloorAnimation
{
    internal static CeresFloorActorPicture ElevatorPlatformFrameForPhase(int phase) =>
        CycleFrame(CeresFloorAnimationDefinitions.ElevatorPlatformCycle, phase);

    private static CeresFloorActorPicture CycleFrame(CeresFloorActorPicture[] cycle, int phase)
    {
        // Casting to uint turns a negative phase into a very large value, so one comparison
        // rejects both phases below zero and phases past the end. With the two-frame elevator
        // cycle, phases -1 and 2 throw, phase 0 returns ElevatorLight and phase 1 returns
        // ElevatorDark.
        if ((uint)phase >= (uint)cycle.Length)
        {
            throw new ArgumentOutOfRangeException(nameof(phase));
        }
        return cycle[phase];
    }
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresFloorAnimation)))
        {
            return;
        }
        // Only the type's name is registered, since this class keeps no static state.
        __registry.Name(typeof(CeresFloorAnimation), new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFloorAnimation"));
    }
}
