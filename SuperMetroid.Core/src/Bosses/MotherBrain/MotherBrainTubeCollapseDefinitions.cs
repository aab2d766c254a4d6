using System.Collections.Generic;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The Mother Brain tube/door collapse.
/// Vanilla `RTA_MotherBrainDamage`/`EventMB_TubesFall`/`EventMB_FakeDeath` source in
/// `references/sm_asm_translate/bank_A9.asm`; values are modeled as typed state-carrying drops.
/// </summary>
internal static partial class MotherBrainTubeCollapseDefinitions
{
    /// <summary>Enemy projectile slots the collapse waits for before spawning.</summary>
    /// <source>bank_A9.asm `RTA_MotherBrainDamage_WaitForProjectileSpace`, four always-spawn projectile slots.</source>
    internal const int FreeProjectilesNeeded = 4;

    /// <summary>Frames a stepped tube/door waits before the collapse continues.</summary>
    /// <source>bank_A9.asm `EventMB_FallingTubes_Wait0`/`EventMB_FallingTubes_WaitForRest`, inline `#$0021` timer use.</source>
    internal const int StepWaitUpdates = 33;

    /// <summary>Frames the main tube/top door waits after piece falls.</summary>
    /// <source>bank_A9.asm `EventMB_FallingTubes_Wait2`/`EventMB_FallingTubes_WaitForRest2`, inline `#$0003` timer use.</source>
    internal const int MainTubeWaitUpdates = 3;

    /// <summary>Ceiling tube enemy spawn floor in room pixels.</summary>
    /// <source>bank_A9.asm `dw $008F,$00D0 : db $10` repeated for every central ceiling-tube enemy spawn.</source>
    internal const int CeilingTubeFloorY = 208;

    /// <summary>Pixels below the ceiling tube floor used as dust bounds.</summary>
    /// <source>bank_A9.asm `AnimateCeilingTube_Smoke1_Main` resolves a block at centre `+ $0008`.</source>
    internal const int CeilingTubeDustBelow = 8;

    /// <summary>Raw room Y above which the main tube is hidden from BG2.</summary>
    internal const int MainTubeHiddenFromY = 244;

    /// <summary>Distance from the main tube centre to the head.</summary>
    internal const int HeadAboveMainTube = 56;

    /// <summary>Updates the final landing earthquake remains active after the pixel stop.</summary>
    /// <source>bank_A9.asm `EventMB_FakeDeath_Wait0`, `EQ_Strong_Vertical_RoomBlocks_Scenery_Enemies`.</source>
    internal const int LandingShakeUpdates = 32;

    /// <summary>Updates between the eight landing-site explosions and their four smoke puffs.</summary>
    /// <source>bank_A9.asm `EventMB_FakeDeath_Wait10`/`EventMB_FakeDeath_WaitForRest`, `#$0009` timer.</source>
    internal const int SmokeIntervalUpdates = 9;

    /// <summary>Raw room Y where the landing smoke puffs begin.</summary>
    /// <source>bank_A9.asm `SpawnEnemyProjectile #E6D1 #$00D0`; centre tube is 192+8+8.</source>
    internal const int SmokeY = 208;

