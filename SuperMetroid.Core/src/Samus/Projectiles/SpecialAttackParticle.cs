/*
 * Fixed settings for one special-attack particle, set only at creation; the Spazer state circles
 * from OrbitStart and leaves trails when SpazerTrail is set.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Projectiles;

[StateGraph]
internal sealed partial record SpecialAttackParticle
{
    public required int ShotPlace { get; init; }

    public required TrigonometryAngle OrbitStart { get; init; }

    public required Offset16<RoomPixels> WaveStart { get; init; }

    public required RotationDirection SpazerTurn { get; init; }

    public bool SpazerTrail { get; init; }

    /// <summary>
    /// Right unless set; places 2 and 3 set Left.
    /// </summary>
    public HorizontalDirection FallSideStep { get; init; } = HorizontalDirection.Right;

    public bool VoicesSpazerConvergence { get; init; }

    public bool VoicesWavePulse { get; init; }
}
