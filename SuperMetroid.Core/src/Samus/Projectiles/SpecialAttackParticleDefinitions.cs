/*
 * Lists the four special-attack particles in shot-place order, each starting a quarter turn
 * further round the orbit, with Spazer turns alternating clockwise and counterclockwise.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

[StateGraphCatalog]
internal static partial class SpecialAttackParticleDefinitions
{
    /// <summary>
    /// Each entry's index equals its ShotPlace, so a place finds its particle directly.
    /// </summary>
    internal static IReadOnlyList<SpecialAttackParticle> InPlaceOrder { get; } =
    [
        new()
        {
            // Wave starts sit on the four diagonals, 128 pixels along each axis; only place 0
            // voices Spazer convergence, only place 3 voices the wave pulse, and places 2 and 3
            // leave trails.
            ShotPlace = 0,
            OrbitStart = TrigonometryAngle.Zero,
            WaveStart = new Offset16<RoomPixels>(128, 128),
            SpazerTurn = RotationDirection.Clockwise,
            VoicesSpazerConvergence = true,
        },
        new()
        {
            ShotPlace = 1,
            OrbitStart = TrigonometryAngle.QuarterTurn,
            WaveStart = new Offset16<RoomPixels>(128, -128),
            SpazerTurn = RotationDirection.Counterclockwise,
        },
        new()
        {
            ShotPlace = 2,
            OrbitStart = TrigonometryAngle.HalfTurn,
            WaveStart = new Offset16<RoomPixels>(-128, -128),
            SpazerTurn = RotationDirection.Clockwise,
            SpazerTrail = true,
            FallSideStep = HorizontalDirection.Left,
        },
        new()
        {
            ShotPlace = 3,
            OrbitStart = TrigonometryAngle.HalfTurn + TrigonometryAngle.QuarterTurn,
            WaveStart = new Offset16<RoomPixels>(-128, 128),
            SpazerTurn = RotationDirection.Counterclockwise,
            SpazerTrail = true,
            FallSideStep = HorizontalDirection.Left,
            VoicesWavePulse = true,
        },
    ];
}
