/*
 * Holds the tuning numbers for Kraid's projectiles and turns some of them into launch motion. Spit
 * speeds and spike row offsets are read through IdentityTables keyed by their enums. SpitLaunch
 * pairs a spit's horizontal speed, turned toward the given direction, with one fixed rise shared
 * by every spit. Negative vertical values point up, as SpitRise shows.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Kraid;

/// Kraid's projectile numbers.
internal static partial class FakeKraidProjectileDefinitions
{
    internal const int StepPixels = 4;
    internal const int SpitAheadPixels = 4;
    /// <summary>
    /// Negative, like SpitRise, so it places the spit 16 pixels above the reference point.
    /// </summary>
    internal const int SpitYOffset = -16;
    internal const int DeathDropCount = 4;

    /// The order the spits are launched in.
    internal static IReadOnlyList<FakeKraidSpit> SpitsInLaunchOrder { get; } =
        new FakeKraidSpit[] { FakeKraidSpit.Near, FakeKraidSpit.Far };

    /// <summary>
    /// Near is 2 and Far is 4 pixels. SpitLaunch passes this through FromPixels, so a Far spit's
    /// horizontal speed is FromPixels(4) before TowardDirection applies the direction.
    /// </summary>
    internal static IdentityTable<FakeKraidSpit, int> SpitSpeedPixels { get; } = new(
        new Dictionary<FakeKraidSpit, int>
        {
            [FakeKraidSpit.Near] = 2,
            [FakeKraidSpit.Far] = 4,
        });

    /// <summary>
    /// This is the upward starting vertical speed of every spit. SpitGravity and
    /// SpitMaximumFallSpeed are positive, pointing the other way.
    /// </summary>
    internal static readonly SignedEightEight SpitRise = SignedEightEight.FromPixels(-5);
    internal static readonly SignedEightEight SpitGravity = SignedEightEight.FromPixelFraction(1, 4);
    internal static readonly SignedEightEight SpitMaximumFallSpeed = SignedEightEight.FromPixels(4);
    internal static readonly SignedEightEight SpikeSpeed = SignedEightEight.FromPixels(2);

    /// When each row's spikes begin.
    internal static IReadOnlyList<KeyValuePair<FakeKraidSpikeRow, int>> SpikeStartDelays { get; } =
        new KeyValuePair<FakeKraidSpikeRow, int>[]
        {
            new(FakeKraidSpikeRow.Top, 65),
            new(FakeKraidSpikeRow.Middle, 97),
            new(FakeKraidSpikeRow.Bottom, 49),
        };

    /// <summary>
    /// Top is -2, Middle 12 and Bottom 24, so the rows are 14 and then 12 pixels apart. Callers
    /// read these through SpikeYOffset.
    /// </summary>
    internal static readonly IdentityTable<FakeKraidSpikeRow, int> SpikeYOffsets = new(
        new Dictionary<FakeKraidSpikeRow, int>
        {
            [FakeKraidSpikeRow.Top] = -2,
            [FakeKraidSpikeRow.Middle] = 12,
            [FakeKraidSpikeRow.Bottom] = 24,
        });
}

/// How a launched piece of Kraid's projectile travels.
internal static partial class FakeKraidProjectiles
{
    /// Travels in the given direction and up.
    internal static PixelVelocity<RoomPixels> SpitLaunch(HorizontalDirection direction, FakeKraidSpit spit) =>
        new(
            TowardDirection.Toward(
                SignedEightEight.FromPixels(FakeKraidProjectileDefinitions.SpitSpeedPixels[spit]),
                direction),
            FakeKraidProjectileDefinitions.SpitRise);

    internal static int SpikeYOffset(FakeKraidSpikeRow row) => FakeKraidProjectileDefinitions.SpikeYOffsets[row];
}
