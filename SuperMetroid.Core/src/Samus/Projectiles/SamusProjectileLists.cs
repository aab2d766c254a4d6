namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// The projectile frame lists the trail placement definitions name by the cartridge address they
/// start at. The lists themselves are cartridge data, which Core does not hold: it reads no
/// cartridge, and nothing installs these lists into it, so each list stands empty.
/// </summary>
internal static partial class SamusProjectileLists
{
    /// <summary>The frames of the list starting at <paramref name="cartridgeAddress"/>: none, as no source of the cartridge's frame lists is installed.</summary>
    internal static SamusProjectileFrameId[] Frames(int cartridgeAddress, int count)
    {
        Ensure.AtLeastZero(count, nameof(count));
        return [];
    }
}
