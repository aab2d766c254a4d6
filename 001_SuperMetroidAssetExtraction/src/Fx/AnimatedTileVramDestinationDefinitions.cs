using System.Collections.Frozen;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>
/// Where each of <see cref="AnimatedTileVramDestinations"/>'s objects copies its pictures in VRAM.
/// </summary>
internal static partial class AnimatedTileVramDestinationDefinitions
{
    /// <summary>
    /// Values need not be unique: the four pipe-chamber objects share 0x4280 and both lava-vertical
    /// variants share 0x00E0. A repeated key throws during static initialization, because the
    /// initializer calls Add.
    /// </summary>
    internal static readonly FrozenDictionary<BlockAnimation, ushort> Destinations =
        new Dictionary<BlockAnimation, ushort>
            {
                { BlockAnimation.LavaWaveShortFxF0C6, 0x3D60 },
                { BlockAnimation.LavaWaveMediumFxF106, 0x1000 },
                { BlockAnimation.LavaWaveTallFxF158, 0x1020 },
                { BlockAnimation.PipeChamberTallFxF1EB, 0x4280 },
                { BlockAnimation.PipeChamberWideFxF257, 0x4280 },
                { BlockAnimation.PipeChamberShortFxF2BC, 0x4280 },
                { BlockAnimation.PipeChamberMediumFxF312, 0x4280 },
                { BlockAnimation.LavaVerticalVariantAFxF369, 0x00E0 },
                { BlockAnimation.LavaVerticalVariantBFxF36F, 0x00E0 },
                { BlockAnimation.WhiteFlagWaveVariantAFxF469, 0x7800 },
                { BlockAnimation.TwinkleVariantBFxF27B, 0x7220 },
                { BlockAnimation.TwinkleVariantAFxF47D, 0x0B40 },
                { BlockAnimation.ConveyorBeltSlowVariantAFxF265, 0x0CA0 },
            }
            .ToFrozenDictionary();
}
