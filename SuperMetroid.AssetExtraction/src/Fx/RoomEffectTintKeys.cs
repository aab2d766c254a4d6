namespace SuperMetroid.AssetExtraction.Fx;

/// <summary>The room-effect tints, by the keys a diagram's frame names them with.</summary>
internal static partial class RoomEffectTintKeys
{
    /// <summary>Each tint's key.</summary>
    internal static Core.InstalledKeys<Core.Fx.Artwork.RoomEffectTint> Installed { get; } = new(
        new Dictionary<Core.Fx.Artwork.RoomEffectTint, string>
        {
            [Core.Fx.Artwork.RoomEffectTint.None] = "none",
            [Core.Fx.Artwork.RoomEffectTint.Lava] = "lava",
            [Core.Fx.Artwork.RoomEffectTint.LandingSiteRain] = "landing-site-rain",
            [Core.Fx.Artwork.RoomEffectTint.IndigoMaridiaWater] = "indigo-maridia-water",
            [Core.Fx.Artwork.RoomEffectTint.WaterAndAcid] = "water-and-acid",
            [Core.Fx.Artwork.RoomEffectTint.Fog] = "fog",
            [Core.Fx.Artwork.RoomEffectTint.TealMaridiaWater] = "teal-maridia-water",
            [Core.Fx.Artwork.RoomEffectTint.GreenMaridiaWater] = "green-maridia-water",
            [Core.Fx.Artwork.RoomEffectTint.PurpleMaridiaWater] = "purple-maridia-water",
            [Core.Fx.Artwork.RoomEffectTint.Acid] = "acid",
            [Core.Fx.Artwork.RoomEffectTint.Dark] = "dark",
            [Core.Fx.Artwork.RoomEffectTint.FirstTone] = "first-tone",
            [Core.Fx.Artwork.RoomEffectTint.Haze] = "haze",
            [Core.Fx.Artwork.RoomEffectTint.HighlightedBlue] = "highlighted-blue",
            [Core.Fx.Artwork.RoomEffectTint.ItemSpheres] = "item-spheres",
            [Core.Fx.Artwork.RoomEffectTint.MovedValve] = "moved-valve",
            [Core.Fx.Artwork.RoomEffectTint.SecondTone] = "second-tone",
            [Core.Fx.Artwork.RoomEffectTint.Spores] = "spores",
            [Core.Fx.Artwork.RoomEffectTint.Storm] = "storm",
            [Core.Fx.Artwork.RoomEffectTint.ThirdTone] = "third-tone",
            [Core.Fx.Artwork.RoomEffectTint.Valve] = "valve",
            [Core.Fx.Artwork.RoomEffectTint.Water] = "water",
        }
    );
}
