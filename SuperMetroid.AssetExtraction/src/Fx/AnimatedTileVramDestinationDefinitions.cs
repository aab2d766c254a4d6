using System.Collections.Frozen;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// Where each of <see cref="AnimatedTileVramDestinations"/>'s objects copies its pictures in VRAM.
/// </summary>
internal static partial class AnimatedTileVramDestinationDefinitions
{
    /// <summary>
    /// Values need not be unique: the four overlay loops share 0x4280 (a room runs one effect) and
    /// both treadmills share 0x00E0. A repeated key throws during static initialization, because the
    /// initializer calls Add.
    /// </summary>
    internal static readonly FrozenDictionary<BlockAnimation, ushort> Destinations =
        new Dictionary<BlockAnimation, ushort>
            {
                { BlockAnimation.HorizontalSpikes, 0x3D60 },
                { BlockAnimation.MaridiaSandCeiling, 0x1000 },
                { BlockAnimation.MaridiaSandFalling, 0x1020 },
                { BlockAnimation.Lava, 0x4280 },
                { BlockAnimation.Acid, 0x4280 },
                { BlockAnimation.Rain, 0x4280 },
                { BlockAnimation.Spores, 0x4280 },
                { BlockAnimation.WreckedShipTreadmillRightwards, 0x00E0 },
                { BlockAnimation.WreckedShipTreadmillLeftwards, 0x00E0 },
                { BlockAnimation.TourianStatuePhantoon, 0x7800 },
                { BlockAnimation.TourianStatueRidley, 0x7220 },
                { BlockAnimation.TourianStatueKraid, 0x0B40 },
                { BlockAnimation.TourianStatueDraygon, 0x0CA0 },
            }
            .ToFrozenDictionary();
}