    /// <summary>
    /// The nine drops, stepped as one sequence.
    /// </summary>
    internal static IReadOnlyList<MotherBrainTubeDrop> Drops { get; } =
    [
        new MotherBrainBottomTubeDrop(
            MotherBrainTubePiece.BottomLeft,
            new RoomObjectSpawnRequest<MotherBrainRoomMutation>(new Position16<RoomBlocks>(5, 9), MotherBrainRoomMutation.ClearBottomLeftTube),
            StepWaitUpdates) { WaitsForFreeProjectiles = true },
        new MotherBrainTopTubeDrop(
            RoomEnemyProjectileKind.MotherBrainTopRightTube,
            MotherBrainTopTubeSegment.TopRight,
            new Position16<RoomPixels>(152, 47),
            new RoomObjectSpawnRequest<MotherBrainRoomMutation>(new Position16<RoomBlocks>(9, 2), MotherBrainRoomMutation.ClearCeilingBlock),
            StepWaitUpdates),
        new MotherBrainTopTubeDrop(
            RoomEnemyProjectileKind.MotherBrainTopLeftTube,
            MotherBrainTopTubeSegment.TopLeft,
            new Position16<RoomPixels>(104, 47),
            new RoomObjectSpawnRequest<MotherBrainRoomMutation>(new Position16<RoomBlocks>(6, 2), MotherBrainRoomMutation.ClearCeilingBlock),
            StepWaitUpdates),
        new MotherBrainBottomTubeDrop(
            MotherBrainTubePiece.BottomRight,
            new RoomObjectSpawnRequest<MotherBrainRoomMutation>(new Position16<RoomBlocks>(10, 9), MotherBrainRoomMutation.ClearBottomRightTube),
            StepWaitUpdates),
        new MotherBrainBottomTubeDrop(
            MotherBrainTubePiece.BottomMiddleLeft,
            new RoomObjectSpawnRequest<MotherBrainRoomMutation>(new Position16<RoomBlocks>(6, 10), MotherBrainRoomMutation.ClearBottomMiddleSideTube),
            StepWaitUpdates),
        new MotherBrainTopTubeDrop(
            RoomEnemyProjectileKind.MotherBrainTopMiddleLeftTube,
            MotherBrainTopTubeSegment.TopMiddleLeft,
            new Position16<RoomPixels>(120, 59),
            new RoomObjectSpawnRequest<MotherBrainRoomMutation>(new Position16<RoomBlocks>(7, 2), MotherBrainRoomMutation.ClearCeilingTube),
            StepWaitUpdates),
        new MotherBrainTopTubeDrop(
            RoomEnemyProjectileKind.MotherBrainTopMiddleRightTube,
            MotherBrainTopTubeSegment.TopMiddleRight,
            new Position16<RoomPixels>(136, 59),
            new RoomObjectSpawnRequest<MotherBrainRoomMutation>(new Position16<RoomBlocks>(8, 2), MotherBrainRoomMutation.ClearCeilingTube),
            StepWaitUpdates),
        new MotherBrainBottomTubeDrop(
            MotherBrainTubePiece.BottomMiddleRight,
            new RoomObjectSpawnRequest<MotherBrainRoomMutation>(new Position16<RoomBlocks>(9, 10), MotherBrainRoomMutation.ClearBottomMiddleSideTube),
            MainTubeWaitUpdates),
        new MotherBrainMainTubeDrop(
            new RoomObjectSpawnRequest<MotherBrainRoomMutation>(new Position16<RoomBlocks>(7, 7), MotherBrainRoomMutation.ClearBottomMiddleTubes)),
    ];

    /// <summary>Tube pieces accelerate at 3/128 pixel per frame, positive y down.</summary>
    /// <source>bank_A9.asm `RTA_MotherBrainDamage` `#$0003 : STA $0EFA,X`.</source>
    internal static readonly SignedEightEight TubeGravity = SignedEightEight.FromPixelFraction(3, 128);

    /// <summary>Vertical earthquake active during the tube-drop updates.</summary>
    /// <source>bank_A9.asm `EQ_Strong_Vertical_RoomBlocks_Scenery_Enemies` with `INC $0591` each update.</source>
    internal static readonly EarthquakeShake LandingShake = new(
        EarthquakeStrength.Strong,
        EarthquakeDirection.Vertical,
        EarthquakeReach.RoomBlocksSceneryAndEnemies);

    /// <summary>
    /// Smoke puff x offsets relative to the supplied centre x.
    /// </summary>
    internal static IReadOnlyList<int> SmokeXOffsets { get; } = [-8, 2, -4, 6];

    /// <summary>Landing explosion origins in absolute room pixels.</summary>
    /// <source>bank_A9.asm `#E6B1` projectile spawns in `EventMB_FakeDeath_Wait10`.</source>
    internal static IReadOnlyList<Position16<RoomPixels>> FakeDeathExplosionPositions { get; } =
    [
        new(120, 166 + 40),
        new(138, 24 + 48),
        new(124, 122 + 48),
        new(120, 4 + 48),
        new(138, 98 + 48),
        new(124, 42 + 48),
        new(120, 84 + 48),
        new(136, 68 + 48),
    ];

    /// <summary>Ceiling block cleared by the ceiling tube fire.</summary>
    /// <source>bank_A9.asm `MB_TubeFire_CeilingTube_ClearBlock : MB_ClearRoomBlock $900E`.</source>
    internal static readonly RoomObjectSpawnRequest<MotherBrainRoomMutation> CeilingBlock =
        new(new Position16<RoomBlocks>(14, 2), MotherBrainRoomMutation.ClearCeilingBlock);
}
