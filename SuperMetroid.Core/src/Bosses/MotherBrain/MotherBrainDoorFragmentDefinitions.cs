/*
 * Sets up the eight door fragments that fly out during Mother Brain's death. They start in one
 * vertical column, all move sideways at the same speed and each has its own vertical speed. Each
 * fragment's projectile state starts a countdown set to the death definitions' door-fragment
 * lifetime.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public sealed partial record MotherBrainDeathStepTaken(MotherBrainRainbowBeamAttackStepResult Step)
    : EnemyPassEvent;

internal static partial class MotherBrainDoorFragmentDefinitions
{
    /// <summary>
    /// Only the y offset and vertical speed vary; x offset 0 and horizontal speed 5 pixels are
    /// shared.
    /// </summary>
    private static MotherBrainDoorFragmentDefinition Fragment(
        int y,
        SignedEightEight ySpeed) =>
        new(
            new Offset16<RoomPixels>(0, y),
            new PixelVelocity<RoomPixels>(SignedEightEight.FromPixels(5), ySpeed));

    /// <summary>
    /// Offsets step by 8 from -32 to 24. For example, the top fragment moves toward smaller y at 2
    /// pixels, while the bottom one moves toward larger y at 2.
    /// </summary>
    internal static IReadOnlyList<MotherBrainDoorFragmentDefinition> Fragments { get; } =
    [
        Fragment(-32, SignedEightEight.FromPixels(-2)),
        Fragment(-24, SignedEightEight.FromPixels(-1)),
        Fragment(-16, SignedEightEight.FromPixels(-1)),
        Fragment(-8, SignedEightEight.FromPixelFraction(-1, 2)),
        Fragment(0, SignedEightEight.FromPixelFraction(-1, 2)),
        Fragment(8, SignedEightEight.FromPixelFraction(1, 2)),
        Fragment(16, SignedEightEight.FromPixels(-1)),
        Fragment(24, SignedEightEight.FromPixels(2))
    ];
}

public readonly partial record struct MotherBrainDoorFragmentDefinition(
    Offset16<RoomPixels> Offset,
    PixelVelocity<RoomPixels> Velocity);

internal sealed partial class MotherBrainDoorFragmentState : EnemyProjectileState
{
    internal BossCountdown Lifetime { get; } = new();

    /// <summary>
    /// The constructor arms the countdown, so every new fragment starts with its full lifetime.
    /// </summary>
    internal MotherBrainDoorFragmentState() => Lifetime.LastFor(MotherBrainDeathDefinitions.DoorFragmentLifetimeUpdates);
}
