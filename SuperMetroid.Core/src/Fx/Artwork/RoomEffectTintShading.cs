using System;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Fx.Artwork;

/// <summary>
/// The mapping from every <see cref="RoomEffectTint"/> to its <see cref="RoomEffectTintShades"/> shade.
/// </summary>
public static partial class RoomEffectTintShading
{
    /// <summary>
    /// Defined over every <see cref="RoomEffectTint"/>, including <see cref="RoomEffectTint.None"/>.
    /// </summary>
    public static PictureShade Of(RoomEffectTint tint) => tint switch
    {
        RoomEffectTint.None => RoomEffectTintShades.None,
        RoomEffectTint.Lava => RoomEffectTintShades.Lava,
        RoomEffectTint.LandingSiteRain => RoomEffectTintShades.LandingSiteRain,
        RoomEffectTint.IndigoMaridiaWater => RoomEffectTintShades.IndigoMaridiaWater,
        RoomEffectTint.WaterAndAcid => RoomEffectTintShades.WaterAndAcid,
        RoomEffectTint.Fog => RoomEffectTintShades.Fog,
        RoomEffectTint.TealMaridiaWater => RoomEffectTintShades.TealMaridiaWater,
        RoomEffectTint.GreenMaridiaWater => RoomEffectTintShades.GreenMaridiaWater,
        RoomEffectTint.PurpleMaridiaWater => RoomEffectTintShades.PurpleMaridiaWater,
        _ => throw new ArgumentOutOfRangeException(nameof(tint), tint, "Undefined room-effect tint."),
    };
}
