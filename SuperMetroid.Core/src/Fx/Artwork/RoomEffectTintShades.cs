using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Fx.Artwork;

/// <summary>
/// The shades a room effect's tint maps to through <see cref="RoomEffectTintShading"/>.
/// </summary>
public static partial class RoomEffectTintShades
{
    /// <summary>The shade of <see cref="RoomEffectTint.None"/>.</summary>
    public static PictureShade None { get; } = new("room-fx-blend-none");

    /// <summary>The shade of <see cref="RoomEffectTint.Lava"/>.</summary>
    public static PictureShade Lava { get; } = new("room-fx-blend-lava");

    /// <summary>The shade of <see cref="RoomEffectTint.LandingSiteRain"/>.</summary>
    public static PictureShade LandingSiteRain { get; } = new("room-fx-blend-landing-site-rain");

    /// <summary>The shade of <see cref="RoomEffectTint.IndigoMaridiaWater"/>.</summary>
    public static PictureShade IndigoMaridiaWater { get; } = new("room-fx-blend-indigo-maridia-water");

    /// <summary>The shade of <see cref="RoomEffectTint.WaterAndAcid"/>.</summary>
    public static PictureShade WaterAndAcid { get; } = new("room-fx-blend-water-and-acid");

    /// <summary>The shade of <see cref="RoomEffectTint.Fog"/>.</summary>
    public static PictureShade Fog { get; } = new("room-fx-blend-fog");

    /// <summary>The shade of <see cref="RoomEffectTint.TealMaridiaWater"/>.</summary>
    public static PictureShade TealMaridiaWater { get; } = new("room-fx-blend-teal-maridia-water");

    /// <summary>The shade of <see cref="RoomEffectTint.GreenMaridiaWater"/>.</summary>
    public static PictureShade GreenMaridiaWater { get; } = new("room-fx-blend-green-maridia-water");

    /// <summary>The shade of <see cref="RoomEffectTint.PurpleMaridiaWater"/>.</summary>
    public static PictureShade PurpleMaridiaWater { get; } = new("room-fx-blend-purple-maridia-water");
}
