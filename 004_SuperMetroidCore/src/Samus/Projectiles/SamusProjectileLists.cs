namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The projectile frame lists the trail placement definitions name by the cartridge address they
/// start at. The lists themselves are cartridge data, which Core does not hold: it reads no
/// cartridge, and nothing installs these lists into it, so asking for one fails plainly.
/// </summary>
internal static partial class SamusProjectileLists
{
    /// <summary>The <paramref name="count"/> frames of the list starting at <paramref name="cartridgeAddress"/>.</summary>
    /// <exception cref="NotSupportedException">Always: no source of the cartridge's frame lists is installed.</exception>
    internal static SamusProjectileFrameId[] Frames(int cartridgeAddress, int count)
    {
        Ensure.AtLeastZero(count, nameof(count));
        throw new NotSupportedException(
            $"The {count} projectile frames listed at cartridge address {cartridgeAddress:X6} are cartridge data that nothing installs into Core.");
    }
}
